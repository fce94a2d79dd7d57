/*
 * Describes a group of 3D model options for a property grid and wraps the native options block
 * behind it. The static constructor runs once. For each option it builds a list of
 * System.ComponentModel and custom attributes: category, display name, description, order, editor
 * type, value range, and callbacks that decide enabled or visible state. It passes each list to
 * AttributePropertyManager under the property's name, then passes the category order for the
 * class. Instances take a native pointer, run Init and dispose themselves if Init throws; Assign
 * copies native options from another instance and rebuilds the managed side while keeping the
 * current Context. The public surface is thirteen parameter objects held in private fields, all
 * edited with ParameterControlForOptions, plus two enum properties that read and write through
 * ManagedFuncImpl against the context's document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;
using SelroLia.Model;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Настройки опций, имеющие отношение к 3D модели.
    /// </summary>
    public partial class Settings3D : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Settings3D* GetCastedOptionsWithException(bool writable = true)
        {
            // Delegates to the generic base helper with the native Settings3D struct as type
            // argument and returns a typed pointer into the native options. Assign calls it with
            // false on the source and true on itself, so the flag is what separates read access
            // from write access.
            return GetCastedOptionsWithException<NativeSettings.Settings3D>(writable);
        }

        /// <summary>
        /// Holds the names of the group-valued properties CableProducts, View3D and UserCamera,
        /// which the static constructor adds while marking each one BrowsableAttribute(false). As a
        /// SortedSet it keeps each name once and enumerates them alphabetically. Being static, it
        /// is shared by every instance and is filled before the type is first used.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();
        /// <summary>
        /// Runs once before first use of Settings3D. Every option below follows the same steps:
        /// clear the shared list, add attributes, pick a category key, add display name and
        /// description, then copy the list to an array and pass it to
        /// AttributePropertyManager.AddAttributes with the property name as a string. The compiler
        /// does not check those strings, so renaming a property without its string here leaves the
        /// string naming something that no longer exists.
        /// </summary>
        static Settings3D()
        {
            // Holds the category caption for the current block. Each block tests it with
            // String.IsNullOrEmpty, so a missing or empty resource produces no CategoryAttribute
            // at all rather than an empty category name.
            string key;
            // One list is reused for every property. It starts empty for CableProducts, and every
            // later block begins with list.Clear(); dropping a Clear would carry the previous
            // property's attributes into the next one. ToArray copies the current items, so
            // clearing afterwards does not alter arrays already handed over.
            var list = new List<Attribute>();

            // Category order for the whole class is nine CustomCategoryOrderAttribute entries
            // numbered 0 to 8. It is kept apart from the per-property list and passed once to
            // AddClassAttributes at the end. Each caption here is the same resource the property
            // blocks use as their category key; for example, PD_Mate_Category is number 7 here and
            // is the category of MateTime, MatePrecision, MateRegenerationSolverType and
            // CollisionDetectionMethod.
            var classOrderList = new List<Attribute>();
            // PD_Purpose_Caption plays three roles in this constructor: first category at index 0
            // here, and both the category key and the display name of the Purpose property below.
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_Purpose_Caption, 0));
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_Std_Caption, 1));
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_Characteristics_Caption, 2));
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_MarkWorkplane3D_Caption, 3));
            // FacetType gets index 4 although its properties, Facet through SurfacePlaneTol, are
            // the last blocks in this constructor. The number given in this list, not where the
            // blocks sit, is what is passed for the category.
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_FacetType_Category, 4));
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_Settings3D_Item_Caption, 5));
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_SelectEdge_Category, 6));
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_Mate_Category, 7));
            // PD_Kernel_Category is last at 8; the only block that uses it as its key is UseRGK,
            // whose visibility is decided by a callback.
            classOrderList.Add(new CustomCategoryOrderAttribute(Resources.PD_Kernel_Category, 8));
            
            //
            // CableProducts
            //
            list.Add(new BrowsableAttribute(false));
            // Records the name right after hiding the property. View3D and UserCamera repeat the
            // same pair, so the set ends up holding exactly these three names.
            s_createMap.Add("CableProducts");
            list.Add(new DisplayNameAttribute(Resources.PD_CableProducts_Item_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CableProducts_Item_Description));
            {
                // The braces scope attrs to this block, so each later block can declare the same
                // variable name again.
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CableProducts", attrs);
            }
            
            //
            // View3D
            //
            list.Clear();
            // View3D repeats the CableProducts pattern: hidden, recorded in s_createMap, with name
            // and description only and no category key.
            list.Add(new BrowsableAttribute(false));
            s_createMap.Add("View3D");
            list.Add(new DisplayNameAttribute(Resources.PD_View3D_Item_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_View3D_Item_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "View3D", attrs);
            }
            
            //
            // UserCamera
            //
            list.Clear();
            list.Add(new BrowsableAttribute(false));
            s_createMap.Add("UserCamera");
            list.Add(new DisplayNameAttribute(Resources.PD_UserCamera_Item_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_UserCamera_Item_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "UserCamera", attrs);
            }
            
            //
            // Purpose
            //
            list.Clear();
            // Purpose gets no CustomOrderPropertyAttribute. It carries
            // CustomUpdatePropertiesAttribute, which twelve blocks in this constructor attach:
            // Purpose, ModelUnit, IsManualMass, IsManualMassProp, Facet, CurveChordAng, the three
            // hidden Is* flags and their three dependent values.
            list.Add(new CustomUpdatePropertiesAttribute());
            // This is the string overload of EditorAttribute, taking an editor type name and a
            // base type name, both given here as the same assembly-qualified "type, assembly"
            // name. The presentation type is resolved by name when the editor is looked up, so
            // this assembly needs no compile-time reference to it, and a misspelt name only
            // surfaces at lookup.
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            // Category key and display name both come from PD_Purpose_Caption, so the property is
            // filed under a category that carries its own caption.
            key = Resources.PD_Purpose_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_Purpose_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_Purpose_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "Purpose", attrs);
            }
            
            //
            // MassUnit
            //
            list.Clear();
            // Order numbers count within a category. MassUnit, ModelUnit, ForceUnit and
            // ModelUserScale take 1 to 4 under PD_Std_Caption, while IsManualMass reuses 1 under
            // PD_Characteristics_Caption.
            list.Add(new CustomOrderPropertyAttribute(1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_Std_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_MassUnit_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_MassUnit_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "MassUnit", attrs);
            }
            
            //
            // ModelUnit
            //
            list.Clear();
            // Of the three unit options, only ModelUnit gets CustomUpdatePropertiesAttribute.
            list.Add(new CustomOrderPropertyAttribute(2));
            list.Add(new CustomUpdatePropertiesAttribute());
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_Std_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_ModelUnit_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_ModelUnit_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "ModelUnit", attrs);
            }
            
            //
            // ForceUnit
            //
            list.Clear();
            // ForceUnit has the same editor and category as MassUnit and takes order 3.
            list.Add(new CustomOrderPropertyAttribute(3));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_Std_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_ForceUnit_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_ForceUnit_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "ForceUnit", attrs);
            }
            
            //
            // ModelUserScale
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(4));
            // The range attribute has 0 and 100 as bounds and 1 as its third value, and is paired
            // with DoubleUpDownRangeEditor. The same three-number form appears for CurveChordAng
            // (1, 90, 1) and FaceTransparencyThreshold (0.0, 1.0, 0.1).
            list.Add(new CustomDoubleRangeAttribute(0, 100, 1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_Std_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_ModelUserScale_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_ModelUserScale_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "ModelUserScale", attrs);
            }
            
            //
            // IsManualMass
            //
            list.Clear();
            // IsManualMass is an IntParameter and, like every parameter-backed option here, is
            // edited with ParameterControlForOptions. The range (0, 1, 1) spans exactly the two
            // values listed in the property's own summary.
            list.Add(new CustomOrderPropertyAttribute(1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDoubleRangeAttribute(0, 1, 1));
            list.Add(new CustomUpdatePropertiesAttribute());
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_IsManualMass_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_IsManualMass_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "IsManualMass", attrs);
            }
            
            //
            // ManualMass
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(2));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            // IsDisabled receives the method group ManagedFuncImpl.IsManualMassDisabled, not a
            // bool. The attribute therefore holds a callback, and the disabled state is whatever
            // that callback returns when the attribute is consulted, not a value fixed when this
            // constructor runs.
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_ManualMass_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_ManualMass_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "ManualMass", attrs);
            }
            
            //
            // IgnoreReferenceObjectMasses
            //
            list.Clear();
            // IgnoreReferenceObjectMasses sets no EditorAttribute, so its property type's default
            // editor applies. SelectTransparentFacesByEdges, DontCloseView,
            // ParametersAfterCreating, DrawProfileOrPathArrows, MatePrecision, MateTime and UseRGK
            // are set up the same way.
            list.Add(new CustomOrderPropertyAttribute(3));
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_IgnoreReferenceObjectMasses_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_IgnoreReferenceObjectMasses_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "IgnoreReferenceObjectMasses", attrs);
            }
            
            //
            // IsManualMassProp
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(4));
            // IsManualMassProp is gated by IsMassPropSupportedDisabled, a different callback from
            // the IsManualMassPropDisabled one that the ten options after it use.
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsMassPropSupportedDisabled });
            list.Add(new CustomUpdatePropertiesAttribute());
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_IsManualMassProp_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_IsManualMassProp_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "IsManualMassProp", attrs);
            }
            
            //
            // CenterGravityX
            //
            list.Clear();
            // CenterGravityX starts a run of ten options with orders 5 to 14 that all pass
            // ManagedFuncImpl.IsManualMassPropDisabled as their IsDisabled callback.
            // MomentInertiaLCS at 8 is the only one of them edited with a combo box instead of
            // ParameterControlForOptions.
            list.Add(new CustomOrderPropertyAttribute(5));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CenterGravityX_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CenterGravityX_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CenterGravityX", attrs);
            }
            
            //
            // CenterGravityY
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(6));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CenterGravityY_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CenterGravityY_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CenterGravityY", attrs);
            }
            
            //
            // CenterGravityZ
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(7));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CenterGravityZ_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CenterGravityZ_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CenterGravityZ", attrs);
            }
            
            //
            // MomentInertiaLCS
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(8));
            // CollectionDocGetter receives ManagedFuncImpl.GetMainLCSObjId as a callback, and
            // ComboBoxEditor is attached. FrontLCSID further down is configured with the same
            // pair.
            list.Add(new CustomCollectionAttribute() { CollectionDocGetter = ManagedFuncImpl.GetMainLCSObjId });
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_MomentInertiaLCS_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_MomentInertiaLCS_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "MomentInertiaLCS", attrs);
            }
            
            //
            // AxialMomentInertiaXX
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(9));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_AxialMomentInertiaXX_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_AxialMomentInertiaXX_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "AxialMomentInertiaXX", attrs);
            }
            
            //
            // AxialMomentInertiaYY
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(10));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_AxialMomentInertiaYY_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_AxialMomentInertiaYY_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "AxialMomentInertiaYY", attrs);
            }
            
            //
            // AxialMomentInertiaZZ
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(11));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_AxialMomentInertiaZZ_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_AxialMomentInertiaZZ_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "AxialMomentInertiaZZ", attrs);
            }
            
            //
            // CentrifugalMomentInertiaXY
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(12));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CentrifugalMomentInertiaXY_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CentrifugalMomentInertiaXY_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CentrifugalMomentInertiaXY", attrs);
            }
            
            //
            // CentrifugalMomentInertiaXZ
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(13));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CentrifugalMomentInertiaXZ_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CentrifugalMomentInertiaXZ_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CentrifugalMomentInertiaXZ", attrs);
            }
            
            //
            // CentrifugalMomentInertiaYZ
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(14));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            list.Add(new CustomDynamicDisabledAttribute() { IsDisabled = ManagedFuncImpl.IsManualMassPropDisabled });
            key = Resources.PD_Characteristics_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CentrifugalMomentInertiaYZ_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CentrifugalMomentInertiaYZ_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CentrifugalMomentInertiaYZ", attrs);
            }
            
            //
            // OrientationCoordinates
            //
            list.Clear();
            // The PD_MarkWorkplane3D_Caption category holds three options ordered 1 to 3:
            // OrientationCoordinates, ShowWokplaneNames and FontWPSize.
            list.Add(new CustomOrderPropertyAttribute(1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_MarkWorkplane3D_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_OrientationCoordinates_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_OrientationCoordinates_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "OrientationCoordinates", attrs);
            }
            
            //
            // ShowWokplaneNames
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(2));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_MarkWorkplane3D_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_ShowWokplaneNames_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_ShowWokplaneNames_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "ShowWokplaneNames", attrs);
            }
            
            //
            // FontWPSize
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(3));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            // The range runs from 0.000000001 up to Double.MaxValue, so it starts just above zero.
            // A value of 0 lies outside it, 1e-9 is its lowest point, and no finite double exceeds
            // the top. The third value is 1.0.
            list.Add(new CustomDoubleRangeAttribute(0.000000001, Double.MaxValue, 1.0));
            key = Resources.PD_MarkWorkplane3D_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_FontWPSize_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_FontWPSize_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "FontWPSize", attrs);
            }
            
            //
            // FaceTransparencyThreshold
            //
            list.Clear();
            // FaceTransparencyThreshold and SelectTransparentFacesByEdges form the
            // PD_SelectEdge_Category group with orders 1 and 2. The threshold gets range 0.0 to
            // 1.0 with 0.1 as its third value.
            list.Add(new CustomOrderPropertyAttribute(1));
            list.Add(new CustomDoubleRangeAttribute(0.0, 1.0, 0.1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation"));
            key = Resources.PD_SelectEdge_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_FaceTransparencyThreshold_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_FaceTransparencyThreshold_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "FaceTransparencyThreshold", attrs);
            }
            
            //
            // SelectTransparentFacesByEdges
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(2));
            key = Resources.PD_SelectEdge_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_SelectTransparentFacesByEdges_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_SelectTransparentFacesByEdges_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "SelectTransparentFacesByEdges", attrs);
            }
            
            //
            // DontCloseView
            //
            list.Clear();
            // In the PD_Settings3D_Item_Caption category the four blocks carry orders 3, 2, 4 and
            // 1, in that sequence, for DontCloseView, ParametersAfterCreating,
            // DrawProfileOrPathArrows and FrontLCSID. The numbers, not the position of each block,
            // are what is passed as the order.
            list.Add(new CustomOrderPropertyAttribute(3));
            key = Resources.PD_Settings3D_Item_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_DontCloseView_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_DontCloseView_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "DontCloseView", attrs);
            }
            
            //
            // ParametersAfterCreating
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(2));
            key = Resources.PD_Settings3D_Item_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_ParametersAfterCreating_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_ParametersAfterCreating_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "ParametersAfterCreating", attrs);
            }
            
            //
            // DrawProfileOrPathArrows
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(4));
            key = Resources.PD_Settings3D_Item_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_DrawProfileOrPathArrows_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_DrawProfileOrPathArrows_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "DrawProfileOrPathArrows", attrs);
            }
            
            //
            // FrontLCSID
            //
            list.Clear();
            // FrontLCSID reuses the GetMainLCSObjId collection callback and ComboBoxEditor already
            // set up for MomentInertiaLCS, and is first in its category.
            list.Add(new CustomOrderPropertyAttribute(1));
            list.Add(new CustomCollectionAttribute() { CollectionDocGetter = ManagedFuncImpl.GetMainLCSObjId });
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_Settings3D_Item_Caption;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_FrontLCSID_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_FrontLCSID_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "FrontLCSID", attrs);
            }
            
            //
            // MateRegenerationSolverType
            //
            list.Clear();
            // The four Mate options are numbered MateTime 1, MateRegenerationSolverType 2,
            // MatePrecision 3 and CollisionDetectionMethod 4. The two enum ones get
            // EnumComboBoxEditor, and their properties at the end of the class read and write
            // through the document rather than through a parameter field.
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomOrderPropertyAttribute(2));
            key = Resources.PD_Mate_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_MateRegenerationSolverType_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_MateRegenerationSolverType_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "MateRegenerationSolverType", attrs);
            }
            
            //
            // CollisionDetectionMethod
            //
            list.Clear();
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomOrderPropertyAttribute(4));
            key = Resources.PD_Mate_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CollisionDetectionMethod_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CollisionDetectionMethod_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CollisionDetectionMethod", attrs);
            }
            
            //
            // MatePrecision
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(3));
            key = Resources.PD_Mate_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_MatePrecision_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_MatePrecision_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "MatePrecision", attrs);
            }
            
            //
            // MateTime
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(1));
            key = Resources.PD_Mate_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_MateTime_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_MateTime_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "MateTime", attrs);
            }
            
            //
            // UseRGK
            //
            list.Clear();
            // UseRGK has no fixed visibility: CustomDynamicBrowsableAttribute stores
            // ManagedFuncImpl.IsRGKModuleSupported as its IsBrowsable callback, unlike the fixed
            // BrowsableAttribute(false) used for the hidden entries.
            list.Add(new CustomDynamicBrowsableAttribute() { IsBrowsable = ManagedFuncImpl.IsRGKModuleSupported });
            list.Add(new CustomOrderPropertyAttribute(1));
            key = Resources.PD_Kernel_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_UseRGK_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_UseRGK_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "UseRGK", attrs);
            }
            
            //
            // matePrecision
            //
            list.Clear();
            // matePrecision, mateRegenerationStepsAllowed and LinearUnit take their category key
            // from PD_NULL_string and get no order, editor or range. Whether a CategoryAttribute
            // is added depends only on that resource passing the IsNullOrEmpty test. The
            // lower-case "matePrecision" is a different string from "MatePrecision" above and gets
            // its own call.
            key = Resources.PD_NULL_string;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_matePrecision_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_matePrecision_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "matePrecision", attrs);
            }
            
            //
            // mateRegenerationStepsAllowed
            //
            list.Clear();
            key = Resources.PD_NULL_string;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_mateRegenerationStepsAllowed_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_mateRegenerationStepsAllowed_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "mateRegenerationStepsAllowed", attrs);
            }
            
            //
            // LinearUnit
            //
            list.Clear();
            key = Resources.PD_NULL_string;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_LinearUnit_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_LinearUnit_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "LinearUnit", attrs);
            }
            
            //
            // Facet
            //
            list.Clear();
            // Facet opens the PD_FacetType_Category group: Facet 1, CurveChordAng 2, CurveChordTol
            // 3, SurfacePlaneAng 4 and SurfacePlaneTol 5. The three Is* flags in between get no
            // order and are hidden.
            list.Add(new CustomOrderPropertyAttribute(1));
            list.Add(new CustomUpdatePropertiesAttribute());
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation",
                "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_Facet_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_Facet_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "Facet", attrs);
            }
            
            //
            // CurveChordAng
            //
            list.Clear();
            list.Add(new CustomOrderPropertyAttribute(2));
            // The range runs from 1 to 90 with 1 as its third value, so unlike SurfacePlaneAng (0,
            // 90, 1), an angle of 0 falls outside it.
            list.Add(new CustomDoubleRangeAttribute(1, 90, 1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomUpdatePropertiesAttribute());
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CurveChordAng_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CurveChordAng_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CurveChordAng", attrs);
            }
            
            //
            // IsCurveChordTolerance
            //
            list.Clear();
            // IsCurveChordTolerance is hidden with BrowsableAttribute(false). The next block names
            // it in CustomDisabledByAttribute, so this flag is tied to CurveChordTol only through
            // that string.
            list.Add(new CustomUpdatePropertiesAttribute());
            list.Add(new BrowsableAttribute(false));
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_IsCurveChordTolerance_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_IsCurveChordTolerance_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "IsCurveChordTolerance", attrs);
            }
            
            //
            // CurveChordTol
            //
            list.Clear();
            // CustomDisabledByAttribute refers to the flag by property name, so the string must
            // match the hidden block above exactly. CheckDoubleUpDownRangeEditor is attached only
            // to the three values that depend on a flag. Here the range is 0 to 50 with 0.001 as
            // its third value.
            list.Add(new CustomDisabledByAttribute("IsCurveChordTolerance"));
            list.Add(new CustomOrderPropertyAttribute(3));
            list.Add(new CustomDoubleRangeAttribute(0, 50, 0.001));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomUpdatePropertiesAttribute());
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_CurveChordTol_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_CurveChordTol_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "CurveChordTol", attrs);
            }
            
            //
            // IsSurfacePlaneAngle
            //
            list.Clear();
            list.Add(new CustomUpdatePropertiesAttribute());
            list.Add(new BrowsableAttribute(false));
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_IsSurfacePlaneAngle_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_IsSurfacePlaneAngle_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "IsSurfacePlaneAngle", attrs);
            }
            
            //
            // SurfacePlaneAng
            //
            list.Clear();
            // Same flag-and-value pattern as CurveChordTol, this time for IsSurfacePlaneAngle and
            // SurfacePlaneAng, with range 0 to 90 and 1 as the third value.
            list.Add(new CustomDisabledByAttribute("IsSurfacePlaneAngle"));
            list.Add(new CustomOrderPropertyAttribute(4));
            list.Add(new CustomDoubleRangeAttribute(0, 90, 1));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomUpdatePropertiesAttribute());
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_SurfacePlaneAng_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_SurfacePlaneAng_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "SurfacePlaneAng", attrs);
            }
            
            //
            // IsSurfacePlaneTolerance
            //
            list.Clear();
            list.Add(new CustomUpdatePropertiesAttribute());
            list.Add(new BrowsableAttribute(false));
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_IsSurfacePlaneTolerance_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_IsSurfacePlaneTolerance_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "IsSurfacePlaneTolerance", attrs);
            }
            
            //
            // SurfacePlaneTol
            //
            list.Clear();
            // Third flag-and-value pair; its range and third value match CurveChordTol (0, 50,
            // 0.001).
            list.Add(new CustomDisabledByAttribute("IsSurfacePlaneTolerance"));
            list.Add(new CustomOrderPropertyAttribute(5));
            list.Add(new CustomDoubleRangeAttribute(0, 50, 0.001));
            list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation"));
            list.Add(new CustomUpdatePropertiesAttribute());
            key = Resources.PD_FacetType_Category;
            if (!String.IsNullOrEmpty(key))
                list.Add(new CategoryAttribute(key));
            list.Add(new DisplayNameAttribute(Resources.PD_SurfacePlaneTol_Caption));
            list.Add(new DescriptionAttribute(Resources.PD_SurfacePlaneTol_Description));
            {
                Attribute[] attrs = list.ToArray();
                AttributePropertyManager.AddAttributes(typeof(Settings3D), "SurfacePlaneTol", attrs);
            }
            
            // Class-level category order is passed last, after every property block. The array
            // holds the nine entries built at the top, in index order 0 to 8.
            AttributePropertyManager.AddClassAttributes(typeof(Settings3D), classOrderList.ToArray());
        }


        /// <summary>
        /// Passes the native pointer and the ownership flag to SettingsGroup.
        /// MarshalAs(UnmanagedType.U1) marshals the bool as a single byte for native callers.
        /// </summary>
        public Settings3D(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // Despite its name, needDisposing becomes true only when Init returns normally. If
            // Init throws, the finally block still sees false and calls Dispose(true) on the
            // half-built object before the exception reaches the caller, who never gets a
            // reference to it.
            bool needDisposing = false;
            try
            {
                Init();
                needDisposing = true;
            }
            finally
            {
                if (!needDisposing)
                    Dispose(true);
            }
        }


        /// <summary>
        /// Copies source's native options into this object's, then rebuilds the managed side. The
        /// source pointer is fetched first, in read-only mode, so if that call throws, this
        /// object's options are left untouched. A null source raises NullReferenceException at that
        /// same call, which is why AssignBaseOptions checks for null before calling.
        /// </summary>
        public unsafe void Assign(Settings3D source)
        {
            OptionsContext oldContext;
            var sourcePointer = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourcePointer);

            // Runs after the native copy, so it sees the values just taken from source.
            ApplyToObjectParams();

            // Context is saved after the copy and before RefillCollections, then set again with
            // SetContextToOptions. Whatever context this object had before the refill is therefore
            // restored after it.
            oldContext = Context;
            RefillCollections();
            SetContextToOptions(oldContext);
        }


        /// <summary>
        /// Copies only when source has exactly this object's runtime type. The GetType() comparison
        /// rejects other SettingsGroup types and any subclass when this is a plain Settings3D, and
        /// null is skipped; in every rejected case the method returns with no change and no error.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if(source != null)
            {
                var thisType = GetType();

                if (source.GetType() == thisType)
                    Assign((Settings3D)source);
            }
        }


        #region API
        //
        // Свойства групп
        //
        public CableProducts CableProducts { get; internal set; }


        /// <summary>
        /// View3D and UserCamera, like CableProducts, have internal setters, so only code in this
        /// assembly can replace them; their names are the three recorded in s_createMap.
        /// </summary>
        public View3D View3D { get; internal set; }


        public UserCamera UserCamera { get; internal set; }


        /// <summary>
        /// Использование ручного задания массы
        ///<para>0 - Use computed mass</para>
        ///<para>1 - Use manual mass</para>
        /// </summary>
        private IntParameter _IsManualMass;
        /// <summary>
        /// The setter is empty: assigning IsManualMass leaves _IsManualMass unchanged. Through this
        /// property, the option can only be changed via the IntParameter the getter returns, and
        /// the getter returns null while the field is unassigned.
        /// </summary>
        public IntParameter IsManualMass { get { return _IsManualMass; } set { } }


        /// <summary>
        /// Масса
        /// </summary>
        private DoubleParameter _ManualMass;
        /// <summary>
        /// Edited with ParameterControlForOptions and gated by the IsManualMassDisabled callback
        /// registered in the static constructor. As with every parameter property here, the setter
        /// discards the value it is given.
        /// </summary>
        public DoubleParameter ManualMass { get { return _ManualMass; } set { } }


        /// <summary>
        /// Координата центра тяжести по оси x
        /// </summary>
        private DoubleParameter _CenterGravityX;
        /// <summary>
        /// CenterGravityX, Y and Z each keep one DoubleParameter. All three are gated by the same
        /// IsManualMassPropDisabled callback, at orders 5 to 7.
        /// </summary>
        public DoubleParameter CenterGravityX { get { return _CenterGravityX; } set { } }


        /// <summary>
        /// Координата центра тяжести по оси y
        /// </summary>
        private DoubleParameter _CenterGravityY;
        public DoubleParameter CenterGravityY { get { return _CenterGravityY; } set { } }


        /// <summary>
        /// Координата центра тяжести по оси z
        /// </summary>
        private DoubleParameter _CenterGravityZ;
        public DoubleParameter CenterGravityZ { get { return _CenterGravityZ; } set { } }


        /// <summary>
        /// Осевой момент инерции
        /// </summary>
        private DoubleParameter _AxialMomentInertiaXX;
        /// <summary>
        /// The three axial moments take orders 9 to 11 under Characteristics, right after
        /// MomentInertiaLCS at 8, and share its IsManualMassPropDisabled callback.
        /// </summary>
        public DoubleParameter AxialMomentInertiaXX { get { return _AxialMomentInertiaXX; } set { } }


        /// <summary>
        /// Осевой момент инерции
        /// </summary>
        private DoubleParameter _AxialMomentInertiaYY;
        public DoubleParameter AxialMomentInertiaYY { get { return _AxialMomentInertiaYY; } set { } }


        /// <summary>
        /// Осевой момент инерции
        /// </summary>
        private DoubleParameter _AxialMomentInertiaZZ;
        public DoubleParameter AxialMomentInertiaZZ { get { return _AxialMomentInertiaZZ; } set { } }


        /// <summary>
        /// Центробежный момент инерции
        /// </summary>
        private DoubleParameter _CentrifugalMomentInertiaXY;
        /// <summary>
        /// The centrifugal moments take orders 12 to 14 and, like the axial ones, are gated by
        /// IsManualMassPropDisabled.
        /// </summary>
        public DoubleParameter CentrifugalMomentInertiaXY { get { return _CentrifugalMomentInertiaXY; } set { } }


        /// <summary>
        /// Центробежный момент инерции
        /// </summary>
        private DoubleParameter _CentrifugalMomentInertiaXZ;
        public DoubleParameter CentrifugalMomentInertiaXZ { get { return _CentrifugalMomentInertiaXZ; } set { } }


        /// <summary>
        /// Центробежный момент инерции
        /// </summary>
        private DoubleParameter _CentrifugalMomentInertiaYZ;
        public DoubleParameter CentrifugalMomentInertiaYZ { get { return _CentrifugalMomentInertiaYZ; } set { } }


        /// <summary>
        /// Высота шрифта надписей на плоскостях
        /// </summary>
        private DoubleParameter _FontWPSize;
        /// <summary>
        /// The range registered for this option starts at 1e-9, so 0 lies below it. The empty
        /// setter means assigning the property itself has no effect.
        /// </summary>
        public DoubleParameter FontWPSize { get { return _FontWPSize; } set { } }


        /// <summary>
        /// Граничное значение светового баланса для выбора грани по ребрам.
        ///<para>При выборе ребра или контура меняет прозрачность граней (см. "Происхождение" опции "Выбирать грани по ребрам") (при значении ниже граничного - заменяет на полностью непрозрачные, при значении равном или выше граничного - на прозрачные).</para>
        /// </summary>
        private DoubleParameter _FaceTransparencyThreshold;
        /// <summary>
        /// Registered with range 0.0 to 1.0 and 0.1 as third value under PD_SelectEdge_Category.
        /// The empty setter means assigning the property itself has no effect.
        /// </summary>
        public DoubleParameter FaceTransparencyThreshold { get { return _FaceTransparencyThreshold; } set { } }
        //
        // Свойства
        //
        /// <summary>
        /// Желаемый солвер для регенераций модели
        /// </summary>
        public unsafe SolverType MateRegenerationSolverType
        {
            get
            {
                // The value comes from the document reached through Context, not from this
                // object's native options. A Context without a document therefore fails here
                // rather than returning a default.
                int result = ManagedFuncImpl.GetMateRegenerationSolverType(Context.Document.GetDocument());
                // GC.KeepAlive(this) after the native call keeps this instance reachable until the
                // call has returned, so it cannot be finalized while the call is running.
                GC.KeepAlive(this);
                // The int is cast without a check: a value outside SolverType's named members
                // still becomes a SolverType, so 99 comes back as (SolverType)99.
                return (SolverType)result;
            }
            set
            {
                // The enum is passed as its underlying int, so any SolverType value, named or not,
                // is sent to the document unchanged.
                ManagedFuncImpl.SetMateRegenerationSolverType(Context.Document.GetDocument(), (int)value);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Метод обнаружения коллизий
        /// </summary>
        public unsafe CollisionDetectionMethod CollisionDetectionMethod
        {
            get
            {
                // Same path as MateRegenerationSolverType: the value is read from the context's
                // document, and the object is kept alive until the call returns.
                int result = ManagedFuncImpl.GetCollisionDetectionMethod(Context.Document.GetDocument());
                GC.KeepAlive(this);
                // The unchecked cast applies here too; an int with no matching
                // CollisionDetectionMethod member is returned as-is.
                return (CollisionDetectionMethod)result;
            }
            set
            {
                // Written to the context's document as its underlying int, so it does not go
                // through this object's native options or Assign's copy.
                ManagedFuncImpl.SetCollisionDetectionMethod(Context.Document.GetDocument(), (int)value);
                GC.KeepAlive(this);
            }
        }
        #endregion
    }
}
