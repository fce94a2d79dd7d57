/*
 * Exposes a group of dimension settings backed by a native settings block, together with the
 * metadata a properties grid needs to show and edit them. The static constructor builds one
 * attribute list per property name and hands it to AttributePropertyManager: sort order, editor,
 * allowed range, category, display name, description and, for the two scale factors, a dynamic
 * disabled check. It then registers the order of the categories for the whole class. Each instance
 * wraps a native pointer passed to SettingsGroup; construction runs Init and releases the base if
 * Init throws. Assign copies native data from another instance and then re-syncs the managed
 * parameters, collections and context, and AssignBaseOptions routes to Assign when the runtime
 * types match exactly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    public partial class Dimension : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Dimension* GetCastedOptionsWithException(bool writable = true)
        {
            // The generic base overload does the cast. The writable flag is passed through
            // unchanged; Assign asks for the source with false and for its own target with true.
            return GetCastedOptionsWithException<NativeSettings.Dimension>(writable);
        }

        /// <summary>
        /// Static and shared by every Dimension instance. It is filled once by the static
        /// constructor, and "AltDimension" is the only name added in this class. SortedSet ignores
        /// duplicate adds, so adding a name a second time leaves a single entry.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();

        /// <summary>
        /// None of these backing fields is assigned in this class. Each property below has a getter
        /// that returns its field and an empty setter.
        /// </summary>
        private DoubleParameter _ScaleFactor;

        public DoubleParameter ScaleFactor
        {
            get { return _ScaleFactor; }
            // The empty setter makes assignment compile but discards the value without an
            // exception, so the field keeps the same parameter object.
            set { /*read only*/ }
        }

        private DoubleParameter _AltScaleFactor;

        public DoubleParameter AltScaleFactor
        {
        	get { return _AltScaleFactor; }
        	set { /*read only*/ }
        }

        private DoubleParameter _LinearPrecision;

        public DoubleParameter LinearPrecision
        {
        	get { return _LinearPrecision; }
        	set { /*read only*/ }
        }

        private IntParameter _LinearMinimumDigits;

        public IntParameter LinearMinimumDigits
        {
        	get { return _LinearMinimumDigits; }
        	set { /*read only*/ }
        }

        private DoubleParameter _AnglePrecision;

        public DoubleParameter AnglePrecision
        {
        	get { return _AnglePrecision; }
        	set { /*read only*/ }
        }

        private IntParameter _AngleMinimumDigits;

        public IntParameter AngleMinimumDigits
        {
        	get { return _AngleMinimumDigits; }
        	set { /*read only*/ }
        }

        private IntParameter _Qual;

        public IntParameter Qual
        {
        	get { return _Qual; }
        	set { /*read only*/ }
        }

        /// <summary>
        /// Only code in this assembly can set this property. Its attribute registration hides it
        /// from property browsing, and its name is recorded in s_createMap.
        /// </summary>
        public AltDimension AltDimension { get; internal set; }

        /// <summary>
        /// Runs once for the type, before first use, and registers metadata keyed by plain
        /// property-name strings. Renaming a property therefore also needs the matching string
        /// changed here, or its attributes no longer attach to it.
        /// </summary>
        static Dimension()
        {
            Type settingsType = typeof(Dimension);

            string categoryName;
            List<System.Attribute> attrList;
            List<System.Attribute> classAttrList;

            // A single list is reused for every property and cleared after each registration.
            // ToArray copies the current contents, so a later Clear does not empty arrays that
            // were already registered.
            attrList = new List<System.Attribute>();
            classAttrList = new List<System.Attribute>();

            // Categories are ordered by their localized names, from 1 to 5: linear first, then
            // dimension scale, general dimension items, angle, and alternate scale last. Property
            // registrations below use the same resource keys, so their category strings match
            // these entries.
            classAttrList.Add(new CustomCategoryOrderAttribute(Resources.ResourceManager.GetString("PD_LinearDimension_Category", Resources.Culture), 1));
            classAttrList.Add(new CustomCategoryOrderAttribute(Resources.ResourceManager.GetString("PD_DimensionScale_Category", Resources.Culture), 2));
            classAttrList.Add(new CustomCategoryOrderAttribute(Resources.ResourceManager.GetString("PD_Dimension_Item_Caption", Resources.Culture), 3));
            classAttrList.Add(new CustomCategoryOrderAttribute(Resources.ResourceManager.GetString("PD_AngleDimension_Category", Resources.Culture), 4));
            classAttrList.Add(new CustomCategoryOrderAttribute(Resources.ResourceManager.GetString("PD_AltDimensionScale_Category", Resources.Culture), 5));

            // Within a category, order 1 puts the enum-like choice ahead of the related factor,
            // which gets order 2. For example, AltScale (1) is shown above AltScaleFactor (2).
            attrList.Add(new CustomOrderPropertyAttribute(1));
            attrList.Add(new CustomUpdatePropertiesAttribute());

            // The editor is named by an assembly-qualified type string, so this assembly needs no
            // compile-time reference to the presentation assembly. The same string is given as
            // both the editor type and its base type.
            string enumEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
            attrList.Add(new EditorAttribute(enumEditorType, enumEditorType));

            categoryName = Resources.ResourceManager.GetString("PD_AltDimensionScale_Category", Resources.Culture);
            // A category is added only for a non-empty resource string. ResourceManager.GetString
            // returns null for a missing key, so a missing entry leaves the property in the grid's
            // default category.
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AltScale_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AltScale_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "AltScale", attrList.ToArray());

            attrList.Clear();


            attrList.Add(new CustomOrderPropertyAttribute(2));

            // This is the second editor string, used for numeric parameter properties. The enum
            // editor above is used for choice properties.
            string parameterEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            attrList.Add(new CustomUpdatePropertiesAttribute());

            // The disabled state is not fixed. The grid calls this delegate with the object being
            // edited, and ManagedFuncImpl.IsUserAltDimensionScale gives the answer each time it is
            // asked.
            CustomDynamicDisabledAttribute attrToAltDimScaleDisabled = new CustomDynamicDisabledAttribute();
            attrToAltDimScaleDisabled.IsDisabled = new Func<object, bool>(ManagedFuncImpl.IsUserAltDimensionScale);
            attrList.Add(attrToAltDimScaleDisabled);

            // The minimum of 1e-9 keeps the alternate factor strictly positive. A value of 0 or
            // below is out of range, and the upper limit is Double.MaxValue.
            attrList.Add(new CustomDoubleRangeAttribute(1e-9, Double.MaxValue, 1.0));

            categoryName = Resources.ResourceManager.GetString("PD_AltDimensionScale_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AltScaleFactor_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AltScaleFactor_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "AltScaleFactor", attrList.ToArray());

            attrList.Clear();


            // Scale and ScaleFactor repeat the pattern of the alternate pair, with their own
            // category and the IsUserDimensionScale check for the disabled state.
            attrList.Add(new CustomOrderPropertyAttribute(1));
            attrList.Add(new CustomUpdatePropertiesAttribute());

            attrList.Add(new EditorAttribute(enumEditorType, enumEditorType));

            categoryName = Resources.ResourceManager.GetString("PD_DimensionScale_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Scale_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Scale_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "Scale", attrList.ToArray());

            attrList.Clear();


            attrList.Add(new CustomOrderPropertyAttribute(2));

            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            // The range is the same as for AltScaleFactor: greater than zero, with 1e-9 as the
            // lowest accepted value.
            attrList.Add(new CustomDoubleRangeAttribute(1e-9, Double.MaxValue, 1.0));

            CustomDynamicDisabledAttribute attrToDimScaleDisabled = new CustomDynamicDisabledAttribute();
            attrToDimScaleDisabled.IsDisabled = new Func<object, bool>(ManagedFuncImpl.IsUserDimensionScale);
            attrList.Add(attrToDimScaleDisabled);

            attrList.Add(new CustomUpdatePropertiesAttribute());

            categoryName = Resources.ResourceManager.GetString("PD_DimensionScale_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ScaleFactor_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ScaleFactor_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "ScaleFactor", attrList.ToArray());

            attrList.Clear();


            // ApplyScaleToProjectionDimensions gets only a category, a name and a description. It
            // has no order or editor attribute, so the grid uses its defaults for both.
            categoryName = Resources.ResourceManager.GetString("PD_DimensionScale_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ApplyScaleToProjectionDimensions_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ApplyScaleToProjectionDimensions_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "ApplyScaleToProjectionDimensions", attrList.ToArray());

            attrList.Clear();


            // Standard is the first item of the general dimension category and uses the enum combo
            // editor.
            attrList.Add(new CustomOrderPropertyAttribute(1));

            attrList.Add(new EditorAttribute(enumEditorType, enumEditorType));

            categoryName = Resources.ResourceManager.GetString("PD_Dimension_Item_Caption", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_DimensionStandard_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_DimensionStandard_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "Standard", attrList.ToArray());

            attrList.Clear();


            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            // Qual accepts integers from 0 up to Int32.MaxValue, so negative values are out of
            // range.
            attrList.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));

            categoryName = Resources.ResourceManager.GetString("PD_Dimension_Item_Caption", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Qual_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Qual_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "Qual", attrList.ToArray());

            attrList.Clear();


            // GroupOffset and TolerSpace, like ApplyScaleToProjectionDimensions, receive only
            // category and text attributes.
            categoryName = Resources.ResourceManager.GetString("PD_Dimension_Item_Caption", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_GroupOffset_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_GroupOffset_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "GroupOffset", attrList.ToArray());

            attrList.Clear();


            categoryName = Resources.ResourceManager.GetString("PD_Dimension_Item_Caption", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_TolerSpace_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_TolerSpace_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "TolerSpace", attrList.ToArray());

            attrList.Clear();


            // The linear and angle blocks share one layout: units at order 1, minimum digits at 2
            // and precision at 3. Precision is therefore shown after minimum digits even though it
            // is registered before it.
            attrList.Add(new CustomOrderPropertyAttribute(1));

            attrList.Add(new EditorAttribute(enumEditorType, enumEditorType));

            categoryName = Resources.ResourceManager.GetString("PD_LinearDimension_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LinearUnits_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LinearUnits_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "LinearUnits", attrList.ToArray());

            attrList.Clear();


            attrList.Add(new CustomOrderPropertyAttribute(3));

            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            // Unlike the scale factors, precision ranges start at 0 inclusive, so 0 is a valid
            // value; negative values are out of range.
            attrList.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.01));

            categoryName = Resources.ResourceManager.GetString("PD_LinearDimension_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LinearPrecision_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LinearPrecision_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "LinearPrecision", attrList.ToArray());

            attrList.Clear();


            attrList.Add(new CustomOrderPropertyAttribute(2));

            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            // Minimum digits is an integer with a range starting at 0, the same as Qual.
            attrList.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));

            categoryName = Resources.ResourceManager.GetString("PD_LinearDimension_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LinearMinimumDigits_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LinearMinimumDigits_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "LinearMinimumDigits", attrList.ToArray());

            attrList.Clear();




            attrList.Add(new CustomOrderPropertyAttribute(1));

            attrList.Add(new EditorAttribute(enumEditorType, enumEditorType));

            categoryName = Resources.ResourceManager.GetString("PD_AngleDimension_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AngleUnits_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AngleUnits_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "AngleUnits", attrList.ToArray());

            attrList.Clear();



            attrList.Add(new CustomOrderPropertyAttribute(3));

            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            // Angle precision uses the same range as linear precision: 0 up to Double.MaxValue.
            attrList.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.01));

            categoryName = Resources.ResourceManager.GetString("PD_AngleDimension_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AnglePrecision_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AnglePrecision_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "AnglePrecision", attrList.ToArray());

            attrList.Clear();


            attrList.Add(new CustomOrderPropertyAttribute(2));

            attrList.Add(new EditorAttribute(parameterEditorType, parameterEditorType));

            attrList.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));

            categoryName = Resources.ResourceManager.GetString("PD_AngleDimension_Category", Resources.Culture);
            if (!String.IsNullOrEmpty(categoryName))
            {
                attrList.Add(new CategoryAttribute(categoryName));
            }

            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AngleMinimumDigits_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AngleMinimumDigits_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "AngleMinimumDigits", attrList.ToArray());

            attrList.Clear();



            // AltDimension is hidden with Browsable(false) but still gets a display name and
            // description, and is the one entry added to s_createMap.
            attrList.Add(new BrowsableAttribute(false));

            s_createMap.Add("AltDimension");
            attrList.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_AltDimension_Item_Caption", Resources.Culture)));

            attrList.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_AltDimension_Item_Description", Resources.Culture)));

            AttributePropertyManager.AddAttributes(settingsType, "AltDimension", attrList.ToArray());

            attrList.Clear();


            // Class-level category ordering is registered last, after every property-level
            // registration.
            AttributePropertyManager.AddClassAttributes(settingsType, classAttrList.ToArray());
        }

        /// <summary>
        /// The bool is marshalled as one byte for interop callers. The pointer and the ownership
        /// flag go straight to SettingsGroup before Init runs.
        /// </summary>
        public Dimension(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
        {
            // A success flag with finally is used here instead of catch. If Init throws, the base
            // is disposed and the original exception then propagates unchanged, so no half-built
            // object keeps the native options alive.
            bool success = false;
            try
            {
                Init();
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Copies another group's native settings into this one. A null source throws a
        /// NullReferenceException at the first call, and either object being disposed throws
        /// through GetCastedOptionsWithException.
        /// </summary>
        public unsafe void Assign(Dimension source)
        {
            NativeSettings.Dimension* data = source.GetCastedOptionsWithException(false);
            // The native copy happens first. The managed side is then refreshed from native data
            // by ApplyToObjectParams, so cached parameter objects reflect the copied values.
            NativeSettings.Assign(GetCastedOptionsWithException(true), data);
            ApplyToObjectParams();
            // Context is captured before RefillCollections and set back afterwards, so the context
            // in effect before the refill is reapplied once the collections are rebuilt.
            OptionsContext context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        /// <summary>
        /// A null source does nothing. A source whose runtime type is not exactly this object's
        /// type is also ignored without an exception, so nothing is copied in either case.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                Type type = GetType();

                // The check uses exact type equality, not an is test. A source of a type derived
                // from Dimension therefore fails it and is not assigned.
                if (source.GetType() == type)
                {
                    Assign((Dimension)source);
                }
            }
        }
    }
}
