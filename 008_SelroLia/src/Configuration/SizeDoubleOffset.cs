/*
 * Wraps a native SizeDoubleOffset options block as a settings group that exposes an X and a Y
 * property. The static constructor registers a category, a localized caption and a description for
 * each axis with AttributePropertyManager; unlike some sibling groups, it sets no order or editor.
 * Assign overwrites this group's native data from a source of the same type, then refreshes object
 * parameters and collections, and puts back the context read before the refill.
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

    public partial class SizeDoubleOffset : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.SizeDoubleOffset* GetCastedOptionsWithException(bool writable = true)
        {
            // Writable defaults to true; Assign passes false only for the source it reads from.
            return GetCastedOptionsWithException<NativeSettings.SizeDoubleOffset>(writable);
        }

        /// <summary>
        /// Left empty here: the static constructor only creates it.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        #region Wrapping

        public SizeDoubleOffset(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)

            : base(nativeOptionsPointer, isOwned)

        {
            // If Init throws, this flag is still false, so the finally block calls
            // base.Dispose(true) and the partly built wrapper is disposed before the exception
            // propagates.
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
        /// Runs once per type, before first use. X and Y are registered separately under the names
        /// "X" and "Y", each from a freshly cleared list.
        /// </summary>
        static SizeDoubleOffset()
        {
            List<System.Attribute> attributes;
            Type type = typeof(SizeDoubleOffset);
            s_createMap = new SortedSet<string>();
            attributes = new List<System.Attribute>();


            string localizedDisplayName;
            string localizedCategory;
            string localizedDescription;
            System.Attribute[] attributeArray;

            attributes.Add(new CustomUpdatePropertiesAttribute());

            // The category comes from a resource lookup by key and current culture, and is
            // attached only when the result is non-empty.
            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_SizeDoubleOffsetX_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_SizeDoubleOffsetX_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));


            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "X", attributeArray);

            // Clearing here keeps X's attributes out of Y's registration.
            attributes.Clear();
            attributes.Add(new CustomUpdatePropertiesAttribute());

            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_SizeDoubleOffsetY_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_SizeDoubleOffsetY_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));


            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "Y", attributeArray);

            attributes.Clear();
            // An empty array is registered as the class attributes, because the list was cleared
            // on the line above.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());

        }



        #region Implemented methods

        /// <summary>
        /// Присваивает объекту новые настройки объекта указанному source объекту
        /// </summary>
        /// <param name="source">Новые настройки</param>
        public unsafe void Assign(SizeDoubleOffset source)
        {
            // The source pointer is fetched before the destination pointer, so a disposed source
            // throws before this group's native data changes.
            NativeSettings.SizeDoubleOffset* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), sourceOptions);
            this.ApplyToObjectParams();
            
            // Captured between ApplyToObjectParams and RefillCollections, then passed back through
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

            // For a null source or a mismatched runtime type, the method returns silently, so a
            // wrong group type leaves these options unchanged.
            if (source.GetType() != currentType)
                return;

            this.Assign((SizeDoubleOffset)source);
        }


        #endregion // Implemented methods
    }
    
}
