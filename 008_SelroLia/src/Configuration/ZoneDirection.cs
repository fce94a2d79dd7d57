/*
 * Wraps a native ZoneDirection options block as a settings group with two properties, LeftToRight
 * and TopToBottom. The static constructor registers each property with AttributePropertyManager.
 * Each gets an order (1 and 2), an editor named by an assembly-qualified type string, a category
 * when the resource lookup is non-empty, and a localized caption and description. Assign copies
 * native options from another ZoneDirection and then calls ApplyToObjectParams, RefillCollections
 * and SetContextToOptions in that order.
 */
namespace SelroLia.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using SelroLia.Configuration.Attributes;

    public partial class ZoneDirection : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.ZoneDirection* GetCastedOptionsWithException(bool writable = true)
        {
            // Gives the base helper the native ZoneDirection struct type; the writable flag
            // defaults to true.
            return GetCastedOptionsWithException<NativeSettings.ZoneDirection>(writable);
        }

        /// <summary>
        /// The static constructor creates this as an empty set; this file never adds to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        #region Wrapping

        public ZoneDirection(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)

            : base(nativeOptionsPointer, isOwned)

        {
            // Becomes true once Init has returned. If Init throws, the finally block still runs
            // with false and calls base.Dispose(true) before the exception propagates.
            bool allowsUnsubscription = false;

            try
            {
                this.Init();
                allowsUnsubscription = true;
            }
            finally
            {
                if (!allowsUnsubscription)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion // Wrapping

        /// <summary>
        /// Runs one time, before the type is first used. One list is filled, registered under a
        /// property name, and cleared, once for each of the two properties.
        /// </summary>
        static ZoneDirection()
        {
            List<System.Attribute> attributes;
            Type type = typeof(ZoneDirection);
            s_createMap = new SortedSet<string>();
            attributes = new List<System.Attribute>();


            string localizedDisplayName;
            string localizedCategory;
            string localizedDescription;
            System.Attribute[] attributeArray;

            attributes.Add(new CustomUpdatePropertiesAttribute());

            // LeftToRight is given order 1 here, and TopToBottom is given order 2 further down.
            attributes.Add(new CustomOrderPropertyAttribute(1));



            // The editor is referenced by type name and assembly, and the same string fills both
            // EditorAttribute arguments; both properties use the same editor.
            string valueProviderTypeAssemblyName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(valueProviderTypeAssemblyName, valueProviderTypeAssemblyName));

            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            // When the lookup yields null or an empty string, no category is set for this
            // property.
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_LeftToRight_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_LeftToRight_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "LeftToRight", attributeArray);

            // Clearing before TopToBottom keeps LeftToRight's order and caption out of its
            // registration.
            attributes.Clear();
            attributes.Add(new CustomUpdatePropertiesAttribute());
            attributes.Add(new CustomOrderPropertyAttribute(2));

            valueProviderTypeAssemblyName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(valueProviderTypeAssemblyName, valueProviderTypeAssemblyName));

            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_TopToBottom_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_TopToBottom_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "TopToBottom", attributeArray);

            attributes.Clear();
            // With the list just cleared, this registers no class attributes.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());

        }



        #region Implemented methods

        /// <summary>
        /// Присваивает объекту новые настройки объекта указанному source объекту
        /// </summary>
        /// <param name="source">Новые настройки</param>
        public unsafe void Assign(ZoneDirection source)
        {
            // The source is read-only and fetched first, so a disposed or null source throws
            // before this group's native data is overwritten.
            NativeSettings.ZoneDirection* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), sourceOptions);
            this.ApplyToObjectParams();
            
            // This context is taken before RefillCollections and given back afterwards through
            // SetContextToOptions.
            OptionsContext context = this.Context;

            this.RefillCollections();
            this.SetContextToOptions(context);
        }

        /// <summary>
        /// Присваивает объекту новые настройки объекта указанному source объекту
        /// </summary>
        /// <param name="source">Новые настройки</param>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source == null)
                return;

            Type currentType = this.GetType();

            // A null source or one whose exact runtime type differs is ignored without an
            // exception.
            if (source.GetType() != currentType)
                return;

            this.Assign((ZoneDirection)source);
        }


        #endregion // Implemented methods

        public override string ToString()
        {
            // Always yields an empty string; neither direction value is included.
            string str = "";


            return str;

        }
    }
    
}
