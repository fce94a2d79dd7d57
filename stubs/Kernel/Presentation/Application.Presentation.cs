// Stand-in for the host CAD program's native kernel (absent here): the program's registry key, its system
// folders, the libraries' notation of paths and its open-file dialog. The stand-in has no libraries, so a
// path and its library name are the same; it has no window to show a dialog in, so nothing is chosen.
using System;
using System.IO;

internal static unsafe partial class NativeMethods
{
	internal static string GetRegistryName() { return "Software\\SelroLia"; }

	/// <summary>The program folder is the API assembly's; the data folder is the user's application data.</summary>
	internal static string GetSystemFilePath(string name, bool program)
	{
		string folder = program
			? AppDomain.CurrentDomain.BaseDirectory
			: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SelroLia") + Path.DirectorySeparatorChar;
		return name == null ? folder : Path.Combine(folder, name);
	}

	internal static string FindPathName(string libraryName) { return libraryName; }

	internal static string FindLibraryName(string path) { return path; }

	internal static string OpenFileDialog(string fileName, string filter) { return null; }
}
