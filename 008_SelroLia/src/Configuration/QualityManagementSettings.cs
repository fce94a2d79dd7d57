/*
 * Registers property-grid metadata for the quality-management settings and copies values between
 * two such groups through their native option blocks. The static constructor runs once and, for
 * each of three properties, reads localised strings and registers one attribute array with
 * AttributePropertyManager. It then registers an empty class-attribute array. Instances wrap a
 * native options pointer held by the base class and dispose themselves if Init throws. Assign
 * copies the native block first and then refreshes the managed side while keeping Context.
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
    public partial class QualityManagement : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.QualityManagement* GetCastedOptionsWithException(bool writable = true)
        {
            return GetCastedOptionsWithException<NativeSettings.QualityManagement>(writable);
        }

        /// <summary>
        /// Created empty by the static constructor, which adds nothing to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;
        /// <summary>
        /// Resource strings are looked up once, with the Culture current when the type is first
        /// used.
        /// </summary>
        static QualityManagement()
        {
            var type = typeof(QualityManagement);
            var properties = new List<Attribute>();
            s_createMap = new SortedSet<string>();
            // Stays empty, so AddClassAttributes at the end receives a zero-length array; there is
            // no category ordering here because all three properties share one category.
            var classAttributes = new List<Attribute>();
            
            // ScriptsFolder, DefaultScript and LoadDefaultScriptOnStart take orders 1, 2 and 3
            // under the same PD_QualityManagement_Item_Caption category; a category is added only
            // when its lookup is not null or empty.
            properties.Add(new CustomOrderPropertyAttribute(1));
            {
                // The editor is given by an assembly-qualified type-name string, used as both the
                // editor type and its base type.
                var editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation";
                properties.Add(new EditorAttribute(editor, editor));
            }
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_QualityManagement_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScriptsFolder_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScriptsFolder_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "ScriptsFolder", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(2));
            {
                var editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation";
                properties.Add(new EditorAttribute(editor, editor));
            }
            // The arguments are the resource strings for the initial directory, the file filter
            // and the dialog title, in that order.
            properties.Add(new CustomFilePathAttribute(
                SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_InitialDirectory", SelroLia.CAD.Strings.Resources.Culture),
                SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_QualityManagementDefaultScript_Filter", SelroLia.CAD.Strings.Resources.Culture),
                SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_QualityManagementDefaultScript_Title", SelroLia.CAD.Strings.Resources.Culture)
            ));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_QualityManagement_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DefaultScript_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DefaultScript_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "DefaultScript", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(3));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_QualityManagement_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_LoadDefaultScriptOnStart_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_LoadDefaultScriptOnStart_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "LoadDefaultScriptOnStart", properties.ToArray());
            properties.Clear();
            
            
            // Runs after every property block; the array passed here is empty.
            AttributePropertyManager.AddClassAttributes(type, classAttributes.ToArray());
        }

        /// <summary>
        /// Конструктор класса параметров управления качеством. Производится уничтожение (Dispose) объекта, на который указывает nativeOptionsPointer.
        /// </summary>
        /// <param name="nativeOptionsPointer">Указатель на нативный объект настроек.</param>
        /// <param name="isOwned">Если true – освобождение памяти объекта настроек производится в методе Dispose.</param>
        public QualityManagement(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // Set to true only once Init returns, so the finally block disposes the object
            // whenever Init throws; the exception then still reaches the caller.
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
        public unsafe void Assign(QualityManagement source)
        {
            // A null source throws NullReferenceException here, and a disposed source throws
            // before this instance's block is touched.
            var src = source.GetCastedOptionsWithException();
            NativeSettings.Assign(GetCastedOptionsWithException(true), src);
            ApplyToObjectParams();
            // Context is captured before RefillCollections and given back through
            // SetContextToOptions once the collections are rebuilt.
            var ctx = Context;
            RefillCollections();
            SetContextToOptions(ctx);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var x = GetType();
                // Requires exactly the same runtime type; a null source or a different group type
                // is ignored without an error.
                if (source.GetType() == x)
                {
                    Assign((QualityManagement)source);
                }
            }
        }
        #endregion public methods
    }
}
