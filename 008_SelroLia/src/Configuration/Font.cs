/*
 * Describes the font settings group: a managed wrapper over a native font settings block, plus the
 * property-grid metadata for each font option. The static constructor runs once per type. It
 * registers every option's order, allowed range, editor control, category, caption and description
 * by property name, then sets the order of the three categories. Instances get the native block
 * from the base class and read it through GetCastedOptionsWithException. Assign, Size and
 * GetPreview call into NativeSettings for copying, size updates and preview bitmaps. Disposed
 * groups make those calls throw.
 */
namespace SelroLia.Configuration;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using NativeSettings = SelroLia.NativeSettings;
using SelroLia;

using SelroLia.Configuration.Attributes;

public partial class Font : SettingsGroup
{
   /// <summary>
   /// The native options of this group; throws when they are disposed.
   /// </summary>
   internal unsafe NativeSettings.Font* GetCastedOptionsWithException(bool writable = true)
   {
      // Forwards to the generic base helper with the native font layout as the type argument.
      // Callers that only read pass false, as Assign does for its source and GetPreview does.
      return GetCastedOptionsWithException<NativeSettings.Font>(writable);
   }

   /// <summary>
   /// A SortedSet holds each string at most once and enumerates in ordinal-sorted order. The field
   /// is static, so one set is shared by every Font instance.
   /// </summary>
   internal static SortedSet<string> s_createMap = new SortedSet<string>();
   /// <summary>
   /// Backing fields for the public parameter properties below. The getters return these objects
   /// directly, so callers read and edit values through the parameter objects.
   /// </summary>
   private StringParameter _Name;
   private DoubleParameter _LineInterval;
   private DoubleParameter _Angle;
   private DoubleParameter _CharacterInterval;
   private DoubleParameter _CharacterExtension;
   private DoubleParameter _LineThickness;
   private DoubleParameter _Size;
   private DoubleParameter _RoughnessSize;
   private DoubleParameter _UnspecifiedRoughnessSize;
   private DoubleParameter _InscriptionSize;
   private DoubleParameter _PositionSize;
   private DoubleParameter _TextSize;
   private DoubleParameter _ToleranceSize;
   private DoubleParameter _ViewDesignationSize;
   private DoubleParameter _IndexScale;
   private DoubleParameter _FractionsScale;
   private DoubleParameter _RadicalsScale;

