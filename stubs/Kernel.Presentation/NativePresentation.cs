// Stand-in for the host CAD program's native side that the presentation assembly calls: the host's
// interactive pickers (material library pop-up, measuring in the drawing). There is no drawing or
// library to pick from here, so each reports that nothing was picked.
using System;

internal static class NativePresentation
{
	internal static bool ShowMaterialSelectPopup(IntPtr parent, System.Drawing.Rectangle controlRectangle, int selectMode, ref string material)
	{
		return false;
	}

	internal static string Measure(bool asText)
	{
		return null;
	}
}

/// <summary>
/// The host's string table. The stand-in has no translations, so a string is its key.
/// </summary>
internal static class NativeResources
{
	internal static string GetString(string key)
	{
		return key;
	}
}

/// <summary>
/// The host's dialog and control resource ids that the fast dialogs name their fields by.
/// </summary>
public enum NativeDialogID
{
	IDD_DIMARROWS_NM,
	IDD_INSCR_PRIMARY_LEADER,
	ID_EDESIZE,
	IDDIMSTRNG_EDTBEF
}
