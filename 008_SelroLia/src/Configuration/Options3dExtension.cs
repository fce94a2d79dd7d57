/*
 * Attaches property-grid metadata to the Options3D settings group and wraps its native settings
 * structure. A static constructor runs once for the type. For each exposed property it builds an
 * attribute list (editor, order number, value range, localized category, display name and
 * description) and passes a copy to AttributePropertyManager under the property's name. It then
 * registers the category ordering for the class. Instances wrap a native pointer they may own, and
 * Init runs inside the constructor, with Dispose on failure. Assign copies another instance's
 * native structure into this one, then refreshes managed state and collections while keeping the
 * current context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SelroLia.Configuration
{
    public partial class Options3D : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Options3D* GetCastedOptionsWithException(bool writable = true)
        {
            // Forwards to the base class's generic accessor with NativeSettings.Options3D as the
            // target type, so callers get a typed pointer. Pass writable false when only reading,
            // as Assign does for its source.
            return GetCastedOptionsWithException<NativeSettings.Options3D>(writable);
        }

        /// <summary>
        /// Holds property names added by the static constructor; only DecorOptions and
        /// RenderOptions are added here. As a static field initializer it runs before the static
        /// constructor body, so the Add calls never see null. A SortedSet ignores a duplicate Add,
        /// so each name is held once.
        /// </summary>
        internal static SortedSet<string>  s_createMap = new SortedSet<string>();
        /// <summary>
        /// Backing field for the DecorOptions property; its internal setter limits writes to this
        /// assembly.
        /// </summary>
        private DecorOptions m_DecorOptions;
        /// <summary>
        /// Backing field for the RenderOptions property, written through that property's internal
        /// setter.
        /// </summary>
        private RenderOptions m_RenderOptions;
        /// <summary>
        /// Runs once, before the first use of Options3D, so every registration below happens a
        /// single time per application domain. Captions are read with Resources.Culture at that
        /// moment, and a later culture change does not relabel anything through this code.
        /// </summary>
        static Options3D()
        {
            // The type object is the key for every property and class registration below.
            Type t = typeof(Options3D);
            string? res;
            // The second arguments rank the categories: WorkPlane 1, CoordinateSystem 2,
            // RotationScene 3, the Options3D item caption 4 and Projections 5. The Add calls are
            // not written in that order. This list is registered only at the end, after every
            // property.
            List<Attribute> attrsClass = new List<Attribute>();
            attrsClass.Add(new Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture), 4));
            attrsClass.Add(new Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture), 3));
            attrsClass.Add(new Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Projections_Category", SelroLia.CAD.Strings.Resources.Culture), 5));
            attrsClass.Add(new Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture), 1));
            attrsClass.Add(new Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CoordinateSystem_Category", SelroLia.CAD.Strings.Resources.Culture), 2));
            // One list is reused by every property block. Each block clears it, adds its
            // attributes and passes attrs.ToArray(), which is a new array, so clearing the list
            // for the next block leaves earlier registrations intact.
            List<Attribute> attrs = new List<Attribute>();
            // Editors are named by assembly-qualified strings. EditorAttribute's string
            // constructor only stores the names, so the types in SelroLia.CAD.Presentation are
            // resolved by name when an editor is looked up, not bound at compile time. Each
            // EditorAttribute below passes the same name as both editor type and base type.
            const string comboBoxEditorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
            const string integerUpDownEditorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
            const string doubleUpDownEditorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
            const string checkDoubleUpDownRangeEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
            const string fontComboEditorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FontComboEditor, SelroLia.CAD.Presentation";

            // Every block follows the same pattern: optional editor, order number within its
            // category, optional range, category only when the localized name is non-empty, then
            // display name and description. WpStandart is first in the work-plane category and
            // uses the enum combo box editor.
            attrs.Clear();
            attrs.Add(new EditorAttribute(comboBoxEditorName, comboBoxEditorName));
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            // A null or empty category string adds no CategoryAttribute, so the property is
            // registered with no category rather than an empty one. Display name and description
            // are added without that check.
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpStandart_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpStandart_Description", SelroLia.CAD.Strings.Resources.Culture)));
            // The property is named by a plain string literal, so renaming the property means
            // updating this literal as well.
            AttributePropertyManager.AddAttributes(t, "WpStandart", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(3));
            attrs.Add(new EditorAttribute(integerUpDownEditorName, integerUpDownEditorName));
            // Integer range with arguments 0, Int32.MaxValue and 1. The same range recurs for
            // ShadingForActiveView and both coordinate-system sizes.
            attrs.Add(new Attributes.CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpInnerLines_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpInnerLines_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "WpInnerLines", attrs.ToArray());

            // No EditorAttribute is given for WpSelectByAllLines, and likewise for WpCreateAxes
            // and KeepZoomAfterDrawingOnWorkplane. Only order, category and texts are attached.
            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(4));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpSelectByAllLines_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpSelectByAllLines_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "WpSelectByAllLines", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new EditorAttribute(fontComboEditorName, fontComboEditorName));
            // WpFontName is order 2 although it is registered after the order 3 and 4 entries. By
            // number the work-plane sequence is WpStandart 1, WpFontName 2, WpInnerLines 3,
            // WpSelectByAllLines 4, ShadingForActiveView 5, WpCreateAxes 6,
            // KeepZoomAfterDrawingOnWorkplane 7.
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(2));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpFontName_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpFontName_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "WpFontName", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(5));
            attrs.Add(new EditorAttribute(integerUpDownEditorName, integerUpDownEditorName));
            attrs.Add(new Attributes.CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            // ShadingForActiveView is filed under the work-plane category, not a category of its
            // own. It gets order 5 and the integer up-down editor with the 0 to Int32.MaxValue
            // range.
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ShadingForActiveView_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ShadingForActiveView_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "ShadingForActiveView", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(6));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpCreateAxes_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WpCreateAxes_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "WpCreateAxes", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(7));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WorkPlane_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_KeepZoomAfterDrawingOnWorkplane_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_KeepZoomAfterDrawingOnWorkplane_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "KeepZoomAfterDrawingOnWorkplane", attrs.ToArray());

            // Order numbers restart at 1 in each category. SLCS_Size is order 1 and DDLCS_Size
            // order 2 in the coordinate-system category, and both use the integer up-down editor
            // and range.
            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(1));
            attrs.Add(new EditorAttribute(integerUpDownEditorName, integerUpDownEditorName));
            attrs.Add(new Attributes.CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CoordinateSystem_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SLCS_Size_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SLCS_Size_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "SLCS_Size", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(2));
            attrs.Add(new EditorAttribute(integerUpDownEditorName, integerUpDownEditorName));
            attrs.Add(new Attributes.CustomIntRangeAttribute(0, Int32.MaxValue, 1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CoordinateSystem_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DDLCS_Size_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DDLCS_Size_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "DDLCS_Size", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(1));
            attrs.Add(new EditorAttribute(doubleUpDownEditorName, doubleUpDownEditorName));
            // Angle range 0 to 360 with third argument 5; these float literals widen to double
            // exactly. Rotation3DAngle and ShiftRotation3DAngle share this range as orders 1 and
            // 2.
            attrs.Add(new Attributes.CustomDoubleRangeAttribute(0.0f, 360.0f, 5.0f));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Rotation3DAngle_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Rotation3DAngle_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "Rotation3DAngle", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(2));
            attrs.Add(new EditorAttribute(doubleUpDownEditorName, doubleUpDownEditorName));
            attrs.Add(new Attributes.CustomDoubleRangeAttribute(0.0f, 360.0f, 5.0f));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ShiftRotation3DAngle_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ShiftRotation3DAngle_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "ShiftRotation3DAngle", attrs.ToArray());

            attrs.Clear();
            // UseSmoothSceneRotation is hidden with Browsable(false) and has no order number. It
            // is still registered with category, caption and description, and SmoothRotationTime
            // below names it in CustomDisabledByAttribute.
            attrs.Add(new BrowsableAttribute(false));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UseSmoothSceneRotation_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UseSmoothSceneRotation_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "UseSmoothSceneRotation", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new EditorAttribute(checkDoubleUpDownRangeEditor, checkDoubleUpDownRangeEditor));
            attrs.Add(new Attributes.CustomDoubleRangeAttribute(1e-9, 2.0f, 0.1));
            // Ties SmoothRotationTime's enabled state to the UseSmoothSceneRotation property by
            // its name string. Its range starts at 1e-9 rather than 0 and ends at 2.0, with third
            // argument 0.1.
            attrs.Add(new Attributes.CustomDisabledByAttribute("UseSmoothSceneRotation"));
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(3));
            attrs.Add(new EditorAttribute(doubleUpDownEditorName, doubleUpDownEditorName));
            attrs.Add(new Attributes.CustomDoubleRangeAttribute(1e-9, 2.0f, 0.1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SmoothRotationTime_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SmoothRotationTime_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "SmoothRotationTime", attrs.ToArray());

            attrs.Clear();
            // WPRotate is order 4 in the rotation category and has no editor or range.
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(4));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WPRotate_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WPRotate_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "WPRotate", attrs.ToArray());

            attrs.Clear();
            // RotationMouseButton uses the enum combo box editor as order 5.
            attrs.Add(new EditorAttribute(comboBoxEditorName, comboBoxEditorName));
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(5));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationMouseButton_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationMouseButton_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "RotationMouseButton", attrs.ToArray());
            
            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(6));
            attrs.Add(new EditorAttribute(doubleUpDownEditorName, doubleUpDownEditorName));
            // Rotation3DSpeed has the widest double range, 0 to 1000 with third argument 5, and is
            // the last rotation entry at order 6.
            attrs.Add(new Attributes.CustomDoubleRangeAttribute(0.0f, 1000.0f, 5.0f));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RotationScene_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Rotation3DSpeed_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Rotation3DSpeed_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "Rotation3DSpeed", attrs.ToArray());
            
            attrs.Clear();
            // Projections category: DontShowProjectionsWarning is order 1 with no editor, and
            // ProjectionStandart follows as order 2 with the enum combo box.
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Projections_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DontShowProjectionsWarning_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DontShowProjectionsWarning_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "DontShowProjectionsWarning", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new EditorAttribute(comboBoxEditorName, comboBoxEditorName));
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(2));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Projections_Category", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ProjectionStandart_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ProjectionStandart_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "ProjectionStandart", attrs.ToArray());

            attrs.Clear();
            // CreateAutoExplode, GeometricReferenceSourceType and
            // CreateAdaptiveGeometricReferences are hidden but still filed under the Options3D
            // item caption category, with no order number.
            attrs.Add(new BrowsableAttribute(false));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CreateAutoExplode_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CreateAutoExplode_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "CreateAutoExplode", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new BrowsableAttribute(false));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_GeometricReferenceSourceType_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_GeometricReferenceSourceType_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "GeometricReferenceSourceType", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new BrowsableAttribute(false));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CreateAdaptiveGeometricReferences_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CreateAdaptiveGeometricReferences_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "CreateAdaptiveGeometricReferences", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new BrowsableAttribute(false));
            // DecorOptions is hidden and recorded in s_createMap. Unlike the earlier blocks it
            // gets no category. The set entry uses nameof, while the AddAttributes call below
            // passes a literal.
            s_createMap.Add(nameof(DecorOptions));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DecorOptions_Item_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DecorOptions_Item_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "DecorOptions", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new BrowsableAttribute(false));
            // RenderOptions is registered the same way as DecorOptions: hidden, no category, and
            // its name added to s_createMap.
            s_createMap.Add(nameof(RenderOptions));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RenderOptions_Item_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_RenderOptions_Item_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "RenderOptions", attrs.ToArray());

            attrs.Clear();
            // Options3D item category by number: ObjectCreate 1, ClipPlaneColorType 2,
            // DynamicMarkFaceTransparency 3. ClipPlaneColorType and ObjectCreate use the enum
            // combo box.
            attrs.Add(new EditorAttribute(comboBoxEditorName, comboBoxEditorName));
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(2));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ClipPlaneColorType_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ClipPlaneColorType_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "ClipPlaneColorType", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new EditorAttribute(comboBoxEditorName, comboBoxEditorName));
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ObjectCreate_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ObjectCreate_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "ObjectCreate", attrs.ToArray());

            attrs.Clear();
            attrs.Add(new Attributes.CustomOrderPropertyAttribute(3));
            attrs.Add(new EditorAttribute(doubleUpDownEditorName, doubleUpDownEditorName));
            // Transparency range 0 to 1 with third argument 0.1, the narrowest range in this
            // setup.
            attrs.Add(new Attributes.CustomDoubleRangeAttribute(0.0f, 1.0f, 0.1));
            res = (SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Options3D_Item_Caption", SelroLia.CAD.Strings.Resources.Culture));
            if (!String.IsNullOrEmpty(res)) attrs.Add(new CategoryAttribute(res));
            attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DynamicMarkFaceTransparency_Caption", SelroLia.CAD.Strings.Resources.Culture)));
            attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_DynamicMarkFaceTransparency_Description", SelroLia.CAD.Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(t, "DynamicMarkFaceTransparency", attrs.ToArray());
            attrs.Clear();
            
            // Category ordering is attached last, after all property metadata exists. The
            // class-level list was filled at the top and has not been changed since.
            AttributePropertyManager.AddClassAttributes(t, attrsClass.ToArray());
        }
        /// <summary>
        /// Создает обертку над неуправляемой структурой
        /// </summary>
        /// <param name="isOwned">Нужно ли данной обертке высвобождать память, т.е. содержит ли она владение неуправляемым указателем</param>
        public Options3D(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // success becomes true only after Init returns. If Init throws, the finally block
            // calls Dispose(true) before the exception propagates. A throwing constructor hands no
            // instance back, so no caller could dispose the wrapper later.
            bool success = false;
            try
            {
                Init();
                success = true;
            }
            finally
            {
                if (!success) Dispose(true);
            }
        }

        /// <summary>
        /// Overwrites this instance's native structure with the source's through
        /// NativeSettings.Assign, the target opened writable. ApplyToObjectParams then pushes the
        /// new native values into managed state. RefillCollections rebuilds the collections, and
        /// the context is reapplied afterwards.
        /// </summary>
        public unsafe void Assign(Options3D source)
        {
            // The source pointer is fetched first and read-only. A null source throws here, before
            // this instance is touched.
            NativeSettings.Options3D* nativeOptionsPointer = (NativeSettings.Options3D*)source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), nativeOptionsPointer);
            // Runs after the native copy so it reads the values just copied.
            ApplyToObjectParams();
            // Context is captured before RefillCollections and handed back through
            // SetContextToOptions afterwards, keeping the current context across the rebuild.
            var savedContext = this.Context;
            this.RefillCollections();
            this.SetContextToOptions(savedContext);
        }
        public override void AssignBaseOptions(SettingsGroup? source)
        {
            // Only an exact runtime-type match is copied. Null, a different settings group or a
            // subclass of Options3D is ignored silently, with no exception.
            if (source != null && source.GetType() == this.GetType()) Assign((Options3D)source);
        }

        /// <summary>
        /// Nested DecorOptions group, hidden by Browsable(false) and listed in s_createMap. It can
        /// be read publicly but set only from inside this assembly.
        /// </summary>
        public DecorOptions DecorOptions
        {
            get { return m_DecorOptions; }
            internal set { m_DecorOptions = value; }
        }
        /// <summary>
        /// Nested RenderOptions group, set up like DecorOptions: hidden, listed in s_createMap, and
        /// with an internal setter.
        /// </summary>
        public RenderOptions RenderOptions
        {
            get { return m_RenderOptions; }
            internal set { m_RenderOptions = value; }
        }
    }
}
