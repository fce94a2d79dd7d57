// Stand-in for the host CAD program's native kernel: its string table (texts set by key) and the button sets
// of popup toolbars. A button set is a block holding the host command numbers it shows, with whether each
// button is required.
using System;
using System.Collections.Generic;

internal static unsafe partial class Host
{
	internal static readonly Dictionary<string, string> StringTable = new Dictionary<string, string>();

	internal static IPopupToolBarButtonSet* NewPopupToolBarButtonSet()
	{
		return (IPopupToolBarButtonSet*)Alloc(8, new Dictionary<int, bool>());
	}
}

internal static unsafe partial class NativeMethods
{
	internal static string GetStringTableValue(string key)
	{
		string value;
		return key != null && Host.StringTable.TryGetValue(key, out value) ? value : null;
	}

	internal static void SetStringTableValue(string key, string value) { Host.StringTable[key] = value; }

	internal static bool PopupToolBarButtonSetContains(IPopupToolBarButtonSet* set, int commandId)
	{
		return Host.Data<Dictionary<int, bool>>(set).ContainsKey(commandId);
	}

	internal static bool PopupToolBarButtonSetAdd(IPopupToolBarButtonSet* set, int commandId, bool required)
	{
		Dictionary<int, bool> buttons = Host.Data<Dictionary<int, bool>>(set);
		if (buttons.ContainsKey(commandId))
			return false;
		buttons.Add(commandId, required);
		return true;
	}

	internal static void PopupToolBarButtonSetRemove(IPopupToolBarButtonSet* set, int commandId)
	{
		Host.Data<Dictionary<int, bool>>(set).Remove(commandId);
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The bit mask of the page types a document shows on tabs (0 until set).</summary>
	internal static uint GetDocShownPageTypes(CTfw32Doc* doc)
	{
		object mask;
		return Host.Doc(doc).Values.TryGetValue("ShownPageTypes", out mask) ? (uint)mask : 0u;
	}

	internal static void SetDocShownPageTypes(CTfw32Doc* doc, uint mask) { Host.Doc(doc).Values["ShownPageTypes"] = mask; }
}
