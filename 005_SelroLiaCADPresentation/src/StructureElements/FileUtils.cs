/*
 * Path helpers for a folder that lies under the program's system folder: a test for that case, and
 * a copy of the folder's files into a same-named folder at the non-program system location.
 */
using System;
using System.IO;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public class FileUtils
	{
		public static bool IsPathInProgram( string path )
		{
			string sProgram = Application.GetSystemFilePath( null, true );
			// A case-insensitive prefix test: the result is true only when path begins with the
			// program folder path.
			return path.IndexOf( sProgram, 0, path.Length, StringComparison.OrdinalIgnoreCase ) == 0;
		}

		public static string LastFolderName( string path )
		{
			// Trailing slashes are removed first, so "C:\a\types\" yields "types" rather than an
			// empty name.
			return Path.GetFileName( path.TrimEnd( '\\' ).TrimEnd( '/' ) );
		}

		public static string RewriteFilesToAppData( string path, bool bThrow = false )
		{
			string sData = Application.GetSystemFilePath( LastFolderName( path ) + "\\", false );
			try
			{
				DirectoryInfo drSrc = new DirectoryInfo( path );
				DirectoryInfo drTgt = new DirectoryInfo( sData );

				// Existing target files are deleted before copying, so the target ends up holding
				// exactly the source's top-level files. Subfolders are not copied.
				if (drTgt.Exists)
				{
					foreach (FileInfo file in drTgt.GetFiles())
					{
						file.Delete();
					}
				}
				else
					drTgt.Create();


				foreach (FileInfo f in drSrc.GetFiles())
				{
					var fname = Path.Combine( drTgt.FullName, f.Name );
					File.Copy( f.FullName, fname );
					var f2 = new FileInfo( fname );
					// Copies are made writable even when the source files were read-only.
					f2.IsReadOnly = false;
				}
			}
			catch (Exception e)
			{
				// With bThrow false, errors are swallowed and the target path is still returned.
				if (bThrow)
					throw e;
			}

			return sData;
		}
	}
}
