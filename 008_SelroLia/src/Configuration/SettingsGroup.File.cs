/*
 * Attaches localized property-grid metadata to DocumentSettings and copies its native settings
 * block between instances. The static constructor runs once per type. For each named property it
 * builds a fresh attribute set: an order value where present, an optional category, a display name
 * and a description, all read from the resource manager for the current Resources.Culture. It
 * hands each set to AttributePropertyManager, keyed by the type and the property name string. The
 * instance constructor passes the native pointer to the base class and then runs Init, disposing
 * if Init fails. Assign copies the native DOCs struct from another instance and then resyncs the
 * managed side; AssignBaseOptions is the type-checked entry reached through the SettingsGroup
 * base.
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
	public partial class DocumentSettings : SelroLia.Configuration.SettingsGroup
	{
      /// <summary>
      /// The native options of this group; throws when they are disposed.
      /// </summary>
      internal unsafe NativeSettings.DOCs* GetCastedOptionsWithException(bool writable = true)
      {
          // Delegates to the generic base helper with the DOCs struct as the type argument and
          // passes writable through, so a caller that only reads, such as Assign for its source,
          // asks with false.
          return GetCastedOptionsWithException<NativeSettings.DOCs>(writable);
      }

      /// <summary>
      /// Created empty by the static constructor; nothing in this class adds to it.
      /// </summary>
      internal static SortedSet<String> s_createMap;

      /// <summary>
      /// Runs once, before the first use of DocumentSettings, so the metadata below is registered
      /// before any instance exists. Captions and descriptions are fixed from Resources.Culture as
      /// it stands at that moment, because each attribute receives the looked-up string rather than
      /// the key.
      /// </summary>
      static DocumentSettings()
		{
			Type type = typeof( DocumentSettings );
         s_createMap = new SortedSet<String>();
         // One list is reused for every property: it is filled, copied out with ToArray and then
         // cleared, so each property gets its own array and no attribute carries over into the
         // next property's set.
         List<Attribute> attributeList = new List<Attribute>();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 1 ) );

/* CategoryAttribute */
string categoryAttribute_AutoUpdateNomenclature = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
// The category is added only when the lookup returns a non-empty string; a key the resource
// manager cannot find (null) or an empty value leaves the property with no CategoryAttribute at
// all. Every property in this class reads the same category key.
if( !String.IsNullOrEmpty( categoryAttribute_AutoUpdateNomenclature ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_AutoUpdateNomenclature ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_AutoUpdateNomenclature_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_AutoUpdateNomenclature_Description", Resources.Culture ) ) );


            // ToArray takes a snapshot before the Clear below, so the array handed to
            // AddAttributes keeps its three or four attributes while the list is reused.
            Attribute[] attributes_AutoUpdateNomenclature = attributeList.ToArray();
            // The property is named here only by this string, and the same type object is passed
            // for every property of the class.
            AttributePropertyManager.AddAttributes( type, "AutoUpdateNomenclature", attributes_AutoUpdateNomenclature );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 2 ) );

/* CategoryAttribute */
string categoryAttribute_CheckFileFromPDM = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_CheckFileFromPDM ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_CheckFileFromPDM ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_CheckFileFromPDM_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_CheckFileFromPDM_Description", Resources.Culture ) ) );


            Attribute[] attributes_CheckFileFromPDM = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "CheckFileFromPDM", attributes_CheckFileFromPDM );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 3 ) );

/* CategoryAttribute */
string categoryAttribute_RelationsProfile = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_RelationsProfile ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_RelationsProfile ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_RelationsProfile_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_RelationsProfile_Description", Resources.Culture ) ) );


            Attribute[] attributes_RelationsProfile = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "RelationsProfile", attributes_RelationsProfile );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 8 ) );

/* CategoryAttribute */
string categoryAttribute_MaterialNameParameter = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
// MaterialNameParameter is registered fourth but carries order value 8, while LoadAllFileLinks,
// registered next, carries 4. In registration sequence the values run 1, 2, 3, 8, 4, 5, 6, 7, 9,
// so a block's position in this constructor does not set its order number.
if( !String.IsNullOrEmpty( categoryAttribute_MaterialNameParameter ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_MaterialNameParameter ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_MaterialNameParameter_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_MaterialNameParameter_Description", Resources.Culture ) ) );


            Attribute[] attributes_MaterialNameParameter = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "MaterialNameParameter", attributes_MaterialNameParameter );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 4 ) );

/* CategoryAttribute */
string categoryAttribute_LoadAllFileLinks = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_LoadAllFileLinks ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_LoadAllFileLinks ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_LoadAllFileLinks_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_LoadAllFileLinks_Description", Resources.Culture ) ) );


            Attribute[] attributes_LoadAllFileLinks = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "LoadAllFileLinks", attributes_LoadAllFileLinks );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 5 ) );

/* CategoryAttribute */
string categoryAttribute_SyncFragmentsByDefault = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_SyncFragmentsByDefault ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_SyncFragmentsByDefault ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_SyncFragmentsByDefault_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_SyncFragmentsByDefault_Description", Resources.Culture ) ) );


            Attribute[] attributes_SyncFragmentsByDefault = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "SyncFragmentsByDefault", attributes_SyncFragmentsByDefault );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 6 ) );

/* CategoryAttribute */
string categoryAttribute_AutoSaveSyncedData = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_AutoSaveSyncedData ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_AutoSaveSyncedData ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_AutoSaveSyncedData_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_AutoSaveSyncedData_Description", Resources.Culture ) ) );


            Attribute[] attributes_AutoSaveSyncedData = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "AutoSaveSyncedData", attributes_AutoSaveSyncedData );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 7 ) );

