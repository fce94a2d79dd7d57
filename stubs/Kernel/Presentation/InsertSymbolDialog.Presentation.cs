// Stand-in for the host CAD program's native kernel (absent here): the host's symbol table dialog. There is no
// user: it picks the code set beforehand in Host.NextDialogAnswer, and nothing when none is set.
internal static unsafe partial class NativeMethods
{
	internal static bool ShowInsertSymbolDialog(string fontName, int fontType, ref int code)
	{
		int picked;
		if (!Host.TakeDialogAnswer(out picked))
			return false;
		code = picked;
		return true;
	}
}
