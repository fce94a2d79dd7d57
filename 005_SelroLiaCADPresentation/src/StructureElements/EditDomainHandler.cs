/*
 * Opens the domain editor on a serialized domain and, if the user accepts, replaces the ref string
 * with the edited domain serialized again. Blank input returns false without showing a dialog.
 * Editor options are set up first, and any exception is shown in a message box and returns false.
 */
using System;
using System.Windows.Interop;

using SelroLia.Model;
using SelroLia.Model.Structure;

using TFTypesEditor;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public class EditDomainHandler
	{
		public bool ShowDialog( IntPtr hParentWnd, ref string serializedDomain)
		{
			if (String.IsNullOrWhiteSpace( serializedDomain ))
				return false;
			string strDlgKeyPath = Application.RegistryName + "\\Profiles\\[Current]\\EditDomainWindow";
			EditorUtils.InitEditorOptions();
			try
			{
				var dlg = new TFTypesEditor.EditDomainWindow(serializedDomain, strDlgKeyPath);

				new WindowInteropHelper(dlg).Owner = hParentWnd;
				bool? dialogres = dlg.ShowDialog();
				if (dialogres == true)
				{
					serializedDomain = dlg.DomainVM.SaveToString();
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