/* CategoryAttribute */
string categoryAttribute_ApplyAdaptiveParametersToDocuments = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_ApplyAdaptiveParametersToDocuments ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_ApplyAdaptiveParametersToDocuments ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_ApplyAdaptiveParametersToDocuments_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_ApplyAdaptiveParametersToDocuments_Description", Resources.Culture ) ) );


            Attribute[] attributes_ApplyAdaptiveParametersToDocuments = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "ApplyAdaptiveParametersToDocuments", attributes_ApplyAdaptiveParametersToDocuments );

            attributeList.Clear();

/* OrderAttribute */
attributeList.Add( new CustomOrderPropertyAttribute ( 9 ) );

/* CategoryAttribute */
string categoryAttribute_ShowWorkSessionRootObject = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_ShowWorkSessionRootObject ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_ShowWorkSessionRootObject ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_ShowWorkSessionRootObject_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_ShowWorkSessionRootObject_Description", Resources.Culture ) ) );


            Attribute[] attributes_ShowWorkSessionRootObject = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "ShowWorkSessionRootObject", attributes_ShowWorkSessionRootObject );

            attributeList.Clear();

/* CategoryAttribute */
string categoryAttribute_name = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
// From here on, name, instanceKeyPath, isWorking, version and WindowsShown get no
// CustomOrderPropertyAttribute, so each of their arrays holds only the optional category, the
// display name and the description.
if( !String.IsNullOrEmpty( categoryAttribute_name ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_name ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_name_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_name_Description", Resources.Culture ) ) );


            Attribute[] attributes_name = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "name", attributes_name );

            attributeList.Clear();

/* CategoryAttribute */
string categoryAttribute_instanceKeyPath = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_instanceKeyPath ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_instanceKeyPath ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_instanceKeyPath_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_instanceKeyPath_Description", Resources.Culture ) ) );


            Attribute[] attributes_instanceKeyPath = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "instanceKeyPath", attributes_instanceKeyPath );

            attributeList.Clear();

/* CategoryAttribute */
string categoryAttribute_isWorking = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_isWorking ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_isWorking ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_isWorking_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_isWorking_Description", Resources.Culture ) ) );


            Attribute[] attributes_isWorking = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "isWorking", attributes_isWorking );

            attributeList.Clear();

/* CategoryAttribute */
string categoryAttribute_version = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_version ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_version ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_version_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_version_Description", Resources.Culture ) ) );


            Attribute[] attributes_version = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "version", attributes_version );

            attributeList.Clear();

/* CategoryAttribute */
string categoryAttribute_WindowsShown = Resources.ResourceManager.GetString( "PD_NULL_string", Resources.Culture );
if( !String.IsNullOrEmpty( categoryAttribute_WindowsShown ) ) attributeList.Add( new CategoryAttribute ( categoryAttribute_WindowsShown ) );

/* DisplayNameAttribute */
attributeList.Add( new DisplayNameAttribute ( Resources.ResourceManager.GetString( "PD_WindowsShown_Caption", Resources.Culture ) ) );

/* DescriptionAttribute */
attributeList.Add( new DescriptionAttribute ( Resources.ResourceManager.GetString( "PD_WindowsShown_Description", Resources.Culture ) ) );


            Attribute[] attributes_WindowsShown = attributeList.ToArray();
            AttributePropertyManager.AddAttributes( type, "WindowsShown", attributes_WindowsShown );

            // The class-level list is never filled, so AddClassAttributes receives a zero-length
            // array for this type.
            attributeList.Clear(); List<Attribute> attributesClass = new List<Attribute>();
            AttributePropertyManager.AddClassAttributes( type, attributesClass.ToArray() );

        }

			/// <summary>
			/// isOwned is marshaled as a one-byte boolean, and both it and the pointer go straight
			/// to the SettingsGroup base before Init runs.
			/// </summary>
			public DocumentSettings( IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)]
bool isOwned ) : base ( nativeOptionsPointer, isOwned ) 
      {   bool initialized = false;
  // If Init throws, initialized stays false and the finally block disposes the base, with
  // disposing set to true, before the exception leaves the constructor. On success the flag skips
  // that call.
  try{ Init();  initialized = true;}finally{if(!initialized)base.Dispose(true);}
      }
      /// <summary>
      /// Copies the native settings from source into this instance, then rebuilds the managed state
      /// from the new native values. Both instances must still be live, because each pointer fetch
      /// throws if its options are disposed.
      /// </summary>
      public unsafe void Assign( DocumentSettings source )
      {
         // The source is fetched first and read-only (writable false), so a disposed source throws
         // before this instance's options are touched.
         NativeSettings.DOCs* s_Ptr = source.GetCastedOptionsWithException( false );
         // NativeSettings.Assign takes the destination first and the source second; swapping the
         // arguments would copy this instance's values onto the source.
         NativeSettings.Assign(GetCastedOptionsWithException( true ), s_Ptr);
         // Runs only after the native copy, so it works on the values just taken from source.
         ApplyToObjectParams();
         // Context is read before RefillCollections and written back with SetContextToOptions
         // afterwards. The context this instance had before the assignment is therefore what the
         // options carry once the collections are rebuilt.
         var context = Context;
         RefillCollections();
         SetContextToOptions( context );
      }
      
      /// <summary>
      /// Entry point through the SettingsGroup base type; it silently ignores a null source and any
      /// source whose runtime type differs from this instance's own.
      /// </summary>
      public override void AssignBaseOptions( SettingsGroup source )
      {
         if ( source == null ) return;
		 var type = GetType();
         // The comparison is on exact runtime types, so a source such as a Performance passed to a
         // DocumentSettings returns here with no copy and no error. It also means the cast below
         // cannot fail.
         if (source.GetType() != type) return;
         Assign( (DocumentSettings)source );
      }
	}
   
}
