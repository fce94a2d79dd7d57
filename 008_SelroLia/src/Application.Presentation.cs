using System;

namespace SelroLia
{
    public sealed partial class Application
    {
        /// <summary>
        /// The registry key under which the program keeps its profiles (dialogs store their
        /// places under "...\Profiles\[Current]\...").
        /// </summary>
        public static string RegistryName
        {
            get { return NativeMethods.GetRegistryName(); }
        }

        /// <summary>
        /// The full path of a system file: in the program's folder when program is set, otherwise
        /// in the user's data folder. A null name gives the folder itself.
        /// </summary>
        public static string GetSystemFilePath(string name, bool program)
        {
            return NativeMethods.GetSystemFilePath(name, program);
        }

        /// <summary>
        /// The full path of a file named in the libraries' notation.
        /// </summary>
        public static string FindPathName(string libraryName)
        {
            return NativeMethods.FindPathName(libraryName);
        }

        /// <summary>
        /// A full path written in the libraries' notation where a library holds it; otherwise the
        /// path as given.
        /// </summary>
        public static string FindLibraryName(string path)
        {
            return NativeMethods.FindLibraryName(path);
        }

        /// <summary>
        /// Shows the program's own open-file dialog; returns the chosen file, or null when cancelled.
        /// </summary>
        public static string OpenFileDialog(string fileName, string filter)
        {
            return NativeMethods.OpenFileDialog(fileName, filter);
        }
    }
}
