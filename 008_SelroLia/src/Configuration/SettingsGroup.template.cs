/*
 * Registers property-grid metadata for the Performance settings group and exposes its seven values
 * as typed properties over the native Performance struct. The static constructor builds each
 * property's attributes in one reused list: order values, editor type names, integer ranges, a
 * disabled-by link and a hidden flag where present, plus a localized category, caption and
 * description. It then hands each array to AttributePropertyManager under the property's name.
 * Each getter and setter reaches the value through GetValue and SetValue using that same name
 * string. Construction and Assign follow the pattern in DocumentSettings: the base takes the
 * pointer, Init runs with dispose on failure, and Assign copies the native struct and then resyncs
 * collections while keeping Context.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;
using System.Windows;

using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public partial class Performance : SelroLia.Configuration.SettingsGroup
	{
      /// <summary>
      /// The native options of this group; throws when they are disposed.
      /// </summary>
      internal unsafe NativeSettings.Performance* GetCastedOptionsWithException(bool writable = true)
      {
          // Same helper as in DocumentSettings, typed here to the native Performance struct.
          return GetCastedOptionsWithException<NativeSettings.Performance>(writable);
      }

      /// <summary>
      /// Initialized empty once per type; it is separate from the field of the same name in
      /// DocumentSettings because each class has its own static fields.
      /// </summary>
      internal static SortedSet<String> s_createMap;

      static Performance()
		{
			Type type = typeof( Performance );
         s_createMap = new SortedSet<String>();
         // Each block fills this list, snapshots it with ToArray and clears it, so the editor or
         // range of one property is not carried into the next.
         List<Attribute> attributeList = new List<Attribute>();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 4 ) );

/* EditorAttribute */
string editorAttribute_MB_ClearanceZoneBeforeMove = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
// Whatever the local's name says, this editor and the range below belong to UndoRedo, registered
// at the end of this block. EditorAttribute gets the same assembly-qualified type name as both its
// editor type and its base type, named by string so no type from the presentation assembly is
// referenced here.
attributeList.Add( new EditorAttribute ( editorAttribute_MB_ClearanceZoneBeforeMove, editorAttribute_MB_ClearanceZoneBeforeMove ) );

/* CustomIntRangeAttribute */
attributeList.Add( new CustomIntRangeAttribute ( 0, Int32.MaxValue, 100 ) );

/* CategoryAttribute */
string categoryAttribute_UndoRedo = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
// All Performance properties read their category from one resource key, so they share a single
// category unless the lookup returns null or empty, in which case none of them gets a
// CategoryAttribute.
if( !String.IsNullOrEmpty( categoryAttribute_UndoRedo ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_UndoRedo ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_UndoRedo_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_UndoRedo_Description", Resources.Culture ) ) );


            // UndoRedo ends up with order 4, the integer editor, range arguments 0, Int32.MaxValue
            // and 100, and the category, caption and description.
            Attribute[] attributes_UndoRedo = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "UndoRedo", attributes_UndoRedo );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 1 ) );

/* CategoryAttribute */
string categoryAttribute_RegenMode = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_RegenMode ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_RegenMode ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_RegenMode_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_RegenMode_Description", Resources.Culture ) ) );


            Attribute[] attributes_RegenMode = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "RegenMode", attributes_RegenMode );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 3 ) );

/* CategoryAttribute */
string categoryAttribute_ParasolidSMP = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_ParasolidSMP ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_ParasolidSMP ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_ParasolidSMP_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_ParasolidSMP_Description", Resources.Culture ) ) );


            Attribute[] attributes_ParasolidSMP = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "ParasolidSMP", attributes_ParasolidSMP );

            attributeList.Clear();

/* BrowsableAttribute */
attributeList.Add( new BrowsableAttribute ( false ) );

/* CategoryAttribute */
string categoryAttribute_UseSmall2DObjectSize = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
// UseSmall2DObjectSize carries BrowsableAttribute(false) and no order attribute, so a property
// grid that honors Browsable does not list it. It is still named by the CustomDisabledByAttribute
// on Small2DObjectSize below.
if( !String.IsNullOrEmpty( categoryAttribute_UseSmall2DObjectSize ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_UseSmall2DObjectSize ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_UseSmall2DObjectSize_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_UseSmall2DObjectSize_Description", Resources.Culture ) ) );


            Attribute[] attributes_UseSmall2DObjectSize = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "UseSmall2DObjectSize", attributes_UseSmall2DObjectSize );

            attributeList.Clear();

/* EditorAttribute */
string editorAttribute_Small2DObjectSize = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckIntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
// Small2DObjectSize uses a different editor type from UndoRedo and ProjectionImageMaxSize. It is
// the only property here with a CustomDisabledByAttribute, which points by name at
// UseSmall2DObjectSize.
attributeList.Add( new EditorAttribute ( editorAttribute_Small2DObjectSize, editorAttribute_Small2DObjectSize ) );

/* CustomDisabledByAttribute */
attributeList.Add( new CustomDisabledByAttribute ( "UseSmall2DObjectSize" ) );

/* CustomIntRangeAttribute */
attributeList.Add( new CustomIntRangeAttribute ( 1, 1000, 1 ) );

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 6 ) );

