/*
 * Describes tree-view settings to a property grid and copies them between instances, over a block
 * of native options. The static constructor runs once per type and registers metadata for each
 * setting with AttributePropertyManager, keyed by this type and the property name: editor,
 * localized category, caption, description, display order, visibility and integer ranges. Each
 * instance wraps a native options pointer given to the base class and runs Init during
 * construction. Assign copies the native options from another instance and then refreshes the
 * managed side in a fixed order. AssignBaseOptions is the polymorphic entry point and forwards to
 * Assign only when both objects have the same runtime type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;
using System.Runtime.InteropServices;

namespace SelroLia.Configuration
{
    public partial class TreeSettings : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.TreeSettings* GetCastedOptionsWithException(bool writable = true)
        {
            // Passes the native struct type to the generic base helper, so callers get a typed
            // pointer. Assign uses writable false to read the source and writable true to write
            // the target.
            return GetCastedOptionsWithException<NativeSettings.TreeSettings>(writable);
        }

        /// <summary>
        /// The editors are named by assembly-qualified strings, so this assembly needs no
        /// compile-time reference to the presentation assembly. EditorAttribute(string, string)
        /// takes an editor type name and a base type name, and the type is only looked up when an
        /// editor is requested. Each registration here passes the same name for both arguments.
        /// </summary>
        private const string ReportControlColorEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ReportControlColorEditor, SelroLia.CAD.Presentation";
        private const string IntegerUpDownRangeEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
        private const string EnumComboBoxEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";

        /// <summary>
        /// Runs once, before the first use of the type. Every block follows one pattern: fill the
        /// shared list, register it under nameof(property), then clear it. Because nameof is used,
        /// renaming a property changes its key as well.
        /// </summary>
        static TreeSettings()
        {
            // Starts empty. Nothing in this file adds entries to it.
            s_createMap = new SortedSet<string>();

            var type = typeof(TreeSettings);
            // One list is reused for every property. ToArray gives each registration its own
            // array, so clearing the list afterwards does not change attributes already
            // registered.
            var properties = new List<Attribute>();

            #region DefaultColor
            // Each color and its text color share one group resource key, so they land in the same
            // category. DefaultColor pairs with DefaultTextColor, and the Select, Mark, Hidden and
            // Invisible pairs work the same way.
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            // Goes through the helper rather than adding the attribute directly, so an empty or
            // missing category string adds no CategoryAttribute.
            AddCategoryAttribute(properties, nameof(Resources.PD_DefaultColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_DefaultColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_DefaultColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(DefaultColor), properties.ToArray());
            // Without this Clear, DefaultTextColor would also receive DefaultColor's editor,
            // category, caption and description, since attributes are read from the shared list.
            properties.Clear();
            #endregion

            #region DefaultTextColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_DefaultColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_DefaultTextColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_DefaultTextColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(DefaultTextColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region SelectColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_SelectColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_SelectColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_SelectColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(SelectColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region SelectTextColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_SelectColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_SelectTextColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_SelectTextColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(SelectTextColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region MarkColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_MarkColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MarkColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MarkColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(MarkColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region MarkTextColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_MarkColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MarkTextColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MarkTextColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(MarkTextColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region HiddenColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_HiddenColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HiddenColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HiddenColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(HiddenColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region HiddenTextColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_HiddenColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HiddenTextColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HiddenTextColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(HiddenTextColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region InvisibleColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_InvisibleColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_InvisibleColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_InvisibleColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(InvisibleColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region InvisibleTextColor
            properties.Add(new EditorAttribute(ReportControlColorEditorTypeName, ReportControlColorEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_InvisibleColor_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_InvisibleTextColor_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_InvisibleTextColor_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(InvisibleTextColor), properties.ToArray());
            properties.Clear();
            #endregion

            #region Textures
            // The Textures category goes into the list before UseCurrentViewFilter's caption and
            // description and is only cleared after that property registers. As a result, only
            // UseCurrentViewFilter carries this category; the properties below add their own.
            AddCategoryAttribute(properties, nameof(Resources.PD_Textures_Category), Resources.ResourceManager, Resources.Culture);

            #region === UseCurrentViewFilter
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_UseCurrentViewFilter_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_UseCurrentViewFilter_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(UseCurrentViewFilter), properties.ToArray());
            properties.Clear();
            #endregion

            #region === UseUniteNode
            // Order values in this file are 1, 2 and 3 for UseUniteNode, MinSizeForUnite and
            // MaxSizeForSelect, and 5 for BodiesPlacement.
            properties.Add(new CustomOrderPropertyAttribute(1));
            AddCategoryAttribute(properties, nameof(Resources.PD_UniteModel_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_UseUniteNode_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_UseUniteNode_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(UseUniteNode), properties.ToArray());
            properties.Clear();
            #endregion

            #region === MinSizeForUnite
            properties.Add(new CustomOrderPropertyAttribute(2));
            AddCategoryAttribute(properties, nameof(Resources.PD_UniteModel_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MinSizeForUnite_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MinSizeForUnite_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(MinSizeForUnite), properties.ToArray());
            properties.Clear();
            #endregion

            #region === MaxSizeForSelect
            properties.Add(new CustomOrderPropertyAttribute(3));
            AddCategoryAttribute(properties, nameof(Resources.PD_UniteModel_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MaxSizeForSelect_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_MaxSizeForSelect_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(MaxSizeForSelect), properties.ToArray());
            properties.Clear();
            #endregion

            #region === RectangleIn3D

            #region ==== IsFor3DView
            // BrowsableAttribute(false) keeps IsFor3DView out of the grid. It still gets a
            // category, caption and description, so its metadata matches the visible settings.
            properties.Add(new BrowsableAttribute(false));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_IsFor3DView_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_IsFor3DView_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(IsFor3DView), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== RectangleHeightOffset
            // Hidden the same way as IsFor3DView. RectangleHeightOffset and HideDependenciesInCam
            // are the other settings in this group with a fixed BrowsableAttribute(false).
            properties.Add(new BrowsableAttribute(false));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_RectangleHeightOffset_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_RectangleHeightOffset_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(RectangleHeightOffset), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== RectangleRounding
            // Visibility comes from a delegate evaluated when the grid is built, not from a fixed
            // flag. RectangleRounding and RectangleBlur use Is3DViewTreeSettings, while TreeStyle
            // uses IsNot3DViewTreeSettings.
            properties.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is3DViewTreeSettings });
            // Range attributes are always paired with the integer up-down range editor.
            // RectangleRounding and RectangleBlur pass (0, 5, 1), and TreeIndent passes (3, 48,
            // 1).
            properties.Add(new CustomIntRangeAttribute(0, 5, 1));
            properties.Add(new EditorAttribute(IntegerUpDownRangeEditorTypeName, IntegerUpDownRangeEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_RectangleRounding_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_RectangleRounding_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(RectangleRounding), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== RectangleBlur
            properties.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is3DViewTreeSettings });
            properties.Add(new CustomIntRangeAttribute(0, 5, 1));
            properties.Add(new EditorAttribute(IntegerUpDownRangeEditorTypeName, IntegerUpDownRangeEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_RectangleBlur_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_RectangleBlur_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(RectangleBlur), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== TreeIndent
            // TreeIndent has a range and editor but no browsable attribute, so it is not hidden
            // the way its fixed-hidden or delegate-controlled neighbours are.
            properties.Add(new CustomIntRangeAttribute(3, 48, 1));
            properties.Add(new EditorAttribute(IntegerUpDownRangeEditorTypeName, IntegerUpDownRangeEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_TreeIndent_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_TreeIndent_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(TreeIndent), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== TreeStyle
            properties.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.IsNot3DViewTreeSettings });
            // TreeStyle and BodiesPlacement are the two settings that use the enum combo editor.
            properties.Add(new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_TreeStyle_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_TreeStyle_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(TreeStyle), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== HideDependenciesInCam
            properties.Add(new BrowsableAttribute(false));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HideDependenciesInCam_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HideDependenciesInCam_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(HideDependenciesInCam), properties.ToArray());
            properties.Clear();
            #endregion

            #region ==== BodiesPlacement
            // Only BodiesPlacement in the RectangleIn3D group carries an order value; its
            // neighbours get none.
            properties.Add(new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName));
            properties.Add(new CustomOrderPropertyAttribute(5));
            AddCategoryAttribute(properties, nameof(Resources.PD_RectangleIn3D_Group), Resources.ResourceManager, Resources.Culture);
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_BodiesPlacement_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_BodiesPlacement_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(BodiesPlacement), properties.ToArray());
            properties.Clear();
            #endregion
            #region === HiddenSystemFolders
            // HiddenSystemFolders is hidden in two ways, with BrowsableAttribute(false) and
            // CustomBrowsableTreeAttribute(false), and gets no category. Its caption and
            // description keys use the _Item_ form, and CustomCollectionInfoAttribute names
            // StringWrap as its item type.
            properties.Add(new BrowsableAttribute(false));
            properties.Add(new CustomBrowsableTreeAttribute(false));
            properties.Add(new CustomCollectionInfoAttribute(typeof(StringWrap), "", false));
            properties.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HiddenSystemFolders_Item_Caption), Resources.Culture)));
            properties.Add(new DescriptionAttribute(Resources.ResourceManager.GetString(nameof(Resources.PD_HiddenSystemFolders_Item_Description), Resources.Culture)));
            AttributePropertyManager.AddAttributes(type, nameof(HiddenSystemFolders), properties.ToArray());
            properties.Clear();
            #endregion
            #endregion
            #endregion

            // The HiddenSystemFolders block cleared the list, so this call registers an empty
            // array of class-level attributes.
            AttributePropertyManager.AddClassAttributes(type, properties.ToArray());
        }

        /// <summary>
        /// MarshalAs(U1) marshals isOwned as a one-byte bool when the constructor is called through
        /// interop. The pointer and ownership flag go to the base class before Init runs.
        /// </summary>
        public TreeSettings(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
        {
            // There is a flag but no catch block. The cleanup below runs only when Init throws,
            // and the original exception still propagates to the caller unchanged.
            bool success = false;

            try
            {
                Init();
                success = true;
            }
            finally
            {
                // If Init threw, the base class is disposed here, so a partially built wrapper
                // does not keep the native options it was given. On success the caller owns the
                // instance as usual.
                if (!success)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Static and internal, so one set is shared by every instance and reachable from the rest
        /// of the assembly. It is created in the static constructor.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        /// <summary>
        /// Adds the category named by the resource key, unless its localized text is empty.
        /// </summary>
        private static void AddCategoryAttribute(List<Attribute> attributes, string resourceKey, System.Resources.ResourceManager resourceManager, System.Globalization.CultureInfo culture)
        {
            // ResourceManager.GetString returns null when the key is missing. IsNullOrEmpty treats
            // that the same as an empty string, so both cases leave the property without a
            // category rather than with a blank one.
            string category = resourceManager.GetString(resourceKey, culture);
            if (!String.IsNullOrEmpty(category))
                attributes.Add(new CategoryAttribute(category));
        }

        /// <summary>
        /// Backing field for HiddenSystemFolders. The setter is internal, so code outside the
        /// assembly can read the collection but cannot replace it.
        /// </summary>
        private Collection m_HiddenSystemFolders;
        public Collection HiddenSystemFolders
        {
            get { return m_HiddenSystemFolders; }
            internal set { m_HiddenSystemFolders = value; }
        }

        /// <summary>
        /// A null source throws a NullReferenceException on the first line, and a disposed source
        /// throws from the options accessor, before the target is touched. The source options are
        /// read-only and the target's are writable.
        /// </summary>
        public unsafe void Assign(TreeSettings source)
        {
            var nativeSource = source.GetCastedOptionsWithException(false);
            // Copies at the native level first, so the managed steps below read the values just
            // copied.
            NativeSettings.Assign(GetCastedOptionsWithException(true), nativeSource);

            // Runs after the native copy and before the collections are refilled, keeping the
            // order native options, then object parameters, then collections.
            ApplyToObjectParams();
            // Context is saved before RefillCollections and handed back through
            // SetContextToOptions afterwards. The instance therefore ends with the context it had
            // before the copy, not one taken from the source.
            var context = Context;
            RefillCollections();

            SetContextToOptions(context);
        }

        /// <summary>
        /// A null source is ignored. The check compares exact runtime types rather than using is.
        /// For example, a TreeSettings source copies into a TreeSettings target, but a source of a
        /// type derived from TreeSettings, or any other settings group, is skipped without an
        /// error.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                // Uses this instance's runtime type, so if it is a derived type, the source must
                // be that same derived type for the copy to happen.
                var type = GetType();
                if (source.GetType() == type)
                {
                    Assign((TreeSettings)source);
                }
            }
        }
    }
}
