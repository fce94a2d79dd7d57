/*
 * Options2D wraps a native 2D options struct as a settings group and attaches property-grid
 * metadata to its members. The static constructor runs once per type and registers, under each
 * property name, attributes for display order, editor, integer range and localized category,
 * caption and description through AttributePropertyManager. It also records RenderOptions2D in
 * s_createMap. An instance is built around a native pointer plus an ownership flag, and Assign
 * copies native state from another instance before rebuilding the managed collections.
 * AssignBaseOptions is the type-checked entry point for the same copy when the caller holds only a
 * SettingsGroup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;
namespace SelroLia.Configuration
{
    public partial class Options2D: SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Options2D* GetCastedOptionsWithException(bool writable = true)
        {
            // Forwards to the generic base helper, fixing the pointer type to the native Options2D
            // struct and passing the writable flag through unchanged.
            return GetCastedOptionsWithException<NativeSettings.Options2D>(writable);
        }

        /// <summary>
        /// Filled only by the static constructor, which adds the single name "RenderOptions2D";
        /// being a SortedSet, repeated adds of a name would leave one entry.
        /// </summary>
        internal static SortedSet<String> s_createMap;
        /// <summary>
        /// Backing field for SheetListArray; it is only replaced through the internal setter, so
        /// code outside this assembly cannot swap the collection.
        /// </summary>
        private Collection m_SheetListArray;
        private Collection m_ScalePresets;
        /// <summary>
        /// Backing field for RenderOptions2D, exposed read-only to other assemblies in the same way
        /// as the two collection fields.
        /// </summary>
        private RenderOptions2D m_RenderOptions2D;
        /// <summary>
        /// One list is reused for every property: it is filled, copied with ToArray, registered,
        /// then cleared before the next property. The order values here differ from the
        /// registration order. NodeTransparent is 1, TransparentDimEdit 2, TransparentEdit 3,
        /// PageViewOnLbtnDblClk 4, NodeJoinDis 5, NodeSize 6, GridPointSize 7, PointControlSize 8,
        /// DisableDrawDragging 9, DisableImageDragging 10.
        /// </summary>
        static unsafe Options2D()
        {
            Type type = typeof(Options2D);
            List<Attribute> attributes = new List<Attribute>();
            s_createMap = new SortedSet<String>();
            List<Attribute> attributes2 = new List<Attribute>();
            // Among the ten option properties, only GridPointSize receives
            // BrowsableAttribute(false); the other nine get no Browsable attribute in this
            // constructor.
            attributes.Add(new BrowsableAttribute(false));
            attributes.Add(new CustomOrderPropertyAttribute(7));
            // The editor is named by an assembly-qualified string, so the type is looked up at run
            // time and this assembly needs no compile-time reference to the presentation assembly;
            // the same string serves as both editor and base type name.
            String type_name = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(type_name, type_name));
            // GridPointSize, NodeSize, NodeJoinDis and PointControlSize all receive this same
            // CustomIntRangeAttribute(0, Int32.MaxValue, 1).
            attributes.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            
            // ResourceManager.GetString returns null for a missing key, so the category is added
            // only when the resource exists and is non-empty. The caption and description below
            // are added without such a check.
            string localizedCategory = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory))
                attributes.Add(new CategoryAttribute(localizedCategory));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_GridPointSize_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_GridPointSize_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs = attributes.ToArray();
            // The property is named by a string literal, so renaming the GridPointSize property is
            // not caught by the compiler and would leave these attributes under the old name.
            AttributePropertyManager.AddAttributes(type, "GridPointSize", attrs);
            // ToArray has already produced a separate array, so clearing does not touch what was
            // registered; without the clear, the next property would inherit GridPointSize's
            // attributes.
            attributes.Clear();
            // NodeSize repeats the integer pattern with order 6 and without the Browsable flag
            // that GridPointSize has.
            attributes.Add(new CustomOrderPropertyAttribute(6));
            String type_name1 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(type_name1, type_name1));
            attributes.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            
            string localizedCategory1 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory1))
                attributes.Add(new CategoryAttribute(localizedCategory1));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeSize_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeSize_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs1 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "NodeSize", attrs1);
            attributes.Clear();
            // NodeJoinDis follows the same integer editor and range pattern, with order 5.
            attributes.Add(new CustomOrderPropertyAttribute(5));
            String type_name2 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(type_name2, type_name2));
            attributes.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            
            string localizedCategory2 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory2))
                attributes.Add(new CategoryAttribute(localizedCategory2));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeJoinDis_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeJoinDis_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs2 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "NodeJoinDis", attrs2);
            attributes.Clear();
            // PointControlSize follows the same pattern with order 8.
            attributes.Add(new CustomOrderPropertyAttribute(8));
            String type_name3 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(type_name3, type_name3));
            attributes.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            
            string localizedCategory3 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory3))
                attributes.Add(new CategoryAttribute(localizedCategory3));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PointControlSize_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PointControlSize_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs3 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "PointControlSize", attrs3);
            attributes.Clear();
            // TransparentEdit gets no editor or range attribute, only order, category, caption and
            // description.
            attributes.Add(new CustomOrderPropertyAttribute(3));
            
            string localizedCategory4 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory4))
                attributes.Add(new CategoryAttribute(localizedCategory4));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TransparentEdit_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TransparentEdit_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs4 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "TransparentEdit", attrs4);
            attributes.Clear();
            // NodeTransparent takes order 1, so it sorts first among the group's properties even
            // though it is registered sixth.
            attributes.Add(new CustomOrderPropertyAttribute(1));
            
            string localizedCategory5 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory5))
                attributes.Add(new CategoryAttribute(localizedCategory5));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeTransparent_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeTransparent_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs5 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "NodeTransparent", attrs5);
            attributes.Clear();
            // TransparentDimEdit takes order 2, with the same attribute set as the other
            // properties that have no editor.
            attributes.Add(new CustomOrderPropertyAttribute(2));
            
            string localizedCategory6 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory6))
                attributes.Add(new CategoryAttribute(localizedCategory6));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TransparentDimEdit_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TransparentDimEdit_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs6 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "TransparentDimEdit", attrs6);
            attributes.Clear();
            attributes.Add(new CustomOrderPropertyAttribute(4));
            // PageViewOnLbtnDblClk is the only option property given the enum combo box editor,
            // and it has no integer range.
            String type_name4 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
            attributes.Add(new EditorAttribute(type_name4, type_name4));
            
            string localizedCategory7 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory7))
                attributes.Add(new CategoryAttribute(localizedCategory7));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageViewOnLbtnDblClk_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageViewOnLbtnDblClk_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs7 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "PageViewOnLbtnDblClk", attrs7);
            attributes.Clear();
            // DisableDrawDragging and DisableImageDragging, the next two properties, receive
            // orders 9 and 10 and no editor, so they sort last.
            attributes.Add(new CustomOrderPropertyAttribute(9));
            
            string localizedCategory8 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory8))
                attributes.Add(new CategoryAttribute(localizedCategory8));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DisableDrawDragging_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DisableDrawDragging_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs8 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "DisableDrawDragging", attrs8);
            attributes.Clear();
            attributes.Add(new CustomOrderPropertyAttribute(10));
            
            string localizedCategory9 = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options2D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
            if (!String.IsNullOrEmpty(localizedCategory9))
                attributes.Add(new CategoryAttribute(localizedCategory9));
            
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DisableImageDragging_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DisableImageDragging_Description", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            Attribute[] attrs9 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "DisableImageDragging", attrs9);
            attributes.Clear();
            
            // The sheet list has no Category attribute. It carries a CustomHeaderAttribute built
            // from two resource strings, and it is hidden from browsing like ScalePresets and
            // RenderOptions2D.
            attributes.Add(new CustomHeaderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Sheet_header", SelroLia.CAD.Strings.Resources.Culture), SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FormatProperties_string", SelroLia.CAD.Strings.Resources.Culture)));
            
            
            attributes.Add(new BrowsableAttribute(false));
            // str is reused for each literal in turn. Here it first holds the name passed to
            // CustomCollectionInfoAttribute together with the SheetList item type and true, and
            // then holds the resource keys.
            String str = "SheetList";
            attributes.Add(new CustomCollectionInfoAttribute(typeof(SheetList), str, true));
            str = "PD_SheetListArray_Item_Caption";
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString(str, SelroLia.CAD.Strings.Resources.Culture)));
            str = "PD_SheetListArray_Item_Description";
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString(str, SelroLia.CAD.Strings.Resources.Culture)));
            
            Attribute[] attrs10 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "SheetListArray", attrs10);
            attributes.Clear();
            
            // ScalePresets mirrors the SheetListArray block, using the ScalePreset item type and
            // the name "ScalePresetTemplate".
            attributes.Add(new CustomHeaderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScalePresets_Caption", SelroLia.CAD.Strings.Resources.Culture), SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScalePresets_string", SelroLia.CAD.Strings.Resources.Culture)));
            attributes.Add(new BrowsableAttribute(false));
            str = "ScalePresetTemplate";
            attributes.Add(new CustomCollectionInfoAttribute(typeof(ScalePreset), str, true));
            str = "PD_ScalePresets_Item_Caption";
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString(str, SelroLia.CAD.Strings.Resources.Culture)));
            str = "PD_ScalePresets_Item_Description";
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString(str, SelroLia.CAD.Strings.Resources.Culture)));
            
            Attribute[] attrs11 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "ScalePresets", attrs11);
            attributes.Clear();
            // RenderOptions2D gets only the Browsable flag, caption and description, and its name
            // goes into s_createMap; no other property name is added to that set.
            attributes.Add(new BrowsableAttribute(false));
            
            str = "RenderOptions2D";
            s_createMap.Add(str);
            str = "PD_RenderOptions2D_Item_Caption";
            attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString(str, SelroLia.CAD.Strings.Resources.Culture)));
            str = "PD_RenderOptions2D_Item_Description";
            attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString(str, SelroLia.CAD.Strings.Resources.Culture)));
            
            Attribute[] attrs12 = attributes.ToArray();
            AttributePropertyManager.AddAttributes(type, "RenderOptions2D", attrs12);
            attributes.Clear();
            
            // Class-level attributes are registered last, from attributes2.
            AttributePropertyManager.AddClassAttributes(type, attributes2.ToArray());
        }
        /// <summary>
        /// The Boolean is marshalled as a single byte (U1). The success flag, rather than a catch
        /// block, lets an exception from Init propagate unchanged while still calling
        /// base.Dispose(true). The partly built object is therefore released instead of being left
        /// for the finalizer.
        /// </summary>
        public Options2D(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] Boolean isOwned): base(nativeOptionsPointer, isOwned)
        {
            Boolean success = false;
            try
            {
                Init();
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// The source pointer is fetched read-only and before the destination, so a disposed source
        /// throws before anything in this instance is written. A null source throws at this first
        /// call. The native copy must come first, because ApplyToObjectParams and RefillCollections
        /// run afterwards.
        /// </summary>
        public unsafe void Assign(Options2D source)
        {
            NativeSettings.Options2D*  _source = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), _source);
            
            ApplyToObjectParams();
            
            // Context is captured before RefillCollections and handed back to SetContextToOptions
            // afterwards, so the context in effect before the refill is reapplied once the
            // collections are rebuilt.
            OptionsContext backup = Context;
            RefillCollections();
            
            SetContextToOptions(backup);
        }
        /// <summary>
        /// Copies from another settings group only when its runtime type is exactly this one; a
        /// null source or any other type, including a subclass in either direction, returns without
        /// copying or throwing.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            
            if (source == null)
                return;
            Type type = GetType();
            
            if (source.GetType() != type)
                return;
            Assign((Options2D)source);
        }
        /// <summary>
        /// Returns the stored reference directly; the getter neither checks for null nor rebuilds
        /// the collection, so callers see whatever the internal setter last stored.
        /// </summary>
        public Collection SheetListArray
        {
            get {
                return m_SheetListArray;
            }
            internal set {
                m_SheetListArray = value;
            }
        }
        /// <summary>
        /// Returns the collection stored through the internal setter, without copying it or
        /// checking it for null.
        /// </summary>
        public Collection ScalePresets
        {
            get {
                return m_ScalePresets;
            }
            internal set {
                m_ScalePresets = value;
            }
        }
        /// <summary>
        /// Returns the stored RenderOptions2D reference as is; only code in this assembly can
        /// replace it through the internal setter.
        /// </summary>
        public RenderOptions2D RenderOptions2D
        {
            get {
                return m_RenderOptions2D;
            }
            internal set {
                m_RenderOptions2D = value;
            }
        }
    }
}
