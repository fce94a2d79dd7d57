// Stand-in for the host CAD program's native kernel (absent here): the paths of a file link.
using System.IO;

internal static unsafe partial class Module1
{
	internal static string FileLinkGetPath(FileLinkRef* link) { return Host.Data<HostFileLink>(link).Path; }

	/// <summary>A relative path is resolved against the folder of the document holding the link.</summary>
	internal static string FileLinkGetFullPath(FileLinkRef* link)
	{
		HostFileLink l = Host.Data<HostFileLink>(link);
		if (l.Path.Length == 0 || Path.IsPathRooted(l.Path) || l.Doc == System.IntPtr.Zero)
			return l.Path;
		string docFile = NativeMethods.GetDocumentFileName((CTfw32Doc*)l.Doc);
		return string.IsNullOrEmpty(docFile) ? l.Path : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(docFile), l.Path));
	}
}
