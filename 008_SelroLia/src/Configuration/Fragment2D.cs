/*
 * Attaches localized property-grid metadata to twelve fragment settings and copies option values
 * between instances of this settings group. The static constructor runs once for the type. It
 * reuses one attribute list to build a block of attributes per property: optional editor, order,
 * range or collection markers, then a category, display name and description read from the
 * resources. Each block is registered under the property's name string. The instance constructor
 * wraps a native options pointer. Assign copies the native data from another instance and then
 * resynchronises the managed side.
 */
namespace SelroLia.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Resources;
    using SelroLia.Configuration.Attributes;
    using SelroLia;

    /// <summary>
    /// <para>RU: Параметры работы с фрагментами в 2D-модели</para>
    /// <para>EN: Preferences for working with fragments in 2D-model</para>
    /// </summary>
    public partial class Fragment2D : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Fragment2D* GetCastedOptionsWithException(bool writable = true)
        {
            // Passes the writable flag straight to the generic base helper, typed to the native
            // Fragment2D layout. Assign asks for read access (false) on its source and write
            // access (true) on its target.
            return GetCastedOptionsWithException<NativeSettings.Fragment2D>(writable);
        }

        /// <summary>
        /// Created empty by the static constructor and shared by every instance. Nothing in this
        /// class adds entries to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;
        #region InitializeInfo
            /// <summary>
            /// Runs once, before the type is first used. Each block adds attributes to the shared
            /// list, copies them to an array, and registers that array under one property name. It
            /// then clears the list, so the attributes added before a registration call all belong
            /// to that call's property.
            /// </summary>
            static Fragment2D()
            {
                List<System.Attribute> attributes;
                string editorName;

                // Every registration is keyed by this type plus a property-name string. Renaming a
                // property therefore means changing its string in the matching AddAttributes call.
                System.Type type = typeof(Fragment2D);
                s_createMap = new SortedSet<string>();
                attributes = new List<System.Attribute>();
                ResourceManager resMgr;
                System.Attribute[] attributesArray;
                List<System.Attribute> customClassAttributes = new List<System.Attribute>();

                // Properties.
                attributes.Add(new BrowsableAttribute(false));
                string category;

                // The same static ResourceManager is fetched again before every lookup.
                // Resources.Culture is passed through, and per ResourceManager's contract a null
                // culture means the current UI culture.
                resMgr = CAD.Strings.Resources.ResourceManager;
                category = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                // When the caption lookup returns null or empty, no CategoryAttribute is added at
                // all. Display name and description are added whatever their lookup returns.
                if (!String.IsNullOrEmpty(category))
                    attributes.Add(new CategoryAttribute(category));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_PutFragmentToPriority_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_PutFragmentToPriority_Description", CAD.Strings.Resources.Culture)));
                // ToArray makes a separate array, so clearing the list two lines later does not
                // empty what was just registered.
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "PutFragmentToPriority", attributesArray);
                attributes.Clear();

                // The editor is named by an assembly-qualified string rather than a type
                // reference. It is resolved by name at runtime, so a typo here only shows up when
                // the editor is looked up. The same string is passed as both the editor type and
                // its base type.
                editorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckIntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorName, editorName));
                // The three numbers are passed as given to the range attribute of
                // FragmentInsertPriority.
                attributes.Add(new CustomIntRangeAttribute(-126, 127, 1));
                // Links FragmentInsertPriority to the hidden PutFragmentToPriority by its name
                // string. The string must match that property's registration key exactly.
                attributes.Add(new CustomDisabledByAttribute("PutFragmentToPriority"));
                // Order values across the blocks run 1 to 11 but are not assigned in code order.
                // Worked list: FragmentInsertPriority 1, DisableEditInPlace 2, EnableDraggers 3,
                // AreModelEditorControlsBlocked 4, UseStatus 5, FixingVector 6,
                // InsertFragmentToLayer 7, CreateReferenceDimensions 8, Explode2DFragment 9,
                // GroupOnExplode 10, NeverIncludeInPS 11.
                attributes.Add(new CustomOrderPropertyAttribute(1));

                string category1;

                resMgr = CAD.Strings.Resources.ResourceManager;
                // Every block looks up the same caption key, so all twelve properties share one
                // category when that caption is non-empty.
                category1 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category1))
                    attributes.Add(new CategoryAttribute(category1));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_FragmentInsertPriority_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_FragmentInsertPriority_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "FragmentInsertPriority", attributesArray);
                attributes.Clear();

                // Start of the DisableEditInPlace block. It carries only an order value plus the
                // localized texts, with no custom editor.
                attributes.Add(new CustomOrderPropertyAttribute(2));

                string category2;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category2 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category2))
                    attributes.Add(new CategoryAttribute(category2));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_DisableEditInPlace_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_DisableEditInPlace_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "DisableEditInPlace", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(3));

                string category3;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category3 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category3))
                    attributes.Add(new CategoryAttribute(category3));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_EnableDraggers_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_EnableDraggers_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "EnableDraggers", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(4));

                string category4;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category4 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category4))
                    attributes.Add(new CategoryAttribute(category4));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_AreModelEditorControlsBlocked_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_AreModelEditorControlsBlocked_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "AreModelEditorControlsBlocked", attributesArray);
                attributes.Clear();

                // The UseStatus, CreateReferenceDimensions and Explode2DFragment blocks each get
                // the enum combo-box editor by name in addition to their order value.
                attributes.Add(new CustomOrderPropertyAttribute(5));

                editorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorName, editorName));

                string category5;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category5 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category5))
                    attributes.Add(new CategoryAttribute(category5));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_UseStatus_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_UseStatus_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "UseStatus", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(8));

                editorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorName, editorName));

                string category6;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category6 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category6))
                    attributes.Add(new CategoryAttribute(category6));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_CreateReferenceDimensions_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_CreateReferenceDimensions_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "CreateReferenceDimensions", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(9));

                editorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorName, editorName));

                string category7;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category7 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category7))
                    attributes.Add(new CategoryAttribute(category7));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_Explode2DFragment_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_Explode2DFragment_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "Explode2DFragment", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(10));

                string category8;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category8 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category8))
                    attributes.Add(new CategoryAttribute(category8));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_GroupOnExplode_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_GroupOnExplode_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "GroupOnExplode", attributesArray);
                attributes.Clear();

                // FixingVector's list of choices comes through a delegate rather than a fixed set.
                // The attribute stores the GetFixingVectors method group as its collection getter,
                // so the values are fetched when the getter is called, not here.
                CustomCollectionAttribute fixingVectorAttr = new CustomCollectionAttribute();
                fixingVectorAttr.CollectionDocGetter = ManagedFuncImpl.GetFixingVectors;
                attributes.Add(fixingVectorAttr);

                // FixingVector uses the plain combo-box editor, unlike the enum combo-box used by
                // the earlier blocks.
                editorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorName, editorName));

                // FixingVector is registered after GroupOnExplode but carries order 6, placing it
                // between UseStatus and InsertFragmentToLayer.
                attributes.Add(new CustomOrderPropertyAttribute(6));

                string category9;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category9 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category9))
                    attributes.Add(new CategoryAttribute(category9));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_FixingVector_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_FixingVector_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "FixingVector", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(7));

                string category10;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category10 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category10))
                    attributes.Add(new CategoryAttribute(category10));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_InsertFragmentToLayer_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_InsertFragmentToLayer_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "InsertFragmentToLayer", attributesArray);
                attributes.Clear();

                attributes.Add(new CustomOrderPropertyAttribute(11));

                string category11;

                resMgr = CAD.Strings.Resources.ResourceManager;
                category11 = resMgr.GetString("PD_Fragment2D_Item_Caption", CAD.Strings.Resources.Culture);
                if (!String.IsNullOrEmpty(category11))
                    attributes.Add(new CategoryAttribute(category11));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DisplayNameAttribute(resMgr.GetString("PD_NeverIncludeInPS_Caption", CAD.Strings.Resources.Culture)));
                resMgr = CAD.Strings.Resources.ResourceManager;
                attributes.Add(new DescriptionAttribute(resMgr.GetString("PD_NeverIncludeInPS_Description", CAD.Strings.Resources.Culture)));
                attributesArray = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "NeverIncludeInPS", attributesArray);
                attributes.Clear();
                // Class-level attributes are registered after all property entries, from their own
                // list that this constructor never adds to.
                AttributePropertyManager.AddClassAttributes(type, customClassAttributes.ToArray());
            }
        #endregion

        /// <summary>
        /// Copies only when the source's runtime type equals this instance's runtime type exactly.
        /// A null source, another group type, or a derived type makes this a silent no-op rather
        /// than an error.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            // GetType() comparison instead of an is-check is what makes the match exact.
            if (source != null && source.GetType() == GetType())
                Assign((Fragment2D)source);
        }

        #region Constructor
            /// <summary>
            /// The base constructor takes the native pointer and the isOwned flag, which is
            /// marshalled as a one-byte boolean.
            /// </summary>
            public Fragment2D(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
            {
                // The success flag lets the finally block tell a normal exit from an exception
                // thrown by Init.
                bool success = false;
                try
                {
                    // If Init throws, the flag stays false. The finally block then disposes the
                    // base before the exception propagates, so the half-built object does not keep
                    // the native options it was handed.
                    Init();
                    success = true;
                }
                finally
                {
                    // No catch block exists, so the original exception still reaches the caller
                    // after the cleanup.
                    if (!success)
                        base.Dispose(true);
                }
            }
        #endregion
            
        #region Methods
            /// <summary>
            /// The source must be non-null, since its accessor is called directly. Both the source
            /// and this instance must still have live native options, because each accessor throws
            /// once they are disposed.
            /// </summary>
            public void Assign(Fragment2D source)
            {
                unsafe
                {
                    // The source is opened without write access; only this instance's options are
                    // requested writable on the next line.
                    NativeSettings.Fragment2D* sourcePtr = source.GetCastedOptionsWithException(false);

                    // The native data is copied first. The managed steps that follow read from it,
                    // so running them before the copy would refresh from the old values.
                    NativeSettings.Assign(this.GetCastedOptionsWithException(true), sourcePtr);
                    // Pushes the freshly copied native values into this object's managed
                    // parameters.
                    ApplyToObjectParams();
                    // The current context is captured before the collections are refilled and
                    // reapplied afterwards. This instance therefore ends with the context it had
                    // before the copy, not one taken from the source.
                    OptionsContext curContext = this.Context;
                    RefillCollections();
                    SetContextToOptions(curContext);
                }
            }
        #endregion
    }
}
