/*
 * Shared setup and callbacks for the types editor. InitEditorOptions fills the editor's singleton
 * options before editor windows open: the culture, model types and units loaded from system files
 * only while still empty, and callbacks for choosing files and materials plus a path resolver. The
 * callbacks and the resolver convert between full paths and library names through Application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using SelroLia.Model;
using SelroLia.ControlService;
using SelroLia.CAD.Presentation.Properties;

using TFTypesEditor;
using TFTypesEditor.ViewModel;

using Application = SelroLia.Application;

using Microsoft.Win32;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public class EditorUtils
	{
		const string MODEL_TYPES_NAME = "TFModelTypesDescriptors.xml";
		const string UNITS_NAME = "TFUnits.xml";

		public static void InitEditorOptions()
		{
			EditorOptionsVM options = EditorOptionsVM.Instance;
			options.Culture = CultureInfo.CurrentUICulture;
			// Model types load only while none are registered, so repeated calls don't reload
			// them. A null load leaves the list empty, and the next call tries again.
			if ((options.ModelTypes as IEnumerable<ModelTypeVM>).Count() == 0)
			{
				ModelTypes modelTypes = ModelTypesLoader.LoadModelTypesFromFile( Application.GetSystemFilePath( MODEL_TYPES_NAME, true ));
				if (modelTypes != null)
					modelTypes.RegisterVMs();
			}

			// Units follow the same rule: they load only while no unit types are present and are
			// assigned only when loading succeeds.
			if (options.Units.Types.Count == 0)
			{
				UnitsVM units = UnitsVM.LoadFromFile( Application.GetSystemFilePath( UNITS_NAME, true ) );
				if (units != null)
					options.Units = units;
			}

			options.SelectFileCallback = ShowSelectFileDialog;
			options.SelectMaterialCallback = SelectMaterialPopup;
			options.FilePathResolver = new LibraryFilePathResolver();
		}

		public static string RootRegistryName { get { return Application.RegistryName; } }

		public static void ShowErrorMsg(Exception e)
		{
			System.Windows.MessageBox.Show(
					string.Format( Resources.SE_ErrorWhileRunningEditor, e.Message, e.StackTrace ),
					Resources.SE_ErrorTitle,
					System.Windows.MessageBoxButton.OK,
					System.Windows.MessageBoxImage.Hand );
		}

		public static string ShowSelectFileDialog(SelectFileContext ctx)
		{
			// A context with exactly the single extension "grb" uses the application's own open
			// dialog. Any other context uses the standard dialog and returns the library name of
			// the chosen file, or null if the user cancels.
			if (ctx.Extensions.Count() == 1 && ctx.Extensions.First() == "grb")
			{
				return Application.OpenFileDialog( "", ctx.Filter ?? ctx.Name ?? String.Empty );
			}
			else
			{
				Microsoft.Win32.OpenFileDialog oDialog = new Microsoft.Win32.OpenFileDialog();
				oDialog.Filter = ctx.Filter;
				if (oDialog.ShowDialog() == true)
				{
					return Application.FindLibraryName( oDialog.FileName );
				}
			}

			return null;
		}

		public static bool SelectMaterialPopup( SelectMaterialContext ctx )
		{
			MaterialPopupProperties mat = new MaterialPopupProperties
			{
				Document = null,
				ControlRectangle = ctx.ControlRectangle,
				Material = ctx.Material,
				ParentHWND = (IntPtr)ctx.WndHandle
			};
			SelroLia.ControlService.MaterialSelectMode sm;
			// If Parameter doesn't parse, TryParse leaves sm at the enum's default value, and that
			// becomes the select mode.
			Enum.TryParse( ctx.Parameter, out sm );
			mat.SelectMode = sm;

			bool res = PopupManager.ShowMaterialSelectPopup( mat );
			// The material is copied back into the context only when the popup reports success.
			if (res)
			{
				ctx.Material = mat.Material;
			}
			return res;
		}

		/// <summary>
		/// Converts between the short library names stored in domains and full file paths.
		/// </summary>
		public class LibraryFilePathResolver : IFilePathResolver
		{
			public string GetFullPath( string path )
			{
				return Application.FindPathName( path );
			}

			public string GetShortPath( string path )
			{
				return Application.FindLibraryName( path );
			}
		}
	}
}
