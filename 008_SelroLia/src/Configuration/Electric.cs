/*
 * Wraps a native Electric settings block for a property-grid UI and lets one instance copy
 * another. The static constructor runs once per type and registers metadata for five settings by
 * property name: editor, order, category, caption and description, with the text taken from
 * localized resources. Each instance takes a native pointer and an ownership flag, runs Init, and
 * disposes itself if Init throws. Assign copies the native struct from a source, re-applies flags
 * to object parameters and rebuilds the collections while keeping the current Context.
 * AssignBaseOptions passes a generic SettingsGroup to Assign only when its runtime type matches
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    public partial class Electric : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Electric* GetCastedOptionsWithException(bool writable = true)
        {
            // Forwards to the generic base helper with the native Electric struct type; Assign
            // calls it with false on the source and true on the target.
            return GetCastedOptionsWithException<NativeSettings.Electric>(writable);
        }

        /// <summary>
        /// Created empty by the static constructor, so it exists before any instance is built.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        static Electric()
        {
            s_createMap = new SortedSet<string>();
            // One list is reused for every property: each block fills it, copies it with ToArray
            // and then clears it, so no attribute carries over into the next property's set.
            List<Attribute> attributes = new List<Attribute>();
            List<Attribute> structures = new List<Attribute>();

            {
                // The editor is named by an assembly-qualified type name string rather than a type
                // reference, and the same string is passed as both the editor and the base type.
                string editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editor, editor));
                attributes.Add(new CustomOrderPropertyAttribute(1));

                // The category is added only when the resource lookup returns a non-empty string,
                // so a missing resource leaves the property without a category instead of under an
                // empty heading. The first three properties share this category and get order
                // values 1, 2 and 3.
                string property1 = Resources.ResourceManager.GetString("PD_SharedStructureTypes", Resources.Culture);
                if (!String.IsNullOrEmpty(property1))
                    attributes.Add(new CategoryAttribute(property1));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_TypesSynchronizationMode_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_TypesSynchronizationMode_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                // Registration is keyed by the property name string, which has to match the
                // property on this class exactly, because nothing here checks it at compile time.
                AttributePropertyManager.AddAttributes(typeof(Electric), "TypesSynchronizationMode", attr);

                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(2));

                string property1 = Resources.ResourceManager.GetString("PD_SharedStructureTypes", Resources.Culture);
                if (!String.IsNullOrEmpty(property1))
                    attributes.Add(new CategoryAttribute(property1));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_IsSynchronizationSilent_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_IsSynchronizationSilent_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Electric), "IsSynchronizationSilent", attr);

                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(3));
                string editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editor, editor));
                // The file path attribute gets three resource strings, passed in the order initial
                // directory, filter and title.
                attributes.Add(new CustomFilePathAttribute(Resources.ResourceManager.GetString("PD_InitialDirectory", Resources.Culture),
                    Resources.ResourceManager.GetString("PD_StructureElements_Filter", Resources.Culture),
                    Resources.ResourceManager.GetString("PD_StructureElements_Title", Resources.Culture)));

                string property1 = Resources.ResourceManager.GetString("PD_SharedStructureTypes", Resources.Culture);
                if (!String.IsNullOrEmpty(property1))
                    attributes.Add(new CategoryAttribute(property1));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_TypesSynchronizationPath_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_TypesSynchronizationPath_Description", Resources.Culture)));
                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Electric), "TypesSynchronizationPath", attr);

                attributes.Clear();
            }

            {
                // The last two properties use the common category and get no order attribute.
                string property0 = Resources.ResourceManager.GetString("PD_Common_Category", Resources.Culture);
                if (!String.IsNullOrEmpty(property0))
                    attributes.Add(new CategoryAttribute(property0));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AskOnCommandCompletion_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AskOnCommandCompletion_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Electric), "AskOnCommandCompletion", attr);

                attributes.Clear();
            }

            {
                string property01 = Resources.ResourceManager.GetString("PD_Common_Category", Resources.Culture);
                if (!String.IsNullOrEmpty(property01))
                    attributes.Add(new CategoryAttribute(property01));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_InsertProductsOnlyDOCs_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_InsertProductsOnlyDOCs_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Electric), "InsertProductsOnlyDOCs", attr);

                attributes.Clear();
            }

            AttributePropertyManager.AddClassAttributes(typeof(Electric), structures.ToArray()); 
        }

        public Electric(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // The flag avoids a catch-and-rethrow. If Init throws, the finally block disposes the
            // half-built object and the exception still propagates to the caller.
            var success = false;
            try
            {
                Init();
                success = true;
            }
            finally
            {
                if (!success) Dispose(true);
            }
        }

        public unsafe void Assign(Electric source)
        {
            // The source is fetched read-only and the target writable; either call throws if that
            // group's options are already disposed.
            var pSource = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), pSource);
            ApplyToObjectParams(); //Apply to object'а parameters from flags

          

            // Let's refill the collections after the structure was changed
            var context = this.Context;
            // Context is read before RefillCollections runs and passed to SetContextToOptions
            // afterwards, so the context the group had before the copy is applied again to the
            // rebuilt collections.
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var sourceType = source.GetType();
                var type = GetType();

                // Only an exact runtime type match is copied. A null source or any other group
                // type, including a subclass, is ignored without error; for example, passing a
                // Save group does nothing.
                if (sourceType == type)
                    Assign((Electric)source);
            }
        }
    }      
}
