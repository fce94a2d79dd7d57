/*
 * Defines the screen-rendering settings group shown in the properties dialog, on top of a native
 * options block that the base class holds. The static constructor runs once for the type and
 * registers, for each property name, its display name, description, category, order, editor and
 * value range with AttributePropertyManager, and then the category order for the class. Each
 * instance takes a native pointer and an ownership flag, runs Init, and disposes the base if Init
 * throws. Assign copies the native block from another instance and then rebuilds the managed state
 * from it. AssignBaseOptions is the entry point through SettingsGroup and only forwards to Assign
 * when the runtime types match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Design;
using System.Linq;

namespace SelroLia.Configuration
{
	using Attributes;

	/// <summary>
	/// Настройки отображения (экранная графика)
	/// </summary>
	public partial class RenderOptions : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.RenderOptions* GetCastedOptionsWithException(bool writable = true)
		{
			// Passes the native RenderOptions struct as the type argument to the base helper, so
			// callers get a typed pointer. The writable flag goes through unchanged and defaults
			// to true, so a caller that only reads must pass false explicitly, as Assign does for
			// its source.
			return GetCastedOptionsWithException<NativeSettings.RenderOptions>(writable);
		}

		#region Fields
		internal static SortedSet<String> s_createMap = new SortedSet<string>();
		#endregion
		#region Constructors
#pragma warning disable 414
		static RenderOptions()
		{
			// Every registration below is keyed by this type plus a property name string. A
			// renamed property would no longer match its string and would silently lose all its
			// attributes.
			Type optionsType = typeof(RenderOptions);
			// One list is reused for every property. It is filled, copied out with ToArray, and
			// then cleared before the next property is described.
			List<Attribute> propertyAttributes = new();
			// Gives the order of the categories in the dialog: the item caption category first,
			// then Common, Minimal, Specification and Stereo as 2 to 5. These are registered on
			// the class only at the very end, after all property attributes.
			List<Attribute> classAttributes = [ new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_RenderOptions_Item_Caption, 1),new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_Common_Category, 2),new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_Minimal_Category, 3),new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_Specification_Category, 4),new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_Stereo_Category, 5)];
			// The editor is named by an assembly-qualified string, so the editor type is resolved
			// by name when the attribute is read. No compile-time reference to the presentation
			// assembly is needed. ActiveDevice gets no CustomOrderPropertyAttribute and sits alone
			// in the item caption category.
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
			string tabNameFormat = SelroLia.CAD.Strings.Resources.PD_RenderOptions_Item_Caption;
			// A CategoryAttribute is added only when the resource string is non-empty. With an
			// empty or null caption the property is registered without any category. The same
			// guard repeats for every property below.
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_ActiveDevice_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_ActiveDevice_Description));
			// ToArray hands the manager its own array, so the Clear that follows does not empty
			// what was just registered. Without the Clear, the next property would inherit this
			// property's editor, category and captions.
			AttributePropertyManager.AddAttributes(optionsType, "ActiveDevice", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FrustumCulling_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FrustumCulling_Description));
			AttributePropertyManager.AddAttributes(optionsType, "FrustumCulling", propertyAttributes.ToArray()); propertyAttributes.Clear();
			// The Common category properties take order values 1 to 6 in the sequence
			// FrustumCulling, ShowStatistics, UseOcclusionCulling, ShowThreads,
			// FilterInvisibleEdges, UseOutlineEdges. MSAA, registered last, also takes order 1 in
			// Common.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(2));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_ShowStatistics_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_ShowStatistics_Description));
			AttributePropertyManager.AddAttributes(optionsType, "ShowStatistics", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(3));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_UseOcclusionCulling_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_UseOcclusionCulling_Description));
			AttributePropertyManager.AddAttributes(optionsType, "UseOcclusionCulling", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(4));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_ShowThreads_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_ShowThreads_Description));
			AttributePropertyManager.AddAttributes(optionsType, "ShowThreads", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(5));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FilterInvisibleEdges_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FilterInvisibleEdges_Description));
			AttributePropertyManager.AddAttributes(optionsType, "FilterInvisibleEdges", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(6));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_UseOutlineEdges_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_UseOutlineEdges_Description));
			AttributePropertyManager.AddAttributes(optionsType, "UseOutlineEdges", propertyAttributes.ToArray()); propertyAttributes.Clear();
			// The Minimal category holds two properties: Useminimalsizeculling at order 1 and
			// MinimalVisibleDiameter at order 2.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Minimal_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_Useminimalsizeculling_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_Useminimalsizeculling_Description));
			AttributePropertyManager.AddAttributes(optionsType, "Useminimalsizeculling", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(2));
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation"));
			// Pairs the integer up-down editor with a range of 0 to int.MaxValue, so this diameter
			// is limited to non-negative whole numbers. The same editor and range pair is used for
			// BoundingBoxRenderingLevelDiameter and StereoScreenWidth.
			propertyAttributes.Add(new CustomIntRangeAttribute(0, int.MaxValue, 1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Minimal_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_MinimalVisibleDiameter_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_MinimalVisibleDiameter_Description));
			AttributePropertyManager.AddAttributes(optionsType, "MinimalVisibleDiameter", propertyAttributes.ToArray()); propertyAttributes.Clear();
			// The Specification category orders its properties as UseLevelOfDetail 2,
			// BoundingBoxRenderingLevelDiameter 3, HideEdges 4 and HideConstructionElements 5.
			// DesiredLODfpstarget is the one registered with order 1.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(2));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Specification_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_UseLevelOfDetail_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_UseLevelOfDetail_Description));
			AttributePropertyManager.AddAttributes(optionsType, "UseLevelOfDetail", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(4));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Specification_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_HideEdges_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_HideEdges_Description));
			AttributePropertyManager.AddAttributes(optionsType, "HideEdges", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(5));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Specification_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_HideConstructionElements_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_HideConstructionElements_Description));
			AttributePropertyManager.AddAttributes(optionsType, "HideConstructionElements", propertyAttributes.ToArray()); propertyAttributes.Clear();

			// The list is cleared only after each AddAttributes call. Every attribute added from
			// here up to the DesiredLODfpstarget registration is therefore registered for that one
			// property, in the order added.
			propertyAttributes.Add(new CustomIntRangeAttribute(0, 360, 10));
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation"));
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation"));
			propertyAttributes.Add(new CustomIntRangeAttribute(0, int.MaxValue, 1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Specification_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_DesiredLODfpstarget_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_DesiredLODfpstarget_Description));
			AttributePropertyManager.AddAttributes(optionsType, "DesiredLODfpstarget", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(3));
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation"));
			propertyAttributes.Add(new CustomIntRangeAttribute(0, int.MaxValue, 1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Specification_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_BoundingBoxRenderingLevelDiameter_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_BoundingBoxRenderingLevelDiameter_Description));
			AttributePropertyManager.AddAttributes(optionsType, "BoundingBoxRenderingLevelDiameter", propertyAttributes.ToArray()); propertyAttributes.Clear();
			// The Stereo category orders StereoEnable 1, StereoMode 2, StereoScreenWidth 3,
			// StereoConvergenceOffset 4 and StereoInverseEye 5, even though they are registered in
			// a different sequence.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Stereo_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_StereoEnable_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_StereoEnable_Description));
			AttributePropertyManager.AddAttributes(optionsType, "StereoEnable", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(3));
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation"));
			propertyAttributes.Add(new CustomIntRangeAttribute(0, int.MaxValue, 1));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Stereo_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_StereoScreenWidth_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_StereoScreenWidth_Description));
			AttributePropertyManager.AddAttributes(optionsType, "StereoScreenWidth", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(4));
			// StereoConvergenceOffset is the only property given the double up-down editor. It is
			// paired with a CustomDoubleRangeAttribute rather than the integer range used
			// elsewhere.
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
			// The lower bound 0 excludes negative offsets. The upper bound 1.79769e+308 sits just
			// below double.MaxValue, so in practice only the lower end is limited.
			propertyAttributes.Add(new CustomDoubleRangeAttribute(0, 1.79769e+308, 10.0));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Stereo_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_StereoConvergenceOffset_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_StereoConvergenceOffset_Description));
			AttributePropertyManager.AddAttributes(optionsType, "StereoConvergenceOffset", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(5));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Stereo_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_StereoInverseEye_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_StereoInverseEye_Description));
			AttributePropertyManager.AddAttributes(optionsType, "StereoInverseEye", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(2));
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Stereo_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_StereoMode_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_StereoMode_Description));
			AttributePropertyManager.AddAttributes(optionsType, "StereoMode", propertyAttributes.ToArray()); propertyAttributes.Clear();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			// MSAA uses a plain combo box whose choices come from the GetRenderOptionEnumValues
			// delegate when the editor asks for them, not from an enum editor. The list is built
			// on demand rather than fixed here.
			CustomCollectionAttribute collectionAttribute = new()
			{
				CollectionGetter = ManagedFuncImpl.GetRenderOptionEnumValues
			};
			propertyAttributes.Add(collectionAttribute);
			propertyAttributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation"));
			tabNameFormat = SelroLia.CAD.Strings.Resources.PD_Common_Category;
			if (!string.IsNullOrEmpty(tabNameFormat))
				propertyAttributes.Add(new CategoryAttribute(tabNameFormat));
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_MSAA_Caption));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_MSAA_Description));
			AttributePropertyManager.AddAttributes(optionsType, "MSAA", propertyAttributes.ToArray()); propertyAttributes.Clear();
			// Class-level attributes are registered after all property attributes. The category
			// order numbers from the start of the constructor therefore take effect only once this
			// call is made.
			AttributePropertyManager.AddClassAttributes(optionsType, classAttributes.ToArray());
		}
#pragma warning restore 414
		/// <summary>
		/// Hands the native pointer and the ownership flag to the base class before any managed
		/// setup runs. The base therefore already holds the native block when Init starts.
		/// </summary>
		public RenderOptions(nint nativeOptionsPointer, bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// Acts as a success flag for the finally block below. It is set only after Init
			// returns normally.
			bool succeeded = false;
			try
			{
				Init();
				succeeded = true;
			}
			finally
			{
				// When Init throws, the base is disposed here and the exception still propagates.
				// The caller never receives a reference it could dispose, so without this step the
				// native block would stay held until finalization.
				if (!succeeded)
					base.Dispose(true);
			}
		}
		#endregion
		/// <summary>
		/// Copies the native values from source into this instance's native block, then rebuilds
		/// managed state from the result. A null source throws NullReferenceException at the first
		/// call, because only AssignBaseOptions checks for null.
		/// </summary>
		public unsafe void Assign(RenderOptions source)
		{
			// The source pointer is requested read-only and before the target pointer. A disposed
			// source therefore throws before anything in this instance is written.
			NativeSettings.RenderOptions* src = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), src);
			// Runs after the native copy so that the managed side is updated from the new native
			// values, not from the old ones.
			ApplyToObjectParams();
			// Captures the context as it stands after ApplyToObjectParams. It is reapplied after
			// RefillCollections, so the group ends with the same context it had before its
			// collections were rebuilt.
			OptionsContext context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}
		#region SettingsGroup Members
		/// <summary>
		/// Назначает значения параметров.
		/// </summary>
		/// <remarks>
		/// Назначение допускается только если типы объектов совпадают.<br/>
		/// Во всех случаях источник не меняется.
		/// </remarks>
		/// <param name="source">Источник значений параметров.</param>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Uses an exact runtime type comparison, not an is check, so a source whose type is
			// derived from RenderOptions, or that differs from this instance's type, is ignored. A
			// null source is ignored too, and no exception is thrown in either case. After the
			// check the cast cannot fail.
			if (source != null && source.GetType() == GetType())
				Assign((RenderOptions)source);
		}
		#endregion
	}
}
