// Stand-in for the host CAD program's native kernel (absent here): the drawing page's controls (edit boxes, check
// boxes, static texts, push buttons). A control is an object of type Control whose SubType is its ControlKind; what
// the API sets on it (its variable, its button actions) is kept on the block and handed back.
using System;
using System.Collections.Generic;

namespace SelroLia.Model.Model2D.Controls
{
	/// <summary>The host's kind of a control (the object's SubType).</summary>
	internal enum ControlKind
	{
		Unknown,
		Edit,
		CheckBox,
		StaticText,
		Button
	}

	internal unsafe partial struct Control { }
	internal unsafe partial struct StaticText { }
	internal unsafe partial struct Button { }
	internal unsafe partial struct CheckBox { }
}

/// <summary>A control bound to a variable (edit box, check box).</summary>
internal unsafe partial struct VarControl { }

internal static unsafe partial class Module1
{
	/// <summary>Binds the control to the document's variable at the index.</summary>
	internal static void SetVarControlVariable(VarControl* control, short iVar) { Host.SetField(control, "variable", (int)iVar); }

	/// <summary>Removes the button's action at the index.</summary>
	internal static void pyj(SelroLia.Model.Model2D.Controls.Button* button, int index)
	{
		List<object> actions = Host.FieldList<object>(button, "actions");
		if (index < actions.Count)
			actions.RemoveAt(index);
	}
}
