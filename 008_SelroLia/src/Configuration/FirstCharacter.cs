/*
 * Wraps a native FirstCharacter options block as a settings group with two editable properties,
 * HChar and VChar. The static constructor runs once and registers display metadata for each
 * property with AttributePropertyManager, keyed by this type and the property name. Assign copies
 * native data from another group first, then calls ApplyToObjectParams, RefillCollections and
 * SetContextToOptions in that order.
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

    public partial class FirstCharacter : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.FirstCharacter* GetCastedOptionsWithException(bool writable = true)
        {
            // Passes the native struct type to the generic base helper so the pointer comes back
            // typed for this group; read-only callers pass false.
            return GetCastedOptionsWithException<NativeSettings.FirstCharacter>(writable);
        }

        /// <summary>
        /// Created empty by the static constructor; nothing in this file adds entries to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        #region Wrapping

        public FirstCharacter(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)

            : base(nativeOptionsPointer, isOwned)

        {
            // Stays false until Init returns, so if Init throws, the finally block disposes the
            // object through the base class before the exception leaves the constructor.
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
        /// Each property's attribute list is built, turned into an array and registered, then
        /// cleared so the next property starts from an empty list.
        /// </summary>
        static FirstCharacter()
        {
            List<System.Attribute> attributes;
            Type type = typeof(FirstCharacter);
            s_createMap = new SortedSet<string>();
            attributes = new List<System.Attribute>();


            string localizedDisplayName;
            string localizedCategory;
            string localizedDescription;
            System.Attribute[] attributeArray;

            attributes.Add(new CustomUpdatePropertiesAttribute());

            // HChar gets order 1 and VChar gets order 2, which fixes their relative position
            // wherever that order is read.
            attributes.Add(new CustomOrderPropertyAttribute(1));



            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            // A category is added only when the lookup returns a non-empty string; a null or empty
            // result leaves the property without one.
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_HChar_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_HChar_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "HChar", attributeArray);

            attributes.Clear();
            attributes.Add(new CustomUpdatePropertiesAttribute());
            attributes.Add(new CustomOrderPropertyAttribute(2));

            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_VChar_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_VChar_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "VChar", attributeArray);

            attributes.Clear();
            // The list was just cleared, so the class-level registration always receives an empty
            // array.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());

        }



        #region Implemented methods

        /// <summary>
        /// Присваивает объекту новые настройки объекта указанному source объекту
        /// </summary>
        /// <param name="source">Новые настройки</param>
        public unsafe void Assign(FirstCharacter source)
        {
            // The source is read with writable false, and before this object's options, so a
            // disposed source throws before anything here is written; a null source throws
            // NullReferenceException on this call.
            NativeSettings.FirstCharacter* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), sourceOptions);
            this.ApplyToObjectParams();
            
            // The context read here, before RefillCollections runs, is the one passed to
            // SetContextToOptions afterwards.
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

            // Exact runtime types must match, so a subclass or any other SettingsGroup type
            // returns without copying and without an error.
            if (source.GetType() != currentType)
                return;

            this.Assign((FirstCharacter)source);
        }


        #endregion // Implemented methods

        public override string ToString()
        {
            // Every instance returns an empty string; no option values are included.
            string str = "";


            return str;

        }
    }
    
}
