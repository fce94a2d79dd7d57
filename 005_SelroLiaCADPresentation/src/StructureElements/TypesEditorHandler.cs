/*
 * Opens the domains directory window on the structure element types folder. If that folder is
 * inside the program folder, its files are first copied to a writable location, and any failure
 * there is reported. When the window reports changes, the settings are pointed at that folder's
 * library name.
 */
using System;
using System.Windows.Interop;

using SelroLia.Model;
using SelroLia.Model.Structure;
using SelroLia.Drawing;

using TFTypesEditor;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public class TypesEditorHandler
	{
		public bool ShowDialog(IntPtr hParentWnd)
		{
			string strDlgKeyPath = Application.RegistryName + "\\Profiles\\[Current]\\DomainsDirectoryWindow";
			EditorUtils.InitEditorOptions();
			try
			{
				string path = Application.FindPathName( Application.Settings.Folders.StructureElementTypesFolder );

				if (FileUtils.IsPathInProgram( path ))
				{
					path = FileUtils.RewriteFilesToAppData( path, true );
				}

				var dlg = new DomainsDirectoryWindow( path, strDlgKeyPath );

				new WindowInteropHelper(dlg).Owner = hParentWnd;
				bool? dialogres = dlg.ShowDialog();
				// The settings update depends on MadeChanges, not on the dialog result.
				if (dlg.MadeChanges)
				{
					Application.Settings.Folders.StructureElementTypesFolder = Application.FindLibraryName( path );
				}

				return dialogres == true;
			}
			catch (Exception ex)
			{
				EditorUtils.ShowErrorMsg(ex);
				return false;
			}
		}
	}
}
