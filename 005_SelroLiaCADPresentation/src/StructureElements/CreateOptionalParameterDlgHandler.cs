/*
 * Edits an optional parameter of a type inside a serialized domain through a modal dialog owned by
 * the native parent window. The domain string and the XML parameter string are turned into objects
 * for the dialog's view model. On acceptance, the chosen type ID and the parameter, serialized
 * again, are written back through the ref arguments and true is returned.
 */
using System;
using System.Windows.Interop;
using System.IO;
using System.Text;
using System.Xml;

using Microsoft.Win32;

using SelroLia.Model;
using SelroLia.Model.Structure;
using SelroLia.Drawing;

using TFTypesEditor;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public partial class CreateOptionalParameterDlgHandler
	{
		public bool ShowDialog(IntPtr hParentWnd, string domain, ref string typeID, ref string parameterStr)
		{
			string strDlgKeyPath = Application.RegistryName + "\\Profiles\\[Current]\\CreateOptionalParameterDlg";

			TFTypesEditor.ViewModel.DomainVM domainVM = TFTypesEditor.ViewModel.DomainVM.LoadFromString(domain, true);

			TFTypesEditor.Types.Parameter parameter = LoadFromString<TFTypesEditor.Types.Parameter>(parameterStr);
			// If the string yields no parameter, a new parameter marked Optional is used instead.
			if (parameter == null)
			{
				parameter = new TFTypesEditor.Types.Parameter();
				parameter.Optional = true;
			}

			TFTypesEditor.ViewModel.CreateOptionalParameterControlVM vm = new TFTypesEditor.ViewModel.CreateOptionalParameterControlVM(
				domainVM, new TFTypesEditor.Types.UniqueID(typeID), parameter);

			System.Windows.Window dlg = new CreateOptionalParameterWindow(vm, strDlgKeyPath);

			new WindowInteropHelper(dlg).Owner = hParentWnd;
			bool? dialogres = dlg.ShowDialog();
			if (dialogres == true)
			{
				typeID = vm.TypeVM.Content.UID.ToString();
				parameterStr = SaveToString( vm.ParameterVM.Parameter );

				return true;
			}

			return false;
		}

		/// <summary>
		/// Serializes obj's XML into a StringBuilder. Any exception is swallowed and returns an
		/// empty string, so on failure the caller's parameterStr becomes "".
		/// </summary>
		private static string SaveToString(TFTypesEditor.Types.BaseObject obj)
		{
			// build a String to serialize to
			StringBuilder sb = new StringBuilder();
			try
			{
				// Use a XmlWriter class to encode the object to a string
				using (XmlWriter w = XmlWriter.Create(sb))
				{
					obj.SerializeXml(w);
					w.Close();
				}
			}
			catch (Exception)
			{
				return String.Empty;
			}
			// return the string
			return sb.ToString();
		}

	}
}
