/*
 * Builds property-grid metadata for the user settings and copies values between two user groups
 * through their native option blocks. The static constructor runs once and registers four
 * properties under one category, each with an order value, localised caption and description. It
 * then registers an empty class-attribute array. Instances wrap a native options pointer held by
 * the base class, and construction disposes the object if Init throws. Assign copies the native
 * block, re-applies object parameters and rebuilds collections while keeping the current Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using SelroLia.Configuration.Attributes;

using NativeSettings = SelroLia.NativeSettings;

namespace SelroLia.Configuration
{
    public partial class User : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.User* GetCastedOptionsWithException(bool writable = true)
        {
            return GetCastedOptionsWithException<NativeSettings.User>(writable);
        }

        /// <summary>
        /// The static constructor creates this set empty and never adds to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;
        /// <summary>
        /// Every resource lookup below runs once, with the Culture in effect when the type is first
        /// used, so the registered captions stay fixed afterwards.
        /// </summary>
        static User()
        {
            var type = typeof(User);
            var properties = new List<Attribute>();
            s_createMap = new SortedSet<string>();
            // Left empty, so the final AddClassAttributes call registers a zero-length array.
            var classAttributes = new List<Attribute>();
            
            // UserName, CompanyName, License and TechnicalSupportFormPath get orders 1 to 4, all
            // in the PD_User_Item_Caption category. Each block adds the category only when the
            // lookup is not null or empty.
            properties.Add(new CustomOrderPropertyAttribute(1));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_User_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UserName_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UserName_Description", SelroLia.CAD.Strings.Resources.Culture)));
            // The property is identified by a string literal, which the compiler does not check
            // against the class members.
            AttributePropertyManager.AddAttributes(type, "UserName", properties.ToArray());
            // Clearing is safe because ToArray has already handed over a separate copy.
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(2));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_User_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CompanyName_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CompanyName_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "CompanyName", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(3));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_User_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_License_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_License_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "License", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(4));
            {
                // The file-path editor is named by an assembly-qualified string, not by a Type.
                var editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation";
                properties.Add(new EditorAttribute(editor, editor));
            }
            // The arguments are the resource strings for the initial directory, the file filter
            // and the dialog title, in that order.
            properties.Add(new CustomFilePathAttribute(
                SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_InitialDirectory", SelroLia.CAD.Strings.Resources.Culture),
                SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TechnicalSupportFormPath_Filter", SelroLia.CAD.Strings.Resources.Culture),
                SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TechnicalSupportFormPath_Title", SelroLia.CAD.Strings.Resources.Culture)
            ));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_User_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TechnicalSupportFormPath_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TechnicalSupportFormPath_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "TechnicalSupportFormPath", properties.ToArray());
            properties.Clear();
            
            
            // Called once, after all four property registrations, with an empty array.
            AttributePropertyManager.AddClassAttributes(type, classAttributes.ToArray());
        }

        /// <summary>
        /// Конструктор класса параметров пользователя. Производится уничтожение (Dispose) объекта, на который указывает nativeOptionsPointer.
        /// </summary>
        /// <param name="nativeOptionsPointer">Указатель на нативный объект настроек.</param>
        /// <param name="isOwned">Если true – освобождение памяти объекта настроек производится в методе Dispose.</param>
        public User(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // Set to true only after Init returns; otherwise the finally block runs Dispose(true),
            // and because there is no catch the exception still propagates.
            bool isInitSuccess = false;
            try
            {
                Init();
                isInitSuccess = true;
            }
            finally
            {
                if (!isInitSuccess)
                {
                    Dispose(true);
                }
            }
        }

        #region public methods

        /// <summary>
        /// Присвоить значения параметров.
        /// </summary>
        /// <param name="source">Экземпляр, значения параметров которого необходимо присвоить.</param>
        public unsafe void Assign(User source)
        {
            // The source is read first, so a null source throws NullReferenceException and a
            // disposed source throws before the native copy starts.
            var src = source.GetCastedOptionsWithException();
            NativeSettings.Assign(GetCastedOptionsWithException(true), src);
            ApplyToObjectParams();
            // Context is saved before RefillCollections and passed to SetContextToOptions
            // afterwards, so the options keep the context they had before the refill.
            var ctx = Context;
            RefillCollections();
            SetContextToOptions(ctx);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var x = GetType();
                // Only an exact runtime-type match calls Assign; a null source or another settings
                // group is ignored without an error.
                if (source.GetType() == x)
                {
                    Assign((User)source);
                }
            }
        }
        #endregion public methods
    }
}
