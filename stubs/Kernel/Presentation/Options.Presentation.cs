// Stand-in for the host CAD program's native kernel (absent here): the user option that extends tooltips.
internal static unsafe partial class NativeMethods
{
	static bool s_showExtendedToolTips = true;

	internal static bool GetShowExtendedToolTips() { return s_showExtendedToolTips; }

	internal static void SetShowExtendedToolTips(bool value) { s_showExtendedToolTips = value; }
}
