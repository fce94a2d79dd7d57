/*
 * Wraps a native SizeInt options block as a settings group with integer X and Y properties. Its
 * static constructor gives each property a display editor named by an assembly-qualified type
 * string and a CustomIntRangeAttribute with 0, Int32.MaxValue and 1 as arguments, along with a
 * category, caption and description. These are registered with AttributePropertyManager by
 * property name. Assign copies native options from another SizeInt, then refreshes parameters and
 * collections and hands back the context read beforehand.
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

    public partial class SizeInt : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.SizeInt* GetCastedOptionsWithException(bool writable = true)
        {
            // Typed wrapper over the generic base helper; writable is true unless the caller
            // passes false.
            return GetCastedOptionsWithException<NativeSettings.SizeInt>(writable);
        }

        /// <summary>
        /// Only created, empty, by the static constructor; no entries are added in this file.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        #region Wrapping

        public SizeInt(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)

            : base(nativeOptionsPointer, isOwned)

        {
            // False until Init returns; if Init throws, the finally block disposes through the
            // base class so the failed instance is released before the exception escapes.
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
        /// Executes once per type. For each of X and Y, attributes are gathered in a list, copied
        /// to an array, registered, and the list is cleared.
        /// </summary>
        static SizeInt()
        {
            List<System.Attribute> attributes;
            Type type = typeof(SizeInt);
            s_createMap = new SortedSet<string>();
            attributes = new List<System.Attribute>();


            string localizedDisplayName;
            string localizedCategory;
            string localizedDescription;
            System.Attribute[] attributeArray;

            attributes.Add(new CustomUpdatePropertiesAttribute());

            // The editor is named by a type string with its assembly name rather than by a Type,
            // so this code needs no compile-time reference to that assembly; the same string is
            // passed for both EditorAttribute arguments.
            string valueProviderTypeAssemblyName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(valueProviderTypeAssemblyName, valueProviderTypeAssemblyName));



            // The first two arguments are 0 and Int32.MaxValue, so the bounds cover every
            // non-negative int value; 1 is the third argument.
            attributes.Add(new CustomIntRangeAttribute(0, System.Int32.MaxValue, 1));

            // CategoryAttribute is attached only if this lookup gives a non-empty string.
            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_SizeIntX_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_SizeIntX_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "X", attributeArray);

            // Y starts again from an empty list and repeats the same editor and range setup as X.
            attributes.Clear();
            attributes.Add(new CustomUpdatePropertiesAttribute());

            valueProviderTypeAssemblyName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(valueProviderTypeAssemblyName, valueProviderTypeAssemblyName));



            attributes.Add(new CustomIntRangeAttribute(0, System.Int32.MaxValue, 1));

            localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NULL_string", SelroLia.CAD.Strings.Resources.Culture);
            if (!string.IsNullOrEmpty(localizedCategory))
            {
                attributes.Add(new System.ComponentModel.CategoryAttribute(localizedCategory));
            }



            localizedDisplayName = SelroLia.CAD.Strings.Resources.PD_SizeIntY_Caption;
            attributes.Add(new DisplayNameAttribute(localizedDisplayName));

            localizedDescription = SelroLia.CAD.Strings.Resources.PD_SizeIntY_Description;
            attributes.Add(new DescriptionAttribute(localizedDescription));

            attributeArray = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "Y", attributeArray);

            attributes.Clear();
            // Receives an empty array because the list was cleared just before.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());

        }



        #region Implemented methods

        /// <summary>
        /// Присваивает объекту новые настройки объекта указанному source объекту
        /// </summary>
        /// <param name="source">Новые настройки</param>
        public unsafe void Assign(SizeInt source)
        {
            // Fetching the source first means a disposed or null source fails before the
            // destination options are touched.
            NativeSettings.SizeInt* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), sourceOptions);
            this.ApplyToObjectParams();
            
            // Read before RefillCollections and restored through SetContextToOptions once it
            // finishes.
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

            // Only a source whose runtime type is exactly this type is copied; null and other
            // types return without effect.
            if (source.GetType() != currentType)
                return;

            this.Assign((SizeInt)source);
        }


        #endregion // Implemented methods
    }
    
}
