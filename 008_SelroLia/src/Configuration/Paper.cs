/*
 * Wraps one native block of paper and page-layout settings as a managed settings group and
 * describes how a property grid should present it. The static constructor runs once per type. It
 * ranks four categories (page size, paper, origin, projection) and attaches order, editor, range,
 * category, caption and description attributes to each property. It also marks Zones as both
 * hidden and dynamically browsable, and records that name in s_createMap. Instances bind to a
 * native pointer, copy another Paper through Assign, and derive the orientation from the extents
 * held in XL, YL, XH and YH.
 */
namespace SelroLia.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using SelroLia.CAD.Strings;
	using SelroLia.Configuration.Attributes;
	using SelroLia.Model;

	public partial class Paper : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Paper* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.Paper>(writable);
		}

		static Paper()
		{
			// Holds property names that are recorded while the attributes are registered. In this
			// type the only entry is "Zones", added further down.
			s_createMap = new SortedSet<string>();
			var createMap = new List<Attribute>();
			// These category ranks go into createMap, which becomes the class-level attributes at
			// the end of the constructor. They rank page size 1, paper 2, origin 3 and projection
			// 4.
			createMap.Add(new CustomCategoryOrderAttribute(Resources.PD_PageSize_Category, 1));
			createMap.Add(new CustomCategoryOrderAttribute(Resources.PD_Paper_Item_Caption, 2));
			createMap.Add(new CustomCategoryOrderAttribute(Resources.PD_Origin_Category, 3));
			createMap.Add(new CustomCategoryOrderAttribute(Resources.PD_Projection_Category, 4));

			List<Attribute> attributes = new List<Attribute>();
			// XL, YL, XH and YH get the same editor, an unbounded double range and the origin
			// category, and differ only in order (1 to 4) and caption. A change to one of these
			// four should usually be made to all of them.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			attributes.Add(new CustomUpdatePropertiesAttribute());
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation"));
			attributes.Add(new CustomDoubleRangeAttribute(Double.MinValue, Double.MaxValue, 10));
			string customCategory;
			customCategory = Resources.PD_Origin_Category;
			// A null or empty category resource adds no CategoryAttribute, so a missing string
			// never creates a category with a blank name.
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_XL_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_XL_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "XL", attributes.ToArray());
			// Clearing after ToArray leaves the registered array intact and lets the next property
			// start from an empty list.
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(2));
			attributes.Add(new CustomUpdatePropertiesAttribute());
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation"));
			attributes.Add(new CustomDoubleRangeAttribute(Double.MinValue, Double.MaxValue, 10));
			customCategory = Resources.PD_Origin_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_YL_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_YL_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "YL", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(3));
			attributes.Add(new CustomUpdatePropertiesAttribute());
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation"));
			attributes.Add(new CustomDoubleRangeAttribute(Double.MinValue, Double.MaxValue, 10));
			customCategory = Resources.PD_Origin_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_XH_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_XH_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "XH", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(4));
			attributes.Add(new CustomUpdatePropertiesAttribute());
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlSizeForOptions, SelroLia.CAD.Presentation"));
			attributes.Add(new CustomDoubleRangeAttribute(Double.MinValue, Double.MaxValue, 10));
			customCategory = Resources.PD_Origin_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_YH_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_YH_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "YH", attributes.ToArray());
			attributes.Clear();
			// Width and Height take orders 2 and 3 in the page-size category, after Format, which
			// is registered below with order 1.
			attributes.Add(new CustomOrderPropertyAttribute(2));
			customCategory = Resources.PD_PageSize_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_Width_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Width_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Width", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(3));
			customCategory = Resources.PD_PageSize_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_Height_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Height_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Height", attributes.ToArray());
			attributes.Clear();
			// DrawCoordinateSystem takes order 10 in the origin category, which keeps it after the
			// four extent fields ordered 1 to 4.
			attributes.Add(new CustomOrderPropertyAttribute(10));
			customCategory = Resources.PD_Origin_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_DrawCoordinateSystem_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_DrawCoordinateSystem_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "DrawCoordinateSystem", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(11));
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
			// Unlike the origin fields, both projection values have a lower bound of 0.0, so the
			// range attribute excludes negative expansion or offset.
			attributes.Add(new CustomDoubleRangeAttribute(0.0, Double.MaxValue, 1));
			customCategory = Resources.PD_Projection_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_ExpandOfProjectionBoundaries_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_ExpandOfProjectionBoundaries_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "ExpandOfProjectionBoundaries", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(12));
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
			attributes.Add(new CustomDoubleRangeAttribute(0.0, Double.MaxValue, 1));
			customCategory = Resources.PD_Projection_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_ProjectionAspectLineOffset_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_ProjectionAspectLineOffset_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "ProjectionAspectLineOffset", attributes.ToArray());
			attributes.Clear();
			// Landscape is only given a getter further down, which computes it from the extents.
			// The CustomUpdatePropertiesAttribute on it and on the extent fields ties it to those
			// values.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			attributes.Add(new CustomUpdatePropertiesAttribute());
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
			customCategory = Resources.PD_Paper_Item_Caption;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_Landscape_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Landscape_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Landscape", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(2));
			// Whether Scale is shown is decided when the grid is built, by the
			// ManagedFuncImpl.IsCanEditPaperScale delegate. Its choices come from GetScaleList.
			attributes.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.IsCanEditPaperScale
			});
			attributes.Add(new CustomCollectionAttribute
			{
				CollectionGetter = ManagedFuncImpl.GetScaleList
			});
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ComboParameterControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ComboParameterControl, SelroLia.CAD.Presentation"));
			customCategory = Resources.PD_Paper_Item_Caption;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_Paper_Scale_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Paper_Scale_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Scale", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(3));
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
			customCategory = Resources.PD_Paper_Item_Caption;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_Measure_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Measure_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Measure", attributes.ToArray());
			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(1));
			attributes.Add(new CustomUpdatePropertiesAttribute());
			// The list of formats comes from ManagedFuncImpl.GetPaperFormats through the
			// collection attribute, and ComboBoxEditor presents it.
			attributes.Add(new CustomCollectionAttribute
			{
				CollectionGetter = ManagedFuncImpl.GetPaperFormats
			});
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation"));
			customCategory = Resources.PD_PageSize_Category;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_Format_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Format_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Format", attributes.ToArray());
			attributes.Clear();
			// Zones is statically non-browsable while also carrying a dynamic browsable test
			// through CanUseZonesOnPage. It has no category or order and is the only property
			// recorded in s_createMap.
			attributes.Add(new BrowsableAttribute(false));
			attributes.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.CanUseZonesOnPage
			});
			s_createMap.Add("Zones");
			attributes.Add(new DisplayNameAttribute(Resources.PD_Zones_Item_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_Zones_Item_Description));
			AttributePropertyManager.AddAttributes(typeof(Paper), "Zones", attributes.ToArray());
			attributes.Clear();
			// Only the four category-order attributes in createMap become class-level attributes,
			// because createMap was never cleared after they were added.
			AttributePropertyManager.AddClassAttributes(typeof(Paper), createMap.ToArray());
		}

		internal static SortedSet<String> s_createMap;

		private DoubleParameter _XL;
		private DoubleParameter _YL;
		private DoubleParameter _XH;
		private DoubleParameter _YH;
		private DoubleParameter _Scale;

		public Paper(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] Boolean isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// The flag turns true only after Init returns. If Init throws, the finally block calls
			// base.Dispose(true) before the exception propagates, so no partly built instance
			// keeps the native pointer.
			Boolean disposed = false;
			try
			{
				Init();
				disposed = true;
			}
			finally
			{
				if (!disposed)
					base.Dispose(true);
			}
		}

		public unsafe void Assign(Paper source)
		{
			// The source is opened read-only and the target writable. The native copy happens
			// first, and the managed parameters are refreshed from the new data afterwards.
			var sourceCastedOptions = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), sourceCastedOptions);
			ApplyToObjectParams();
			// The current Context is saved before RefillCollections and restored through
			// SetContextToOptions, so the copy leaves the group's context where it was.
			OptionsContext oldContext = Context;
			RefillCollections();
			SetContextToOptions(oldContext);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type type = this.GetType();
				Type sourceType = source.GetType();
				// Only an exact runtime-type match is copied. A null source, a subclass or another
				// settings group is ignored without an error.
				if (sourceType == type)
					this.Assign((Paper)source);
			}
		}

		public DoubleParameter XL
		{
			get { return _XL; }
			set
			{
			}
		}

		public DoubleParameter YL
		{
			get { return _YL; }
			set
			{
			}
		}

		public DoubleParameter XH
		{
			get { return _XH; }
			set
			{
			}
		}

		public DoubleParameter YH
		{
			get { return _YH; }
			set
			{
			}
		}

		public DoubleParameter Scale
		{
			get { return _Scale; }
			set
			{
			}
		}

		public LandscapePaper Landscape
		{
			get
			{
				LandscapePaper result;
				// The width is XH minus XL and the height is YH minus YL. For example, XL=0,
				// XH=297, YL=0 and YH=210 give 297 > 210, so the result is Horizontal. The
				// comparison is strict, so a square page (equal extents) reports Vertical.
				var Width = this.XH.Value - this.XL.Value;
				if (Width > this.YH.Value - this.YL.Value)
					result = LandscapePaper.Horizontal;
				else
					result = LandscapePaper.Vertical;

				// Keeps this instance reachable until after the four Value reads, so the GC does
				// not treat it as dead partway through the getter.
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Unlike the other properties, Zones is backed by a plain field. Only code inside the
		/// assembly can replace it.
		/// </summary>
		public PageZones Zones
		{
			get { return m_Zones; }
			internal set { m_Zones = value; }
		}

		private PageZones m_Zones;
	}
}