/* CategoryAttribute */
string categoryAttribute_Small2DObjectSize = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_Small2DObjectSize ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_Small2DObjectSize ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_Small2DObjectSize_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_Small2DObjectSize_Description", Resources.Culture ) ) );


            // Its range arguments are 1, 1000 and 1, narrower than the 0 to Int32.MaxValue given
            // to the other integer properties, and its order value is 6.
            Attribute[] attributes_Small2DObjectSize = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "Small2DObjectSize", attributes_Small2DObjectSize );

            attributeList.Clear();

/* CategoryAttribute */
string categoryAttribute_ShowRegenerationTime = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
// ShowRegenerationTime has no order attribute, editor or range; only category, caption and
// description are attached.
if( !String.IsNullOrEmpty( categoryAttribute_ShowRegenerationTime ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_ShowRegenerationTime ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_ShowRegenerationTime_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_ShowRegenerationTime_Description", Resources.Culture ) ) );


            Attribute[] attributes_ShowRegenerationTime = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "ShowRegenerationTime", attributes_ShowRegenerationTime );

            attributeList.Clear();

/* EditorAttribute */
string editorAttribute_M_shading = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
// This editor and range go to ProjectionImageMaxSize despite the local's name. Like UndoRedo it
// gets 0 to Int32.MaxValue, here with 128 as the third argument, but it has no order attribute.
attributeList.Add( new EditorAttribute ( editorAttribute_M_shading, editorAttribute_M_shading ) );

/* CustomIntRangeAttribute */
attributeList.Add( new CustomIntRangeAttribute ( 0, Int32.MaxValue, 128 ) );

/* CategoryAttribute */
string categoryAttribute_ProjectionImageMaxSize = Resources.ResourceManager.GetString( "PD_Performance_Item_Caption", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_ProjectionImageMaxSize ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_ProjectionImageMaxSize ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_ProjectionImageMaxSize_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_ProjectionImageMaxSize_Description", Resources.Culture ) ) );


            Attribute[] attributes_ProjectionImageMaxSize = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "ProjectionImageMaxSize", attributes_ProjectionImageMaxSize );

            // No class-level attributes are collected, so AddClassAttributes gets an empty array
            // for Performance.
            attributeList.Clear(); List<Attribute> attributesClass = new List<Attribute>();
            AttributePropertyManager.AddClassAttributes( type, attributesClass.ToArray() );

        }

			public Performance( IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)]
bool isOwned ) : base ( nativeOptionsPointer, isOwned ) 
      {   bool initialized = false;
  // If Init throws, the finally block disposes the base with true before the exception propagates;
  // the flag keeps a successful construction from being disposed.
  try{ Init();  initialized = true;}finally{if(!initialized)base.Dispose(true);}
      }
      /// <summary>
      /// Fetches the source read-only first and this instance writable second, so a disposed source
      /// throws before anything is copied. After the native copy it reapplies object parameters,
      /// then rebuilds collections while saving and restoring Context.
      /// </summary>
      public unsafe void Assign( Performance source )
      {
         NativeSettings.Performance* s_Ptr = source.GetCastedOptionsWithException( false );
         NativeSettings.Assign(GetCastedOptionsWithException( true ), s_Ptr);
         ApplyToObjectParams();
         var context = Context;
         RefillCollections();
         SetContextToOptions( context );
      }
      
      public override void AssignBaseOptions( SettingsGroup source )
      {
         if ( source == null ) return;
		 var type = GetType();
         // Exact runtime-type match: a DocumentSettings or any other group passed here returns
         // without effect, which also guarantees the cast succeeds.
         if (source.GetType() != type) return;
         Assign( (Performance)source );
      }

      /// <summary>
      /// Each accessor reads and writes through the base by the same string used in the static
      /// constructor's AddAttributes call, with the generic type matching the property type.
      /// </summary>
      public Int32 UndoRedo
      {
         get { return GetValue<Int32>("UndoRedo"); }
         // Every setter in this class passes false as the second SetValue argument.
         set { SetValue("UndoRedo", false, value); }
      }

      public Boolean RegenMode
      {
         get { return GetValue<Boolean>("RegenMode"); }
         set { SetValue("RegenMode", false, value); }
      }

      public Boolean ParasolidSMP
      {
         get { return GetValue<Boolean>("ParasolidSMP"); }
         set { SetValue("ParasolidSMP", false, value); }
      }

      public Boolean UseSmall2DObjectSize
      {
         get { return GetValue<Boolean>("UseSmall2DObjectSize"); }
         set { SetValue("UseSmall2DObjectSize", false, value); }
      }

      /// <summary>
      /// The setter passes the value straight to SetValue, with no check of its own against the 1
      /// to 1000 range registered for this property.
      /// </summary>
      public Int32 Small2DObjectSize
      {
         get { return GetValue<Int32>("Small2DObjectSize"); }
         set { SetValue("Small2DObjectSize", false, value); }
      }

      public Boolean ShowRegenerationTime
      {
         get { return GetValue<Boolean>("ShowRegenerationTime"); }
         set { SetValue("ShowRegenerationTime", false, value); }
      }

      /// <summary>
      /// ProjectionImageMaxSize is the last registered property, and its getter and setter use the
      /// same name string as its AddAttributes call.
      /// </summary>
      public Int32 ProjectionImageMaxSize
      {
         get { return GetValue<Int32>("ProjectionImageMaxSize"); }
         set { SetValue("ProjectionImageMaxSize", false, value); }
      }
	}
   
}
