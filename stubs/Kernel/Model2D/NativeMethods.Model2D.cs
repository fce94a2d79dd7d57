// Stand-in for the host CAD program's native kernel: styles of 2D objects. A style is a block kept beside its
// object; the values set on it are kept in Host's side table.
using System;

internal static unsafe partial class NativeMethods
{
	/// <summary>The style block of an object, made on first use.</summary>
	internal static BASIC_STYLE* GetObjectStyle(CTFObject* obj)
	{
		if (obj == null)
			return null;
		IntPtr style = Host.Field<IntPtr>(obj, "style");
		if (style == IntPtr.Zero)
			Host.SetField(obj, "style", style = Host.Alloc(64, null));
		return (BASIC_STYLE*)style;
	}

	/// <summary>Gives the object a new style holding the document's defaults (none are kept apart here).</summary>
	internal static void CreateDefaultStyle(CTFObject* obj, CTfw32Doc* doc)
	{
		if (obj == null)
			return;
		Host.Free((void*)Host.Field<IntPtr>(obj, "style"));
		Host.SetField(obj, "style", Host.Alloc(64, null));
	}
}

internal static unsafe partial class NativeMethods
{
	/// <summary>A value of the style (a font's size, slant, ...) with the index of the variable giving it, or -1.</summary>
	internal static double GetStyleValue(BASIC_STYLE* style, string name) { return Host.Field<double>(style, name); }

	internal static int GetStyleVarIndex(BASIC_STYLE* style, string name) { return Host.Field<int>(style, name + "Var", -1); }

	internal static void SetStyleParameter(BASIC_STYLE* style, string name, double value, int varIndex)
	{
		Host.SetField(style, name, value);
		Host.SetField(style, name + "Var", varIndex);
	}

	internal static string GetStyleFontName(BASIC_STYLE* style) { return Host.Field<string>(style, "fontNameText", string.Empty); }

	internal static void SetStyleFontName(BASIC_STYLE* style, string name) { Host.SetField(style, "fontNameText", name); }
}
