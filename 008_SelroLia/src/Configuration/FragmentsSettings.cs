/*
 * Builds the property-grid metadata for the fragment settings and copies values between two
 * fragment groups through their native option blocks. The static constructor runs once. It reads
 * localised captions, descriptions and category names from the resource manager, registers one
 * attribute array per property with AttributePropertyManager, and registers the category ordering
 * on the class last. Each instance wraps a native options pointer held by the base class, and the
 * constructor disposes the object if Init throws. Assign copies the native block from another
 * instance, re-applies object parameters and rebuilds collections while keeping the current
 * Context.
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
    public partial class Fragments : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Fragments* GetCastedOptionsWithException(bool writable = true)
        {
            return GetCastedOptionsWithException<NativeSettings.Fragments>(writable);
        }

        /// <summary>
        /// The static constructor creates this set empty and adds nothing to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;
        /// <summary>
        /// Runs once, before the type is first used, so every resource string below is read with
        /// the Culture set at that moment; later culture changes do not alter what was registered.
        /// </summary>
        static Fragments()
        {
            var type = typeof(Fragments);
            // Scratch list reused for every property: it is filled, copied out with ToArray, then
            // cleared, so each registration gets its own array and nothing carries over to the
            // next property.
            var properties = new List<Attribute>();
            s_createMap = new SortedSet<string>();
            
            // Category order values are common settings 1, input 2, edit 3 and update links 4; the
            // list holds them in a different sequence than these numbers.
            var categoriesOrder = new List<Attribute>();
                categoriesOrder.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Input_Category", SelroLia.CAD.Strings.Resources.Culture), 2));
            categoriesOrder.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinks_Category", SelroLia.CAD.Strings.Resources.Culture), 4));
            categoriesOrder.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CommonSettings_Category", SelroLia.CAD.Strings.Resources.Culture), 1));
            categoriesOrder.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Edit_Category", SelroLia.CAD.Strings.Resources.Culture), 3));
            
                    
            properties.Add(new CustomOrderPropertyAttribute(1));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CommonSettings_Category", SelroLia.CAD.Strings.Resources.Culture);
                // ResourceManager.GetString returns null for a missing key; then, as for an empty
                // string, no CategoryAttribute is added. The caption and description below are
                // added whatever their lookups return.
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragKeepLibraries_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragKeepLibraries_Description", SelroLia.CAD.Strings.Resources.Culture)));
            // Attributes are keyed by the property name as a plain string, which the compiler does
            // not check against the class.
            AttributePropertyManager.AddAttributes(type, "FragKeepLibraries", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(2));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CommonSettings_Category", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragOptimizePath_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragOptimizePath_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "FragOptimizePath", properties.ToArray());
            properties.Clear();
                    
            // Order values restart per category: FragCreateNodes has 1 again but belongs to the
            // input category.
            properties.Add(new CustomOrderPropertyAttribute(1));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Input_Category", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragCreateNodes_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragCreateNodes_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "FragCreateNodes", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(2));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Input_Category", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragSubstituteVars_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragSubstituteVars_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "FragSubstituteVars", properties.ToArray());
            properties.Clear();
                    
            {
                // The editor is named by an assembly-qualified string passed as both the editor
                // type and its base type, not by a Type object.
                var editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                properties.Add(new EditorAttribute(editor, editor));
            }
            // FragDoubleClickAction is the only property in the edit category. Here the editor is
            // added before the order attribute, the reverse of the next two blocks, but the same
            // kinds of attributes are registered.
            properties.Add(new CustomOrderPropertyAttribute(1));
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Edit_Category", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragDoubleClickAction_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FragDoubleClickAction_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "FragDoubleClickAction", properties.ToArray());
            properties.Clear();
                    
            // UpdateLinksOnOpen and UpdateLinksOnActivate share the update-links category, with
            // orders 1 and 2.
            properties.Add(new CustomOrderPropertyAttribute(1));
            {
                var editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                properties.Add(new EditorAttribute(editor, editor));
            }
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinks_Category", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinksOnOpen_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinksOnOpen_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "UpdateLinksOnOpen", properties.ToArray());
            properties.Clear();
                    
            properties.Add(new CustomOrderPropertyAttribute(2));
            {
                var editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                properties.Add(new EditorAttribute(editor, editor));
            }
            {
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinks_Category", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinksOnActivate_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UpdateLinksOnActivate_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "UpdateLinksOnActivate", properties.ToArray());
            properties.Clear();
                    
            {
                // DontSaveUpdateLinksOnActivate gets no order attribute, and its category comes
                // from PD_Fragments_Item_Caption, a key that categoriesOrder does not list.
                var category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Fragments_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
                if (!string.IsNullOrEmpty(category))
                    properties.Add(new CategoryAttribute(category));
            }
            properties.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DontSaveUpdateLinksOnActivate_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            properties.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DontSaveUpdateLinksOnActivate_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, "DontSaveUpdateLinksOnActivate", properties.ToArray());
            properties.Clear();
                        
            // Registered after every per-property block, as class-level attributes of Fragments.
            AttributePropertyManager.AddClassAttributes(type, categoriesOrder.ToArray());
        }

        /// <summary>
        /// Конструктор класса параметров фрагментов. Производится уничтожение (Dispose) объекта, на который указывает nativeOptionsPointer.
        /// </summary>
        /// <param name="nativeOptionsPointer">Указатель на нативный объект настроек.</param>
        /// <param name="isOwned">Если true – освобождение памяти объекта настроек производится в методе Dispose.</param>
        public Fragments(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // There is no catch, so an exception from Init still reaches the caller, but only
            // after the finally block has run Dispose(true).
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
                    // Releases the partly built object, which the caller never receives because
                    // the constructor throws.
                    Dispose(true);
                }
            }
        }

        #region public methods

        /// <summary>
        /// Присвоить значения параметров.
        /// </summary>
        /// <param name="source">Экземпляр, значения параметров которого необходимо присвоить.</param>
        public unsafe void Assign(Fragments source)
        {
            // Reads the source first: a null source throws NullReferenceException here, and a
            // disposed source throws before the destination is touched.
            var src = source.GetCastedOptionsWithException();
            NativeSettings.Assign(GetCastedOptionsWithException(true), src);
            ApplyToObjectParams();
            // Context is saved before RefillCollections and passed to SetContextToOptions
            // afterwards, so the options get back the context they held before the refill.
            var ctx = Context;
            RefillCollections();
            SetContextToOptions(ctx);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var x = GetType();
                // The runtime types must be exactly equal. For example, passing a
                // QualityManagement group, or any object whose runtime type differs from this one,
                // makes the call do nothing.
                if (source.GetType() == x)
                {
                    Assign((Fragments)source);
                }
            }
        }
        #endregion public methods
    }
}