   /// <summary>
   /// Runs once, before the type is first used. The property metadata is therefore registered a
   /// single time per application domain, not per instance. Properties are matched by string name,
   /// so renaming a property without changing the string here drops its metadata.
   /// </summary>
   static Font()
   {
      // Used as the key for every AddAttributes and AddClassAttributes call below.
      var type = typeof( Font );



      // Collected here and registered only at the very end. Its entries give the three categories
      // a fixed order (1, 2, 3) instead of alphabetical order.
      var classAttrs = new List<Attribute>();


      // The category text comes from the same resource key that the per-property CategoryAttribute
      // uses. The two must match exactly for the ordering to apply to that group.
      classAttrs.Add( new CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture ), 1 ) );

      classAttrs.Add( new CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture ), 2 ) );

      classAttrs.Add( new CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontIndexesScale_Category", SelroLia.CAD.Strings.Resources.Culture ), 3 ) );


      // One list is reused for every property. Each block fills it, snapshots it with ToArray, and
      // clears it before the next property.
      var attrs = new List<Attribute>();
      // Order numbers are relative within a category. Name is first in the font category, while
      // Size and IndexScale also use 1 in their own categories.
      attrs.Add( new CustomOrderPropertyAttribute( 1 ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      // The editor is given as an assembly-qualified type name string, so this assembly needs no
      // compile-time reference to the presentation assembly. A misspelt name is only found when
      // the editor is resolved at runtime.
      string controlTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ComboParameterControl, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName, controlTypeName ) );
      {
         // A CategoryAttribute is added only when the resource lookup gives a non-empty string. If
         // the key is missing, the property gets no explicit category.
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      // The caption and description are resolved with the resource Culture at the moment the
      // static constructor runs. Changing the culture later does not update these registered
      // strings.
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Name_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Name_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      // Binds the collected attributes to the property called "Name" on this type.
      AttributePropertyManager.AddAttributes( type, "Name", attrs.ToArray() );
      // ToArray has already copied the list into the registered array. Clearing now only resets
      // the shared list, and without it the next property would inherit Name's attributes.
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 2 ) );
      // The arguments are a lower bound, an upper bound and a third value (0.01 here). Line
      // interval is therefore limited to values of zero or more.
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 0.01 ) );
      string controlTypeName5 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName5, controlTypeName5 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_LineInterval_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_LineInterval_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "LineInterval", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 3 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 0.01 ) );
      string controlTypeName6 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName6, controlTypeName6 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_CharacterInterval_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_CharacterInterval_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "CharacterInterval", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 4 ) );
      // Unlike the neighbouring spacing options, the lower bound here is double.MinValue, so
      // character extension accepts negative values.
      attrs.Add( new CustomDoubleRangeAttribute( double.MinValue, double.MaxValue, 0.01 ) );
      string controlTypeName7 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName7, controlTypeName7 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_CharacterExtension_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_CharacterExtension_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "CharacterExtension", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 5 ) );
      // The predicate receives the inspected object x and disables Style whenever
      // ManagedFuncImpl.IsFontSHX reports true for it. This check happens while the grid is in
      // use, not once at registration.
      attrs.Add( new CustomDynamicDisabledAttribute()
      {
         IsDisabled = ( x ) => ManagedFuncImpl.IsFontSHX( x ),
      } );
      // Style uses an enum combo box editor and gets no range attribute, unlike the numeric font
      // options.
      string controlTypeName8 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName8, controlTypeName8 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Style_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Style_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "Style", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 6 ) );
      // Angle, LineThickness and Fill share one rule: each is disabled when
      // ManagedFuncImpl.IsFontTrueType returns true for the inspected object.
      attrs.Add( new CustomDynamicDisabledAttribute()
      {
         IsDisabled = ( x ) => ManagedFuncImpl.IsFontTrueType( x ),
      } );
      // Angle uses the same non-negative range as the spacing options, but its third argument is
      // 1.0 instead of 0.01.
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 1.0 ) );
      string controlTypeName9 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName9, controlTypeName9 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Angle_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Angle_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "Angle", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 7 ) );
      attrs.Add( new CustomDynamicDisabledAttribute()
      {
         IsDisabled = ( x ) => ManagedFuncImpl.IsFontTrueType( x ),
      } );
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 0.01 ) );
      string controlTypeName10 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName10, controlTypeName10 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_LineThickness_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_LineThickness_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "LineThickness", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 8 ) );
      // Fill gets order 8 and the TrueType disable rule, but no editor or range. Whatever default
      // editor the grid picks for the property's type applies.
      attrs.Add( new CustomDynamicDisabledAttribute()
      {
         IsDisabled = ( x ) => ManagedFuncImpl.IsFontTrueType( x ),
      } );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Fill_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Fill_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "Fill", attrs.ToArray() );
      // ClearBackground gets only a category, caption and description. With no
      // CustomOrderPropertyAttribute, its position among the ordered font options depends on how
      // the grid handles unordered entries.
      attrs.Clear();
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Item_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_ClearBackground_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_ClearBackground_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "ClearBackground", attrs.ToArray() );
      attrs.Clear();
      // The sizes category restarts ordering at 1. Size, like Name, carries
      // CustomUpdatePropertiesAttribute, which the specific size fields below do not.
      attrs.Add( new CustomOrderPropertyAttribute( 1 ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      // All nine size entries share the range 0.0001 to 10000. A size of exactly zero falls
      // outside it.
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      // The main Size uses the plain font-size editor. The specific sizes below use the check-edit
      // variant, which is paired with a hidden flag property.
      string controlTypeName15 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName15, controlTypeName15 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Size_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Size_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "Size", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 2 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName17 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName17, controlTypeName17 ) );
      // Names the hidden boolean property that controls whether RoughnessSize is enabled. Each
      // specific size is paired with its own flag: UnspecifiedRoughnessSize with
      // IsUnspecifiedRoughnessManuallySet, InscriptionSize with IsInscriptionManuallySet, and so
      // on.
      attrs.Add( new CustomDisabledByAttribute( "IsRoughnessManuallySet" ) );
      // Every specific size uses the same value list id, "Font_Size", so they all share one list
      // of values.
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_RoughnessSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_RoughnessSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "RoughnessSize", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 3 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName18 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName18, controlTypeName18 ) );
      attrs.Add( new CustomDisabledByAttribute( "IsUnspecifiedRoughnessManuallySet" ) );
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_UnspecifiedRoughnessSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_UnspecifiedRoughnessSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "UnspecifiedRoughnessSize", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 4 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName19 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName19, controlTypeName19 ) );
      attrs.Add( new CustomDisabledByAttribute( "IsInscriptionManuallySet" ) );
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_InscriptionSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_InscriptionSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "InscriptionSize", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 5 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName20 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName20, controlTypeName20 ) );
      attrs.Add( new CustomDisabledByAttribute( "IsTextManuallySet" ) );
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_TextSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_TextSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "TextSize", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 6 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName22 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName22, controlTypeName22 ) );
      attrs.Add( new CustomDisabledByAttribute( "IsToleranceManuallySet" ) );
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_ToleranceSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_ToleranceSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "ToleranceSize", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 7 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName23 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName23, controlTypeName23 ) );
      attrs.Add( new CustomDisabledByAttribute( "IsViewDesignationManuallySet" ) );
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_ViewDesignationSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_ViewDesignationSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "ViewDesignationSize", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 8 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0.0001, 10000, 1 ) );
      string controlTypeName24 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlFontSizeForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName24, controlTypeName24 ) );
      // PositionSize is registered with order 8, after ViewDesignationSize. The registered order,
      // not the field order, decides the display sequence.
      attrs.Add( new CustomDisabledByAttribute( "IsPositionManuallySet" ) );
      attrs.Add( new CustomValueListIdAttribute( "Font_Size" ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontSizes_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_PositionSize_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_PositionSize_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );
      AttributePropertyManager.AddAttributes( type, "PositionSize", attrs.ToArray() );
      attrs.Clear();
      // This starts the third category. IndexScale, FractionsScale and RadicalsScale are ordered 1
      // to 3 with non-negative ranges.
      attrs.Add( new CustomOrderPropertyAttribute( 1 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 0.01 ) );
      string controlTypeName30 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName30, controlTypeName30 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontIndexesScale_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontIndexScale_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontIndexScale_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IndexScale", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 2 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 0.01 ) );
      string controlTypeName31 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName31, controlTypeName31 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontIndexesScale_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontFractionScale_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontFractionScale_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "FractionsScale", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new CustomOrderPropertyAttribute( 3 ) );
      attrs.Add( new CustomDoubleRangeAttribute( 0, double.MaxValue, 0.01 ) );
      string controlTypeName32 = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
      attrs.Add( new EditorAttribute( controlTypeName32, controlTypeName32 ) );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontIndexesScale_Category", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontRadicalScale_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_FontRadicalScale_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "RadicalsScale", attrs.ToArray() );
      attrs.Clear();
      // The manually-set flags are hidden with Browsable(false). They are still registered so the
      // CustomDisabledByAttribute entries above can refer to them by name.
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         // The hidden flags use the key "PD_Font_Sizes_Caption", not "PD_FontSizes_Category". They
         // do not fall under the ordered sizes category unless the two resources resolve to the
         // same text.
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsRoughnessManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsRoughnessManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsRoughnessManuallySet", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsUnspecifiedRoughnessManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsUnspecifiedRoughnessManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsUnspecifiedRoughnessManuallySet", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsInscriptionManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsInscriptionManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsInscriptionManuallySet", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsTextManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsTextManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsTextManuallySet", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsToleranceManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsToleranceManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsToleranceManuallySet", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsPositionManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsPositionManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsPositionManuallySet", attrs.ToArray() );
      attrs.Clear();
      attrs.Add( new System.ComponentModel.BrowsableAttribute( false ) );
      attrs.Add( new CustomUpdatePropertiesAttribute() );
      {
         string s = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_Font_Sizes_Caption", SelroLia.CAD.Strings.Resources.Culture );
         if( !String.IsNullOrEmpty( s ) )
            attrs.Add( new CategoryAttribute( s ) );
      }
      attrs.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsViewDesignationManuallySet_Caption", SelroLia.CAD.Strings.Resources.Culture ) ) );
      attrs.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.ResourceManager.GetString( "PD_IsViewDesignationManuallySet_Description", SelroLia.CAD.Strings.Resources.Culture ) ) );

      AttributePropertyManager.AddAttributes( type, "IsViewDesignationManuallySet", attrs.ToArray() );
      attrs.Clear();
      // Class-level category ordering is registered after all the property metadata, using the
      // list filled at the start.
      AttributePropertyManager.AddClassAttributes( type, classAttrs.ToArray() );
   }

   /// <summary>
   /// Passes the native pointer and the isOwned flag unchanged to the base class, then builds the
   /// managed side with Init.
   /// </summary>
   public Font( IntPtr nativeOptionsPointer, bool isOwned )
      : base( nativeOptionsPointer, isOwned )
   {
      bool ok = false;

      // If Init throws, ok stays false and the finally block disposes the half-built object before
      // the exception propagates. The native block is released through the base class and not left
      // to the finalizer.
      try
      {
         Init();
         ok = true;
      }
      finally
      {
         if( !ok ) Dispose();
      }
   }

   /// <summary>
   /// Copies all font settings from source into this group at the native level, then rebuilds the
   /// managed view. A null source throws a NullReferenceException on the next read of the source
   /// pointer.
   /// </summary>
   unsafe public void Assign( Font source )
   {
      // The destination is requested as writable (the default) and the source as read-only. Either
      // call throws if its group has been disposed.
      NativeSettings.Font* dest = GetCastedOptionsWithException();
      NativeSettings.Font* src = source.GetCastedOptionsWithException( false );

      // The copy happens in native code. Until ApplyToObjectParams runs, the managed parameter
      // objects still show the old values.
      NativeSettings.Assign( dest, src );
      ApplyToObjectParams();

      // The current context is captured after the parameters are refreshed but before
      // RefillCollections. It is written back once the collections have been rebuilt.
      var oldContext = Context;

      RefillCollections();
      // Restores the saved context after the collections are refilled, so the group keeps the
      // context it had before the assignment.
      SetContextToOptions( oldContext );
   }

   /// <summary>
   /// This is the polymorphic entry point from SettingsGroup. A null source is ignored silently
   /// instead of throwing.
   /// </summary>
   public override void AssignBaseOptions( SettingsGroup source )
   {
      if( source == null )
         return;

      Type selfType = GetType();
      Type sourceType = source.GetType();

      // The runtime types must be identical, not just compatible. For example, a source whose type
      // derives from Font is not equal to typeof(Font), so nothing is copied.
      if( sourceType == selfType )
         Assign( (Font)source );
   }

   /// <summary>
   /// The getter returns the backing field. The setter discards the assigned value and leaves the
   /// field unchanged, and the same holds for the other plain parameter properties.
   /// </summary>
   public StringParameter Name { get { return _Name; } set { } }
   public DoubleParameter LineInterval { get { return _LineInterval; } set { } }
   public DoubleParameter Angle { get { return _Angle; } set { } }
   public DoubleParameter CharacterInterval { get { return _CharacterInterval; } set { } }
   public DoubleParameter CharacterExtension { get { return _CharacterExtension; } set { } }
   public DoubleParameter LineThickness { get { return _LineThickness; } set { } }
   /// <summary>
   /// The getter returns the Size parameter. The setter ignores the assigned value and calls
   /// NativeSettings.UpdateFontSize on the writable native block.
   /// </summary>
   public unsafe DoubleParameter Size
   {
      get { return _Size; }
      set
      {
         // Throws if the group has been disposed, so UpdateFontSize is never reached with a
         // disposed block.
         var p = GetCastedOptionsWithException();
         NativeSettings.UpdateFontSize( p );
         // Keeps this object reachable until the native call has returned, so it cannot be
         // collected and cleaned up while the raw pointer p is in use.
         GC.KeepAlive( this );
      }
   }
   public DoubleParameter RoughnessSize { get { return _RoughnessSize; } set { } }
   public DoubleParameter UnspecifiedRoughnessSize { get { return _UnspecifiedRoughnessSize; } set { } }
   public DoubleParameter InscriptionSize { get { return _InscriptionSize; } set { } }
   public DoubleParameter PositionSize { get { return _PositionSize; } set { } }
   public DoubleParameter TextSize { get { return _TextSize; } set { } }
   public DoubleParameter ToleranceSize { get { return _ToleranceSize; } set { } }
   public DoubleParameter ViewDesignationSize { get { return _ViewDesignationSize; } set { } }
   public DoubleParameter IndexScale { get { return _IndexScale; } set { } }
   public DoubleParameter FractionsScale { get { return _FractionsScale; } set { } }
   public DoubleParameter RadicalsScale { get { return _RadicalsScale; } set { } }

   /// <summary>
   /// Renders a preview of the current font settings. It returns a managed Image, or null when
   /// there is no native block or native rendering yields no bitmap.
   /// </summary>
   internal unsafe System.Drawing.Image GetPreview()
   {
      // A read-only pointer is enough, because the preview only reads the settings.
      var p = this.GetCastedOptionsWithException( false );
      // Native code is not called with a null pointer. The method returns null instead.
      if( p == null )
         return null;

      // The native call returns a bitmap handle as a 64-bit integer. It is wrapped in an IntPtr so
      // it can be compared with IntPtr.Zero and passed to FromHbitmap.
      Int64 hBmp = NativeSettings.CreateFontPreview( p );
      IntPtr bmp = new IntPtr( hBmp );
      if( bmp != IntPtr.Zero )
      {
         // FromHbitmap builds a separate managed bitmap from the handle. The native handle is then
         // no longer needed by the returned image.
         var img = System.Drawing.Bitmap.FromHbitmap( bmp );
         // Frees the handle that CreateFontPreview produced. The returned Image does not depend on
         // it, and without this call each preview would leave a bitmap handle allocated.
         NativeSettings.DeleteObject( hBmp );
         // Keeps the group alive until both native calls have finished, the same as in the Size
         // setter.
         GC.KeepAlive( this );
         return img;
      }
      // A zero handle means no preview was produced. Callers receive null and must handle that
      // case.
      return null;
   }
}
