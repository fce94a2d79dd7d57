/*
 * Wraps a native options block for displaying a 3D model and describes its properties to a
 * property grid. The static constructor runs once and registers each property's order, editor
 * type, range limits, localized category, display name and description by property-name string. It
 * then ranks the six categories for the whole class. Instances wrap a native pointer, run Init and
 * dispose themselves if Init throws. Assign copies native settings from another View3D, re-applies
 * them, rebuilds collections and restores the saved option context. AssignBaseOptions reaches
 * Assign only on an exact type match.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Configuration
{
	/// <summary>
	/// Класс опций, связанных с параметрами отображения 3D-модели.
	/// </summary>
	public partial class View3D : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.View3D* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.View3D>(writable);
		}

		internal static SortedSet<string> s_createMap;

		/// <summary>
		/// Backing fields for the EnvironmentImage, BackgroundImage, LCSSize and ArrowSize getters.
		/// The static constructor refers to these same properties by name strings.
		/// </summary>
		private FileLinkParameter _EnvironmentImage;
		private FileLinkParameter _BackgroundImage;
		private DoubleParameter _LCSSize;
		private DoubleParameter _ArrowSize;
		private SelectionModeElements m_SelectionElements;

		static View3D()
		{
			s_createMap = new SortedSet<string>();

			// Category ranks for the whole class, applied last through AddClassAttributes.
			// Selection gets 1 and OneColor 6, so the grid lists Selection, View3D, Size3D,
			// Thickness3D, Style3D and OneColor in that order. Each key is the resource text
			// itself, so it must match the category text fetched per property below for the rank
			// to line up.
			var classItems = new List<Attribute>
			{
				new Attributes.CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_Selection_Category, 1 ),
				new Attributes.CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_View3D_Item_Caption, 2 ),
				new Attributes.CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_Size3D_Item_Caption, 3 ),
				new Attributes.CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_Thickness3D_Item_Caption, 4 ),
				new Attributes.CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_Style3D_Item_Caption, 5 ),
				new Attributes.CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_OneColor_Item_Caption, 6 ),
			};

			var system3Dfield = typeof( View3D );

			// Scratch list reused for every property. It is cleared before each registration, and
			// ToArray hands AddAttributes a new array, so later Clear calls leave earlier
			// registrations intact.
			var items = new List<Attribute>();

			// Order numbers count within one category. EnvironmentImage 1 and BackgroundImage 2
			// sit in View3D, and numbering restarts at 1 in Size3D, Thickness3D, Style3D, OneColor
			// and Selection.
			items.Add( new Attributes.CustomOrderPropertyAttribute( 1 ) );


			// The file-path attribute carries three resource texts: the initial directory, the HDR
			// file filter and the dialog title for the environment image.
			items.Add( new Attributes.CustomFilePathAttribute( SelroLia.CAD.Strings.Resources.PD_InitialDirectory_EnvironmentImage, SelroLia.CAD.Strings.Resources.PD_HDR_Filter, SelroLia.CAD.Strings.Resources.PD_EnvironmentImage_Title ) );
			// The editor is named by an assembly-qualified type string rather than a Type. This
			// assembly thus needs no compile-time reference to the presentation assembly, and the
			// type is resolved by name only when an editor is requested.
			const string fileLinkControlEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.FileLinkControl, SelroLia.CAD.Presentation";
			items.Add( new System.ComponentModel.EditorAttribute( fileLinkControlEditorTypeName, fileLinkControlEditorTypeName ) );
			// nameof yields the key, and GetString fetches its text for Resources.Culture. When
			// that text is null or empty, the property gets no Category attribute.
			const string category = nameof( SelroLia.CAD.Strings.Resources.PD_View3D_Item_Caption );
			string categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName ) );

			string displayName = SelroLia.CAD.Strings.Resources.PD_EnvironmentImage_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName ) );

			string description = SelroLia.CAD.Strings.Resources.PD_EnvironmentImage_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description ) );

			// Attributes are bound by the literal property name, so renaming EnvironmentImage
			// requires changing this string as well.
			AttributePropertyManager.AddAttributes( system3Dfield, "EnvironmentImage", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 2 ) );

			// BackgroundImage mirrors EnvironmentImage but passes the texture filter and its own
			// initial directory and title, and it takes order 2 in View3D.
			items.Add( new Attributes.CustomFilePathAttribute( SelroLia.CAD.Strings.Resources.PD_InitialDirectory_BackgroundImage, SelroLia.CAD.Strings.Resources.PD_Texture_Filter, SelroLia.CAD.Strings.Resources.PD_BackgroundImage_Title ) );
			const string fileLinkControlEditorTypeName_1 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.FileLinkControl, SelroLia.CAD.Presentation";
			items.Add( new System.ComponentModel.EditorAttribute( fileLinkControlEditorTypeName_1, fileLinkControlEditorTypeName_1 ) );
			const string category_1 = nameof( SelroLia.CAD.Strings.Resources.PD_View3D_Item_Caption );
			string categoryName_1 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_1, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_1 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_1 ) );

			string displayName_1 = SelroLia.CAD.Strings.Resources.PD_BackgroundImage_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_1 ) );

			string description_1 = SelroLia.CAD.Strings.Resources.PD_BackgroundImage_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_1 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "BackgroundImage", items.ToArray() );

			items.Clear();
			// Node3DSize opens Size3D with order 1 and uses the integer up-down editor with bounds
			// 0 and 100 and third argument 1. A value of 150, for example, lies outside the
			// declared range.
			items.Add( new Attributes.CustomOrderPropertyAttribute( 1 ) );

			const string NumericUpDownEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";

			items.Add( new System.ComponentModel.EditorAttribute( NumericUpDownEditorTypeName, NumericUpDownEditorTypeName ) );
			items.Add( new Attributes.CustomIntRangeAttribute( 0, 100, 1 ) );
			const string category_2 = nameof( SelroLia.CAD.Strings.Resources.PD_Size3D_Item_Caption );
			string categoryName_2 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_2, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_2 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_2 ) );

			string displayName_2 = SelroLia.CAD.Strings.Resources.PD_Node3DSize_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_2 ) );

			string description_2 = SelroLia.CAD.Strings.Resources.PD_Node3DSize_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_2 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "Node3DSize", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 2 ) );

			const string RestrictedTextBoxEditorTypeName_7 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";

			items.Add( new System.ComponentModel.EditorAttribute( RestrictedTextBoxEditorTypeName_7, RestrictedTextBoxEditorTypeName_7 ) );
			// The lower bound 1E-09 instead of 0 keeps LCSSize strictly positive. Zero or a
			// negative size falls outside the range, while 0.5 lies inside; the upper bound is
			// Double.MaxValue.
			items.Add( new Attributes.CustomDoubleRangeAttribute( 1E-09, Double.MaxValue, 1d ) );
			const string category_3 = nameof( SelroLia.CAD.Strings.Resources.PD_Size3D_Item_Caption );
			string categoryName_3 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_3, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_3 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_3 ) );

			string displayName_3 = SelroLia.CAD.Strings.Resources.PD_LCSSize_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_3 ) );

			string description_3 = SelroLia.CAD.Strings.Resources.PD_LCSSize_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_3 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "LCSSize", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 3 ) );

			// ArrowSize repeats the LCSSize editor and range and follows it as order 3 within
			// Size3D.
			const string RestrictedTextBoxEditorTypeName_8 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";

			items.Add( new System.ComponentModel.EditorAttribute( RestrictedTextBoxEditorTypeName_8, RestrictedTextBoxEditorTypeName_8 ) );
			items.Add( new Attributes.CustomDoubleRangeAttribute( 1E-09, Double.MaxValue, 1d ) );
			const string category_4 = nameof( SelroLia.CAD.Strings.Resources.PD_Size3D_Item_Caption );
			string categoryName_4 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_4, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_4 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_4 ) );

			string displayName_4 = SelroLia.CAD.Strings.Resources.PD_ArrowSize_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_4 ) );

			string description_4 = SelroLia.CAD.Strings.Resources.PD_ArrowSize_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_4 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "ArrowSize", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 1 ) );

			const string NumericUpDownEditorTypeName_1 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";

			items.Add( new System.ComponentModel.EditorAttribute( NumericUpDownEditorTypeName_1, NumericUpDownEditorTypeName_1 ) );
			// Path3DThickness has integer bounds 1 to Int32.MaxValue, so 0 is outside the range
			// and 1 is the smallest declared thickness.
			items.Add( new Attributes.CustomIntRangeAttribute( 1, Int32.MaxValue, 1 ) );
			const string category_5 = nameof( SelroLia.CAD.Strings.Resources.PD_Thickness3D_Item_Caption );
			string categoryName_5 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_5, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_5 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_5 ) );

			string displayName_5 = SelroLia.CAD.Strings.Resources.PD_Path3DThickness_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_5 ) );

			string description_5 = SelroLia.CAD.Strings.Resources.PD_Path3DThickness_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_5 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "Path3DThickness", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 1 ) );

			// This combo-box editor constant is reused below for Axis3DWireDrawMode and
			// SelectionElements.
			const string enumComboBoxEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			items.Add( new System.ComponentModel.EditorAttribute( enumComboBoxEditorTypeName, enumComboBoxEditorTypeName ) );
			const string category_6 = nameof( SelroLia.CAD.Strings.Resources.PD_Style3D_Item_Caption );
			string categoryName_6 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_6, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_6 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_6 ) );

			string displayName_6 = SelroLia.CAD.Strings.Resources.PD_Node3DDrawStyle_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_6 ) );

			string description_6 = SelroLia.CAD.Strings.Resources.PD_Node3DDrawStyle_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_6 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "Node3DDrawStyle", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 2 ) );

			const string enumComboBoxEditorTypeName_1 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			items.Add( new System.ComponentModel.EditorAttribute( enumComboBoxEditorTypeName_1, enumComboBoxEditorTypeName_1 ) );
			const string category_7 = nameof( SelroLia.CAD.Strings.Resources.PD_Style3D_Item_Caption );
			string categoryName_7 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_7, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_7 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_7 ) );

			string displayName_7 = SelroLia.CAD.Strings.Resources.PD_Path3DWireDrawMode_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_7 ) );

			string description_7 = SelroLia.CAD.Strings.Resources.PD_Path3DWireDrawMode_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_7 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "Path3DWireDrawMode", items.ToArray() );

			items.Clear();
			// Axis3DWireDrawMode takes order 2, the same number Path3DWireDrawMode holds in
			// Style3D.
			items.Add( new Attributes.CustomOrderPropertyAttribute( 2 ) );

			items.Add( new System.ComponentModel.EditorAttribute( enumComboBoxEditorTypeName, enumComboBoxEditorTypeName ) );
			const string category_8 = nameof( SelroLia.CAD.Strings.Resources.PD_Style3D_Item_Caption );
			string categoryName_8 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_8, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_8 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_8 ) );

			string displayName_8 = SelroLia.CAD.Strings.Resources.PD_Axis3DWireDrawMode_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_8 ) );

			string description_8 = SelroLia.CAD.Strings.Resources.PD_Axis3DWireDrawMode_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_8 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "Axis3DWireDrawMode", items.ToArray() );

			items.Clear();
			// UseOneColor takes order 1 in OneColor. With no editor attribute, the grid falls back
			// to the default editor for the property's type.
			items.Add( new Attributes.CustomOrderPropertyAttribute( 1 ) );

			const string category_9 = nameof( SelroLia.CAD.Strings.Resources.PD_OneColor_Item_Caption );
			string categoryName_9 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_9, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_9 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_9 ) );

			string displayName_9 = SelroLia.CAD.Strings.Resources.PD_UseOneColor_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_9 ) );

			string description_9 = SelroLia.CAD.Strings.Resources.PD_UseOneColor_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_9 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "UseOneColor", items.ToArray() );

			// Color gets no order attribute, unlike the other registered properties, and uses the
			// color editor named here.
			items.Clear();
			const string ColorEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			items.Add( new System.ComponentModel.EditorAttribute( ColorEditorTypeName, ColorEditorTypeName ) );
			const string category_10 = nameof( SelroLia.CAD.Strings.Resources.PD_OneColor_Item_Caption );
			string categoryName_10 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_10, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_10 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_10 ) );

			string displayName_10 = SelroLia.CAD.Strings.Resources.PD_View3D_Color_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_10 ) );

			string description_10 = SelroLia.CAD.Strings.Resources.PD_View3D_Color_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_10 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "Color", items.ToArray() );

			items.Clear();
			items.Add( new Attributes.CustomOrderPropertyAttribute( 1 ) );

			items.Add( new System.ComponentModel.EditorAttribute( enumComboBoxEditorTypeName, enumComboBoxEditorTypeName ) );
			// SelectionElements belongs to the Selection category, which classItems ranks first,
			// so it heads the grid with order 1.
			const string category_11 = nameof( SelroLia.CAD.Strings.Resources.PD_Selection_Category );
			string categoryName_11 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_11, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_11 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_11 ) );

			string displayName_11 = SelroLia.CAD.Strings.Resources.PD_SelectionElements_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_11 ) );

			string description_11 = SelroLia.CAD.Strings.Resources.PD_SelectionElements_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_11 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "SelectionElements", items.ToArray() );

			items.Clear();
			// MaxPickObjectCount follows as order 2 in Selection. With no editor attribute, it
			// relies on the default editor for its type.
			items.Add( new Attributes.CustomOrderPropertyAttribute( 2 ) );

			const string category_12 = nameof( SelroLia.CAD.Strings.Resources.PD_Selection_Category );
			string categoryName_12 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category_12, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName_12 ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName_12 ) );

			string displayName_12 = SelroLia.CAD.Strings.Resources.PD_MaxPickObjectCount_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName_12 ) );

			string description_12 = SelroLia.CAD.Strings.Resources.PD_MaxPickObjectCount_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description_12 ) );

			AttributePropertyManager.AddAttributes( system3Dfield, "MaxPickObjectCount", items.ToArray() );

			// The per-property list is cleared; the class-level registration passes classItems,
			// the six category ranks, instead.
			items.Clear();

			AttributePropertyManager.AddClassAttributes( system3Dfield, classItems.ToArray() );
		}

		/// <summary>
		/// isOwned is marshalled as a one-byte boolean and passed with the native pointer to the
		/// base constructor.
		/// </summary>
		public View3D(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// ok becomes true only after Init returns. If Init throws, the finally block calls
			// Dispose(true) before the exception leaves the constructor.
			bool ok = false;

			try
			{
				Init();
				ok = true;
			}
			finally
			{
				if( !ok )
					Dispose( true );
			}
		}

		/// <summary>
		/// Копирует все настройки с указанного объекта в текущий.
		/// </summary>
		/// <param name="source">Объект, настройки которого будут скопированы.</param>
		public unsafe void Assign(View3D source)
		{
			// The source is fetched first and read-only, so a disposed source throws before the
			// target's native options are written.
			var sourceNativePointer = source.GetCastedOptionsWithException( false );
			NativeSettings.Assign(GetCastedOptionsWithException( true ), sourceNativePointer);

			// ApplyToObjectParams runs right after the native copy. Context is saved before
			// RefillCollections and put back with SetContextToOptions afterwards, so the context
			// in place after Assign is the one saved here.
			ApplyToObjectParams();

			OptionsContext context = Context;

			RefillCollections();

			SetContextToOptions( context );
		}


		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Null, a different settings group or a subclass of View3D is ignored without error,
			// because GetType must match exactly.
			if( source != null )
			{
				var type = GetType();

				if( source.GetType() == type )
					Assign( (View3D)source );
			}
		}
		#region View3D Members
		public FileLinkParameter EnvironmentImage
		{
			get { return _EnvironmentImage; }
			set
			{
			}
		}

		public FileLinkParameter BackgroundImage
		{
			get { return _BackgroundImage; }
			set
			{
			}
		}

		public DoubleParameter LCSSize
		{
			get { return _LCSSize; }
			set
			{
			}
		}

		public DoubleParameter ArrowSize
		{
			get { return _ArrowSize; }
			set
			{
			}
		}

		public SelectionModeElements SelectionElements
		{
			get => m_SelectionElements;
			set => m_SelectionElements = value;
		}

		#endregion
	}
}
