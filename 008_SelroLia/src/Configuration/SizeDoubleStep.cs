/*
 * Wraps a native SizeDoubleStep options block as a settings group with an X and a Y property. A
 * static constructor registers the category, localized caption and description of each property
 * with AttributePropertyManager under this type. Instances wrap a native pointer handed to the
 * base constructor. Assign copies another SizeDoubleStep's native options into this one, then runs
 * ApplyToObjectParams, RefillCollections and SetContextToOptions, in that order.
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

    public partial class SizeDoubleStep : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.SizeDoubleStep* GetCastedOptionsWithException(bool writable = true)
        {
            // Returns the pointer typed as the native SizeDoubleStep struct; passing false asks
            // for read-only access, as Assign does for its source.
            return GetCastedOptionsWithException<NativeSettings.SizeDoubleStep>(writable);
        }

        /// <summary>
        /// Initialised as an empty sorted set in the static constructor and not filled in this
        /// file.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        #region Wrapping

        public SizeDoubleStep(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)

            : base(nativeOptionsPointer, isOwned)

        {
            // Set to true only after Init completes, so a throwing Init leads the finally block to
            // dispose the base part instead of leaving a half-built object.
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
        /// Runs once, on first use of the type. The same list object is reused for both properties
        /// and is cleared between registrations.
        /// </summary>
        static SizeDoubleStep()
        {
            List<System.Attribute> attributes;
            Type type = typeof(SizeDoubleStep);
            s_createMap = new SortedSet<string>();
            attributes = new List<System.Attribute>();


            string localizedDisplayName;
            string localizedCategory;
            string localizedDescription;
            System.Attribute[] attributeArray;

            attributes.Add(new CustomUpdatePropertiesAttribute());

            // A null or empty lookup result means no CategoryAttribute is added for X; the same
            // check repeats for Y.
            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_SizeDoubleStepX_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_SizeDoubleStepX_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "X", attributeArray);

            // Without this clear, Y would also carry X's caption and description.
            attributes.Clear();
            attributes.Add(new CustomUpdatePropertiesAttribute());

            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_SizeDoubleStepY_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_SizeDoubleStepY_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "Y", attributeArray);

            attributes.Clear();
            // The class-level call always receives zero attributes, since the list is empty at
            // this point.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());

        }



        #region Implemented methods

        /// <summary>
        /// Присваивает объекту новые настройки объекта указанному source объекту
        /// </summary>
        /// <param name="source">Новые настройки</param>
        public unsafe void Assign(SizeDoubleStep source)
        {
            // Read-only access to the source; a null source throws NullReferenceException here,
            // before any native copy.
            NativeSettings.SizeDoubleStep* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), sourceOptions);
            this.ApplyToObjectParams();
            
            // ApplyToObjectParams has already run when the context is read, and it is restored
            // after RefillCollections.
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

            // Compares exact runtime types, so both null and mismatched sources return without
            // doing anything.
            if (source.GetType() != currentType)
                return;

            this.Assign((SizeDoubleStep)source);
        }


        #endregion // Implemented methods
    }
    
}
