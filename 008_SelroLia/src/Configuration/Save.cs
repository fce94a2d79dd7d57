/*
 * Wraps a native Save settings block, registers the property-grid metadata for its three settings
 * once per type, and copies one instance's native values into another. The static constructor
 * fills one shared attribute list per property with editor, range, dependency, order, category,
 * caption and description as needed, and hands each set to AttributePropertyManager by name.
 * Construction runs Init and disposes the object if Init throws. Assign copies the native struct,
 * re-applies flags and rebuilds collections while restoring Context, and AssignBaseOptions
 * forwards only groups of the same type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    public partial class Save : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Save* GetCastedOptionsWithException(bool writable = true)
        {
            // Gives typed access to the native Save struct through the base helper; the writable
            // flag is passed straight through, and Assign uses false for its source.
            return GetCastedOptionsWithException<NativeSettings.Save>(writable);
        }

        internal static SortedSet<string> s_createMap;

        static Save()
        {
            // Created empty here, before the first instance is built or any static member is used.
            s_createMap = new SortedSet<string>();
            List<Attribute> attributes = new List<Attribute>();

            {
                string editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editor, editor));
                // CreateBackup gets order value 2 and an enum combo box editor, which is named by
                // its assembly-qualified type name.
                attributes.Add(new CustomOrderPropertyAttribute(2));

                string property0 = Resources.ResourceManager.GetString("PD_Save_Item_Caption", Resources.Culture);
                if (!String.IsNullOrEmpty(property0))
                    attributes.Add(new CategoryAttribute(property0));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_CreateBackup_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_CreateBackup_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Save), "CreateBackup", attr);

                attributes.Clear();
            }

            {
                // AutoSave is hidden from the property grid by Browsable(false), yet it still gets
                // a category, caption and description; AutoSaveTime refers to it by name below.
                attributes.Add(new BrowsableAttribute(false));
                string property1 = Resources.ResourceManager.GetString("PD_Save_Item_Caption", Resources.Culture);
                if (!String.IsNullOrEmpty(property1))
                    attributes.Add(new CategoryAttribute(property1));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AutoSave_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AutoSave_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Save), "AutoSave", attr);

                attributes.Clear();
            }

            {
                string editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckIntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editor, editor));
                // The integer range attribute takes the arguments 1, 120 and 1 and is used
                // together with the range editor named above.
                attributes.Add(new CustomIntRangeAttribute(1, 120, 1));
                // The dependency names AutoSave as a string, so renaming that property would break
                // the link without a compile error.
                attributes.Add(new CustomDisabledByAttribute("AutoSave"));
                attributes.Add(new CustomOrderPropertyAttribute(1));

                string property0 = Resources.ResourceManager.GetString("PD_Save_Item_Caption", Resources.Culture);
                if (!String.IsNullOrEmpty(property0))
                    attributes.Add(new CategoryAttribute(property0));

                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AutoSaveTime_Caption", Resources.Culture)));

                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AutoSaveTime_Description", Resources.Culture)));

                var attr = attributes.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Save), "AutoSaveTime", attr);

                attributes.Clear();
            }

            AttributePropertyManager.AddClassAttributes(typeof(Save), attributes.ToArray()); 
        }

        public Save(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            var success = false;
            try
            {
                Init();
                success = true;
            }
            finally
            {
                // If Init throws, the object disposes itself before the exception leaves the
                // constructor, so cleanup runs even though the caller never receives the instance.
                if (!success) Dispose(true);
            }
        }

        public unsafe void Assign(Save source)
        {
            var pSource = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), pSource);
            ApplyToObjectParams(); //Apply to object'а parameters from flags

          

            // Let's refill the collections after the structure was changed
            var context = this.Context;
            // The Context captured before RefillCollections is applied again afterwards through
            // SetContextToOptions.
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var sourceType = source.GetType();
                var type = GetType();

                // Only the exact same runtime type is copied; null and all other groups are
                // ignored silently.
                if (sourceType == type)
                    Assign((Save)source);
            }
        }
    }      
}
