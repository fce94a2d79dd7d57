/*
 * Static predicates and choice providers. Many predicates cast their argument with as and return
 * false when the cast fails. The list helpers return name-to-value dictionaries from native choice
 * lists or from application settings. 3D queries go through an I3DManagedFuncImpl that is created
 * lazily from Container.Api3d and cached, and they return empty dictionaries when no 3D API is
 * present. The signatures have the shapes of the Func<object, bool> and Func<Dictionary<string,
 * object>> types held by the custom attributes.
 */
using System.Collections.Generic;
using SelroLia.Model;

namespace SelroLia.Configuration
{

	unsafe partial class ManagedFuncImpl
	{
		/// <summary>
		/// Stays null until Get3DFuncImpl finds Container.Api3d. A missing API is not cached, so
		/// later calls try again.
		/// </summary>
		private static I3DManagedFuncImpl _3DManagedFuncImpl;

		public static Dictionary<string, object> GetMainLCS(Document document)
		{
			// Get3DFuncImpl is called twice here, but after the first success both calls return
			// the cached instance.
			if (Get3DFuncImpl() != null)
				return Get3DFuncImpl().GetMainLCS(document);

			return new Dictionary<string, object>();
		}

		public static Dictionary<string, object> GetMainLCSObjId(Document document)
		{
			if (Get3DFuncImpl() != null)
				return Get3DFuncImpl().GetMainLCSObjId(document);

			return new Dictionary<string, object>();
		}

		public static Dictionary<string, object> GetBooleanOperation(Document document)
		{
			if (Get3DFuncImpl() != null)
				return Get3DFuncImpl().GetBooleanOperation(document);

			return new Dictionary<string, object>();
		}

		/// <summary>
		/// Returns true unless both the argument and the active document's 3D page exist and share
		/// a handle. For example, a non-Page argument gives true.
		/// </summary>
		public static bool Is2DView(object obj)
		{
			SelroLia.Model.Page ps = obj as SelroLia.Model.Page;
			SelroLia.Model.Page psCurr = Application.ActiveDocument.Page3D;

			if (psCurr != null && ps != null)
				return psCurr.HandleForGet != ps.HandleForGet;

			return true;
		}

		/// <summary>
		/// A non-TreeSettings argument yields true here.
		/// </summary>
		public static bool IsNot3DViewTreeSettings(object obj)
		{
			return !Is3DViewTreeSettings(obj);
		}

		public static bool IsUserDimensionScale(object obj)
		{
			Dimension dim = obj as Dimension;
			// A Custom scale yields false, and so does a non-Dimension argument. Every other scale
			// yields true.
			return dim == null ? false : dim.Scale != DimensionScale.Custom;
		}

		public static bool IsUserAltDimensionScale(object obj)
		{
			Dimension dim = obj as Dimension;
			return dim == null ? false : dim.AltScale != DimensionScale.Custom;
		}

		public static bool IsManualMassDisabled(object obj)
		{
			Settings3D settings3D = obj as Settings3D;
			// An IsManualMass value of 0 gives true. Any other value, or a non-Settings3D
			// argument, gives false.
			return settings3D == null ? false : settings3D.IsManualMass.Value == 0;
		}

		public static bool IsSmartInsertMethodType(object obj)
		{
			Fragment3D fragment3d = obj as Fragment3D;
			return fragment3d == null ? false : fragment3d.FragmentInsertMethod != FragmentInsertMethodType.Macros;
		}

		/// <summary>
		/// The solver type crosses as an int and is cast to and from the native enum with no range
		/// check.
		/// </summary>
		public static int GetMateRegenerationSolverType(CTfw32Doc* document)
		{
			return (int)NativeSettings.GetMateRegenerationSolverType(document);
		}

		public static void SetMateRegenerationSolverType(CTfw32Doc* document, int type)
		{
			NativeSettings.SetMateRegenerationSolverType(document, (SolverType)type);
		}

		public static int GetCollisionDetectionMethod(CTfw32Doc* document)
		{
			return (int)NativeSettings.GetCollisionDetectionMethod(document);
		}

		public static void SetCollisionDetectionMethod(CTfw32Doc* document, int type)
		{
			NativeSettings.SetCollisionDetectionMethod(document, (CollisionDetectionMethod)type);
		}

		public static bool IsCircuitPage(object obj)
		{
			SelroLia.Model.Page p = obj as SelroLia.Model.Page;
			if (p == null)
				return false;
			return p.PageType == PageType.Circuit;
		}

		/// <summary>
		/// For a non-Page argument, Is2DView gives true and IsCircuitPage gives false, so the
		/// result is true.
		/// </summary>
		public static bool IsCanEditPaperScale(object obj)
		{
			return Is2DView(obj) && !IsCircuitPage(obj);
		}

		public static bool IsElectricModuleActive(object obj)
		{
			// The argument is ignored. Either of the two license codes is enough.
			return Application.GetCustomLicenseStatus(13/*CLMC_BASE_ELECTRICAL_DIAGRAM*/) ||
				Application.GetCustomLicenseStatus(14/*CLMC_ADV_ELECTRICAL_DIAGRAM */);
		}

