/*
 * Shows a modal dialog, owned by a native parent window, for choosing a type, a domain and an
 * optional prototype instance from a directory. On acceptance it returns true and fills the ref
 * arguments with the chosen IDs and the domain's path. Otherwise it returns false and leaves them
 * unchanged.
 */
using System;
using System.Windows;
using System.Windows.Interop;


using SelroLia.Model;
using SelroLia.Model.Structure;

using TFTypesEditor;

using Application = SelroLia.Application;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public class CreateInstanceDlgHandler
	{
		public bool ShowDialog(IntPtr hParentWnd, string directotyPath, ref string domainPath, ref string typeID, ref string prototypeID)
		{
			string strDlgKeyPath = Application.RegistryName + "\\Profiles\\[Current]\\CreateInstanceDlg";

			var oDialog = new TFTypesEditor.CreateInstanceDialog(directotyPath, strDlgKeyPath);

			new WindowInteropHelper(oDialog).Owner = hParentWnd;
			bool? dialogres = oDialog.ShowDialog();
			if (dialogres == true)
			{
				var tyepVM = oDialog.SelectedTypeVM;
				var domainVM = oDialog.SelectedDomainVM;
				typeID = tyepVM.Content.UID.ToString();
				// When no instance was selected, prototypeID becomes an empty string.
				prototypeID = oDialog.SelectedInstanceVM != null ? oDialog.SelectedInstanceVM.Content.UID.ToString() : String.Empty;

				domainPath = domainVM.OriginalPath;

				return true;
			}

			return false;
		}

	}
}
