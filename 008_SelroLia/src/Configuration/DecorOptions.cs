/*
 * Wraps a native decor-options block as a settings group. The static constructor registers
 * property-grid metadata for MeasureArrowScale and a category order for the class. The instance
 * constructor runs Init and disposes the object if Init throws. Assign copies the native settings
 * from another instance and then rebuilds the managed state. AssignBaseOptions forwards a general
 * SettingsGroup to Assign only when its runtime type matches exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;
using SelroLia.Model;
using NativeSettings = SelroLia.NativeSettings;

namespace SelroLia.Configuration
{
    public partial class DecorOptions : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.DecorOptions* GetCastedOptionsWithException(bool writable = true)
        {
            return GetCastedOptionsWithException<NativeSettings.DecorOptions>(writable);
        }

        static DecorOptions()
        {
            Type thisType = typeof( DecorOptions );
            s_createMap = new SortedSet<string>();

            var overrides = new List<Attribute>();
            var categoryOverrides = new List<Attribute>();

            categoryOverrides.Add( new CustomCategoryOrderAttribute( SelroLia.CAD.Strings.Resources.PD_Measure_Category, 1 ) );

            overrides.Add( new CustomOrderPropertyAttribute( 1 ) );

            string editorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            overrides.Add( new EditorAttribute( editorTypeName, editorTypeName ) );
            overrides.Add( new CustomIntRangeAttribute( 0, int.MaxValue, 5 ) );

            string categoryName = SelroLia.CAD.Strings.Resources.PD_Measure_Category;
            // The category attribute is added only when the resource string is non-empty, so an
            // empty resource leaves the property without a category.
            if( !String.IsNullOrEmpty( categoryName ) )
                overrides.Add( new CategoryAttribute( categoryName ) );

            overrides.Add( new DisplayNameAttribute( SelroLia.CAD.Strings.Resources.PD_MeasureArrowScale_Caption ) );
            overrides.Add( new DescriptionAttribute( SelroLia.CAD.Strings.Resources.PD_MeasureArrowScale_Description ) );

            // Every attribute collected so far is attached to MeasureArrowScale, and Clear empties
            // the list for reuse.
            AttributePropertyManager.AddAttributes( thisType, "MeasureArrowScale", overrides.ToArray() );
            overrides.Clear();

            AttributePropertyManager.AddClassAttributes( thisType, categoryOverrides.ToArray() );
        }
        internal static SortedSet<string> s_createMap;
        //********************************************************************
        public DecorOptions( IntPtr nativeOptionsPointer, [MarshalAs( UnmanagedType.U1 )] bool isOwned )
            : base( nativeOptionsPointer, isOwned )
        {
            // If Init throws, successInit stays false and the finally block calls Dispose(true),
            // so the half-built object releases its native pointer while the exception still
            // propagates.
            bool successInit = false;
            try
            {
                Init();
                successInit = true;
            }
            finally
            {
                if( !successInit )
                    Dispose( true );
            }
        }
            //****************************************************************************
            public unsafe void Assign(DecorOptions source)
            {
                // The source is requested read-only and the destination writable, and either call
                // throws if its options are already disposed.
                NativeSettings.DecorOptions* objectSource = source.GetCastedOptionsWithException( false );
                NativeSettings.DecorOptions* objectDist = GetCastedOptionsWithException( true );
                NativeSettings.Assign( objectDist, objectSource );

                ApplyToObjectParams();

                // The current context is saved before RefillCollections and restored afterwards,
                // so it survives the rebuild.
                OptionsContext contextCurrent = Context;
                RefillCollections();
                SetContextToOptions( contextCurrent );
            }
            //****************************************************************************
            public override void AssignBaseOptions( SettingsGroup source )
        {
            if( source != null )
            {
                Type thisType = GetType();
                // The type must match exactly, so a null source, a subclass or a different group
                // is ignored without an error.
                if( source.GetType() == thisType )
                {
                    Assign( (DecorOptions)source );
                }
            }
        }
    }
}