		public static bool IsQualityManagementActive(object obj)
		{
			return Application.Product != Application.ProductType.Viewer;
		}

		/// <summary>
		/// True only when these zones apply to all pages and some page of lower Rank already uses
		/// all-page zones. For example, while editing the page of Rank 3, the result is true if
		/// page 1 or 2 is in AllPages mode.
		/// </summary>
		public static bool IsZonesFirstSymbolDisabled(object obj)
		{
			PageZones zones = obj as PageZones;
            if (zones == null || zones.ZonesMode != PageZonesMode.AllPages)
                return false;

            OptionsContext context = zones.Context;
			if (context == null)
				return false;

			SelroLia.Model.Page pageInEdit = context.ObjectInEdit as SelroLia.Model.Page;
			if (pageInEdit == null)
				return false;

            foreach (SelroLia.Model.Page p in pageInEdit.Document.GetPages())
            {
                if (p.Rank >= pageInEdit.Rank)
                    continue;

                // Settings still in edit take priority over the page's stored properties.
                PageProperties prop = context.FindInAllSettingsInEdit(p) as PageProperties;
                if (prop != null)
                {
                    if (prop.Paper.Zones.ZonesMode == PageZonesMode.AllPages)
                        return true;
                }
                else
                {
                    if (p.Properties.Paper.Zones.ZonesMode == PageZonesMode.AllPages)
                        return true;
                }
            }

            return false;
		}

		public static bool CanUseZonesOnPage(object obj)
		{
			SelroLia.Model.Page p = obj as SelroLia.Model.Page;
			return p == null ? false : NativeSettings.CanUseZonesOnPage(p.repGet);
		}

		public static bool IsDOCsOrRussian(object obj)
		{
		    return NativeSettings.IsDOCsOrRussian();
		}

		/// <summary>
		/// IsFontSHX and IsFontTrueType are complements for any Font, but both return false for a
		/// non-Font argument.
		/// </summary>
		public static bool IsFontSHX(object obj)
		{
			Font font = obj as Font;
			return font == null ? false : Module1.HasShxExtension(font);
		}

		public static bool IsFontTrueType(object obj)
		{
			Font font = obj as Font;
			return font == null ? false : !Module1.HasShxExtension(font);
		}

		public static bool Is3DViewTreeSettings(object obj)
		{
			TreeSettings treeSettings = obj as TreeSettings;
			return treeSettings == null ? false : treeSettings.IsFor3DView;
		}

		/// <summary>
		/// Mass properties can be given by hand only together with a mass given by hand.
		/// </summary>
		public static bool IsMassPropSupportedDisabled(object obj)
		{
			return IsManualMassDisabled(obj);
		}

		/// <summary>
		/// Only Settings3D input can return true, and only when the mass properties are not given by hand.
		/// </summary>
		public static bool IsManualMassPropDisabled(object obj)
		{
			Settings3D settings3D = obj as Settings3D;
			return settings3D == null ? false : !settings3D.IsManualMassProp;
		}

		public static bool IsRGKModuleSupported(object obj)
		{
			return NativeSettings.IsRGKModuleSupported();
		}

		/// <summary>
		/// Only PageGrid input can return true, and only for a grid drawn by points.
		/// </summary>
		public static bool IsPointWiseGrid(object obj)
		{
			PageGrid grid = obj as PageGrid;
			return grid == null ? false : grid.Type == GridType.PointWise;
		}

		/// <summary>
		/// The scale presets of the 2D options, by name.
		/// </summary>
		public static Dictionary<string, object> GetScaleList()
		{
			// A later preset with a name already present overwrites the earlier value instead of
			// throwing.
			Dictionary<string, object> result = new Dictionary<string, object>();
			foreach (ScalePreset preset in Application.Settings.Options2D.ScalePresets)
				result[preset.Name] = preset.Value;
			return result;
		}

		/// <summary>
		/// These choice lists pass a null document, while GetFixingVectors passes the document's
		/// native pointer.
		/// </summary>
		public static Dictionary<string, object> GetPaperFormats()
		{
			return NativeSettings.GetChoices("PaperFormats", null);
		}

		public static Dictionary<string, object> GetRenderOptionEnumValues()
		{
			return NativeSettings.GetChoices("MSAA", null);
		}

		public static Dictionary<string, object> GetDocsStartupPagesList()
		{
			return NativeSettings.GetChoices("DocsStartupPages", null);
		}

		public static Dictionary<string, object> GetDocsFixingPointCounterList()
		{
			return NativeSettings.GetChoices("DocsFixingPointCounters", null);
		}

		/// <summary>
		/// The fixing vectors of the document, by name.
		/// </summary>
		public static Dictionary<string, object> GetFixingVectors(Document document)
		{
			return NativeSettings.GetChoices("FixingVectors", document.GetDocument());
		}

		private static I3DManagedFuncImpl Get3DFuncImpl()
		{
			// Creation is retried on each call until Container.Api3d is present. After that the
			// first instance is reused.
			if (_3DManagedFuncImpl == null)
			{
				if (Container.Api3d != null)
				{
					_3DManagedFuncImpl = Container.Api3d.Create3DManagedFuncImpl();
				}
			}
			return _3DManagedFuncImpl;
		}
	}
}
