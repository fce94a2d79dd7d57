/*
 * Describes the page-zones settings group to the properties dialog and binds it to a native
 * settings block. The static constructor runs once per type. Through AttributePropertyManager it
 * registers a category ranking for the class and, for each property by name, its editor, numeric
 * range, display order, category, caption, description, visibility and dynamic-disable test. All
 * of its text comes from the shared resource strings. An instance wraps a native pointer, runs
 * Init in its constructor and disposes itself if that fails. Assign copies another PageZones'
 * native values into this one and then resyncs the managed parameters and collections;
 * AssignBaseOptions forwards to it only when the source has exactly the same runtime type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.Windows;
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
    public unsafe partial class PageZones : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.PageZones* GetCastedOptionsWithException(bool writable = true)
        {
            // Forwards to the generic base helper with this group's native struct type, so callers
            // get a typed pointer. Pass false when only reading, as Assign does for its source.
            return GetCastedOptionsWithException<NativeSettings.PageZones>(writable);
        }

        /// <summary>
        /// Static sorted set of strings, created empty by the static constructor. Being a
        /// SortedSet, it keeps entries unique and ordered under the default string comparer.
        /// </summary>
        internal static System.Collections.Generic.SortedSet<String> s_createMap;
        /// <summary>
        /// Backing fields read by the StepX, StepY, OffsetX and OffsetY getters at the end of the
        /// class.
        /// </summary>
        private DoubleParameter _StepX;
        private DoubleParameter _StepY;
        private DoubleParameter _OffsetX;
        private DoubleParameter _OffsetY;
        /// <summary>
        /// Runs once, before the type is first used, and attaches design-time metadata to PageZones
        /// outside the property declarations. It registers class-level category ranks plus one
        /// attribute set per property, each handed to AttributePropertyManager under the property's
        /// name as a string. The compiler does not check those strings, so renaming a property
        /// means changing its string here too. The attributes hold text fetched at this moment with
        /// the culture then in effect, so a later culture change does not alter what was
        /// registered.
        /// </summary>
        static PageZones()
        {
            // Reused for three kinds of value in turn: an editor type name, a resource key, and
            // the localized text that key returns. Each use overwrites the last, so read its
            // meaning from the assignment just above the use.
            String l_attrTypeName;
            System.Collections.Generic.List<System.Attribute> localAttrs;
            System.Type type;
            type = typeof(SelroLia.Configuration.PageZones);
            // Always replaced with a new empty set whenever the static constructor runs.
            s_createMap = new System.Collections.Generic.SortedSet<String>();
            // Collects class-level attributes. They are registered only at the very end, after
            // every per-property set.
            localAttrs = new System.Collections.Generic.List<System.Attribute>();
            {
                System.Globalization.CultureInfo l_culture4;
                System.Resources.ResourceManager l_resourceManager;
                System.Collections.Generic.List<System.Attribute> categoryOrderingAttrs;
                // The resource manager and culture are re-read before nearly every lookup. When
                // Culture is null, ResourceManager.GetString falls back to the current UI culture.
                l_resourceManager = SelroLia.CAD.Strings.Resources.ResourceManager;
                l_culture4 = SelroLia.CAD.Strings.Resources.Culture;
                l_attrTypeName = "PD_Zones_Category";
                categoryOrderingAttrs = new System.Collections.Generic.List<System.Attribute>();
                // Each category gets a rank keyed on its localized name: Zones 1, Size 2,
                // Direction 3, HVChar 4, Offset 5, Step 6. The CategoryAttribute values below are
                // read from the same keys with the same manager and culture, so ranks and property
                // categories carry identical text.
                categoryOrderingAttrs.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(l_resourceManager.GetString(l_attrTypeName, l_culture4), ((int) (1))));
                {
                    System.Globalization.CultureInfo l_culture1;
                    System.Resources.ResourceManager l_resourceManager1;
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Size_Category";
                    categoryOrderingAttrs.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1), ((int) (2))));
                }
                {
                    System.Globalization.CultureInfo l_culture1;
                    System.Resources.ResourceManager l_resourceManager1;
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Direction_Category";
                    categoryOrderingAttrs.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1), ((int) (3))));
                }
                {
                    System.Globalization.CultureInfo l_culture1;
                    System.Resources.ResourceManager l_resourceManager1;
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_HVChar_Category";
                    categoryOrderingAttrs.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1), ((int) (4))));
                }
                {
                    System.Globalization.CultureInfo l_culture1;
                    System.Resources.ResourceManager l_resourceManager1;
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Offset_Category";
                    categoryOrderingAttrs.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1), ((int) (5))));
                }
                {
                    System.Globalization.CultureInfo l_culture1;
                    System.Resources.ResourceManager l_resourceManager1;
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Step_Category";
                    categoryOrderingAttrs.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1), ((int) (6))));
                }
                // Adds the six rank attributes to the class list in rank order, Zones first.
                localAttrs.AddRange(categoryOrderingAttrs);
            }
            {
                System.Globalization.CultureInfo l_culture1;
                System.Resources.ResourceManager l_resourceManager1;
                // One list is reused for every property. Each block fills it, registers a copy and
                // clears it, so a missed Clear would carry attributes into the next property's
                // set. Some entries are added ahead of the next property's category lookup, as the
                // disabled flags for HChar and VChar are.
                System.Collections.Generic.List<System.Attribute> propertyAttrs;
                // The editor is named by an assembly-qualified string rather than a Type, so the
                // type is resolved by name only when the editor is looked up. The same string is
                // passed as both the type name and the base type name.
                l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
                propertyAttrs = new System.Collections.Generic.List<System.Attribute>();
                propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                // StepX range: lower bound 1E-09, upper bound Double.MaxValue, so zero and
                // negative steps fall outside it. The offsets below use a range that spans both
                // signs.
                propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomDoubleRangeAttribute(1E-09, 1.7976931348623157E+308, 1));
                l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                l_attrTypeName = "PD_Step_Category";
                // The key is replaced by its localized text. GetString returns null for a missing
                // key, and the check below then skips the category instead of registering a null
                // or empty one.
                l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                if (!String.IsNullOrEmpty(l_attrTypeName))
                {
                    // Without this attribute the property carries no category of its own, and
                    // StepX would not sit under the Step rank set up above.
                    propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                }
                {
                    System.Globalization.CultureInfo l_culture2;
                    System.Resources.ResourceManager l_resourceManager2;
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_StepX_Caption";
                    // Caption and description are added without an empty check, so a missing key
                    // yields an attribute holding null.
                    propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_StepX_Description";
                    propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                    // ToArray copies the list, so the Clear that follows does not empty the array
                    // just registered.
                    AttributePropertyManager.AddAttributes(type: type, propertyName: "StepX", attributes: propertyAttrs.ToArray());
                    propertyAttrs.Clear();
                }
                l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
                // A fresh list replaces the cleared one. Either way StepY starts from an empty set
                // and gets the same editor, range and Step category as StepX.
                propertyAttrs = new System.Collections.Generic.List<System.Attribute>();
                propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomDoubleRangeAttribute(1E-09, 1.7976931348623157E+308, 1));
                l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                l_attrTypeName = "PD_Step_Category";
                l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                if (!String.IsNullOrEmpty(l_attrTypeName))
                {
                    propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                }
                {
                    System.Globalization.CultureInfo l_culture3;
                    System.Resources.ResourceManager l_resourceManager2;
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture3 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_StepY_Caption";
                    propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture3)));
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture3 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_StepY_Description";
                    propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture3)));
                    // Registers StepY. Its caption and description differ from StepX's only by
                    // resource key.
                    AttributePropertyManager.AddAttributes(type: type, propertyName: "StepY", attributes: propertyAttrs.ToArray());
                    propertyAttrs.Clear();
                }
                // OffsetPoint uses the enum combo-box editor and order 1 inside the Offset
                // category. Unlike OffsetX and OffsetY, it has no range attribute.
                l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                propertyAttrs = new System.Collections.Generic.List<System.Attribute>();
                propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
                l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                l_attrTypeName = "PD_Offset_Category";
                l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                if (!String.IsNullOrEmpty(l_attrTypeName))
                {
                    propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                }
                {
                    System.Globalization.CultureInfo l_culture2;
                    System.Resources.ResourceManager l_resourceManager2;
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_OffsetPoint_Caption";
                    propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_OffsetPoint_Description";
                    propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                    // Registers OffsetPoint. The list is then discarded by the reassignment that
                    // follows.
                    AttributePropertyManager.AddAttributes(type: type, propertyName: "OffsetPoint", attributes: propertyAttrs.ToArray());
                    propertyAttrs.Clear();
                }
                l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
                propertyAttrs = new System.Collections.Generic.List<System.Attribute>();
                propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                // Offset range runs from -Double.MaxValue to Double.MaxValue, so zero and negative
                // values lie inside it; for example -25.0 for OffsetX is within range, while it
                // would be below StepX's 1E-09 bound.
                propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomDoubleRangeAttribute(-1.7976931348623157E+308, 1.7976931348623157E+308, 1));
                l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                l_attrTypeName = "PD_Offset_Category";
                l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                if (!String.IsNullOrEmpty(l_attrTypeName))
                {
                    propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                }
                {
                    System.Globalization.CultureInfo l_culture2;
                    System.Resources.ResourceManager l_resourceManager2;
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_OffsetX_Caption";
                    propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_OffsetX_Description";
                    propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                    // Registers OffsetX. OffsetY below repeats the same editor, range and category
                    // with its own keys.
                    AttributePropertyManager.AddAttributes(type: type, propertyName: "OffsetX", attributes: propertyAttrs.ToArray());
                    propertyAttrs.Clear();
                }
                l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
                propertyAttrs = new System.Collections.Generic.List<System.Attribute>();
                propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomDoubleRangeAttribute(-1.7976931348623157E+308, 1.7976931348623157E+308, 1));
                l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                l_attrTypeName = "PD_Offset_Category";
                l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                if (!String.IsNullOrEmpty(l_attrTypeName))
                {
                    propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                }
                {
                    System.Globalization.CultureInfo l_culture3;
                    System.Resources.ResourceManager l_resourceManager2;
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture3 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_OffsetY_Caption";
                    propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture3)));
                    l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture3 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_OffsetY_Description";
                    propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture3)));
                    // Registers OffsetY. From here on the same list instance stays in use until
                    // the last property, relying on each Clear.
                    AttributePropertyManager.AddAttributes(type: type, propertyName: "OffsetY", attributes: propertyAttrs.ToArray());
                    propertyAttrs.Clear();
                }
                {
                    // SizeX and SizeY get only a category, caption and description: no editor,
                    // range or order attribute.
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Size_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        System.Globalization.CultureInfo l_culture2;
                        System.Resources.ResourceManager l_resourceManager2;
                        l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_SizeX_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                        l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_SizeX_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                        // Registers SizeX under the Size category, rank 2.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "SizeX", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Size_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        System.Globalization.CultureInfo l_culture3;
                        System.Resources.ResourceManager l_resourceManager2;
                        l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture3 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_SizeY_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture3)));
                        l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture3 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_SizeY_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture3)));
                        // Registers SizeY. The Clear matters here because the next entry added
                        // belongs to HChar.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "SizeY", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                    {
                        // Added after SizeY's set was cleared and before HChar's category, so this
                        // flag lands in HChar's set. Its IsDisabled delegate takes an object and
                        // returns a bool, bound to ManagedFuncImpl.IsZonesFirstSymbolDisabled.
                        // HChar and VChar are the only properties given such a flag here.
                        SelroLia.Configuration.Attributes.CustomDynamicDisabledAttribute flag1;
                        flag1 = new SelroLia.Configuration.Attributes.CustomDynamicDisabledAttribute();
                        flag1.IsDisabled = new System.Func<System.Object, System.Boolean>(ManagedFuncImpl.IsZonesFirstSymbolDisabled);
                        propertyAttrs.Add(flag1);
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_HVChar_Category";
                        l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                        if (!String.IsNullOrEmpty(l_attrTypeName))
                        {
                            propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                        }
                        {
                            System.Globalization.CultureInfo l_culture2;
                            System.Resources.ResourceManager l_resourceManager2;
                            l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                            l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                            l_attrTypeName = "PD_HChar_Caption";
                            propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                            l_resourceManager2 = SelroLia.CAD.Strings.Resources.ResourceManager;
                            l_culture2 = SelroLia.CAD.Strings.Resources.Culture;
                            l_attrTypeName = "PD_HChar_Description";
                            propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager2.GetString(l_attrTypeName, l_culture2)));
                            // Registers HChar with five attributes: disabled flag, category,
                            // caption, description, plus nothing else.
                            AttributePropertyManager.AddAttributes(type: type, propertyName: "HChar", attributes: propertyAttrs.ToArray());
                            // Clearing here drops HChar's flag as well, so VChar needs the
                            // separate instance built next.
                            propertyAttrs.Clear();
                        }
                    }
                    {
                        // A second instance with the same predicate, collected into VChar's set.
                        SelroLia.Configuration.Attributes.CustomDynamicDisabledAttribute flag1;
                        flag1 = new SelroLia.Configuration.Attributes.CustomDynamicDisabledAttribute();
                        flag1.IsDisabled = new System.Func<System.Object, System.Boolean>(ManagedFuncImpl.IsZonesFirstSymbolDisabled);
                        propertyAttrs.Add(flag1);
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_HVChar_Category";
                        l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                        if (!String.IsNullOrEmpty(l_attrTypeName))
                        {
                            propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                        }
                        {
                            // Uses the outer manager and culture locals instead of nested ones.
                            // Both read the same static properties, so the result is the same.
                            l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                            l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                            l_attrTypeName = "PD_VChar_Caption";
                            propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                            l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                            l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                            l_attrTypeName = "PD_VChar_Description";
                            propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                            // Registers VChar under the HVChar category, rank 4, together with its
                            // disabled flag.
                            AttributePropertyManager.AddAttributes(type: type, propertyName: "VChar", attributes: propertyAttrs.ToArray());
                            propertyAttrs.Clear();
                        }
                    }
                }
                {
                    // On is registered with BrowsableAttribute(false), so a property grid that
                    // honours it hides the property. It still gets a Zones category, caption and
                    // description.
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    // Added before the category lookup. Only the set's contents matter, not where
                    // the key assignment above sits.
                    propertyAttrs.Add(new System.ComponentModel.BrowsableAttribute(false));
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_On_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_On_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers On. It has no editor and no order attribute.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "On", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    // Color uses a colour editor named by string and order 5, the last of the
                    // ordered Zones properties: ZonesMode 1, Visible 2, VBegin 3, DrawnLast 4,
                    // Color 5.
                    l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
                    propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(5));
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_PageZones_Color_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_PageZones_Color_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers Color under the Zones category, rank 1.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "Color", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    // DrawnLast gets order 4 in Zones and no editor attribute.
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(4));
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_DrawnLast_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_DrawnLast_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers DrawnLast with order, category, caption and description.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "DrawnLast", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    // Visible gets order 2 in Zones and the enum combo-box editor.
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
                    l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                    propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_PageZones_Visible_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_PageZones_Visible_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers Visible.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "Visible", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    // VBegin gets order 3 in Zones and the enum combo-box editor.
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(3));
                    l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                    propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_VBegin_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_VBegin_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers VBegin.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "VBegin", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    // IsGlobal is hidden the same way as On: BrowsableAttribute(false), yet it
                    // still gets a category and its texts.
                    propertyAttrs.Add(new System.ComponentModel.BrowsableAttribute(false));
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_IsGlobal_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_IsGlobal_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers IsGlobal.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "IsGlobal", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    // ZonesMode gets order 1 in Zones, so it leads the ordered Zones properties.
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
                    // ZonesMode is the only property given CustomUpdatePropertiesAttribute in this
                    // constructor.
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomUpdatePropertiesAttribute());
                    l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                    propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Zones_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_ZonesMode_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_ZonesMode_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers ZonesMode with order, update marker, editor, category, caption
                        // and description.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "ZonesMode", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    // LeftToRight and TopToBottom share the Direction category, rank 3. They are
                    // ordered 1 and 2 and both use the enum combo-box editor.
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
                    l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                    propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Direction_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_LeftToRight_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_LeftToRight_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers LeftToRight.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "LeftToRight", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
                {
                    propertyAttrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
                    l_attrTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                    propertyAttrs.Add(new System.ComponentModel.EditorAttribute(l_attrTypeName, l_attrTypeName));
                    l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                    l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                    l_attrTypeName = "PD_Direction_Category";
                    l_attrTypeName = l_resourceManager1.GetString(l_attrTypeName, l_culture1);
                    if (!String.IsNullOrEmpty(l_attrTypeName))
                    {
                        propertyAttrs.Add(new System.ComponentModel.CategoryAttribute(l_attrTypeName));
                    }
                    {
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_TopToBottom_Caption";
                        propertyAttrs.Add(new System.ComponentModel.DisplayNameAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        l_resourceManager1 = SelroLia.CAD.Strings.Resources.ResourceManager;
                        l_culture1 = SelroLia.CAD.Strings.Resources.Culture;
                        l_attrTypeName = "PD_TopToBottom_Description";
                        propertyAttrs.Add(new System.ComponentModel.DescriptionAttribute(l_resourceManager1.GetString(l_attrTypeName, l_culture1)));
                        // Registers TopToBottom, the last per-property set.
                        AttributePropertyManager.AddAttributes(type: type, propertyName: "TopToBottom", attributes: propertyAttrs.ToArray());
                        propertyAttrs.Clear();
                    }
                }
            }
            // The class-level category ranks are registered last, after all property sets. The
            // array is a copy, so localAttrs is no longer needed afterwards.
            AttributePropertyManager.AddClassAttributes(type: type, attributes: localAttrs.ToArray());
        }
        /// <summary>
        /// Wraps a native options pointer, with isOwned passed to the base. The flag is declared as
        /// a one-byte boolean for calls across interop. If Init throws, flag1 is still false, and
        /// the finally block runs the base Dispose(true) before the exception propagates. That
        /// object never reaches the caller.
        /// </summary>
        public PageZones(System.IntPtr nativeOptionsPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isOwned) : 
                base(nativeOptionsPointer, isOwned)
        {
            Boolean flag1;
            flag1 = false;
            try
            {
                this.Init();
                // Set only after Init returns, so it records success.
                flag1 = true;
            }
            finally
            {
                if ((flag1 == false))
                {
                    // Runs only on failure; on success the object stays alive and disposal is left
                    // to its owner.
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Copies another group's settings into this one. The source pointer is fetched first with
        /// writable false, then this group's writable pointer. NativeSettings.Assign receives the
        /// destination first and the source second. A null source throws NullReferenceException at
        /// the first call, before anything is changed.
        /// </summary>
        unsafe public void Assign(SelroLia.Configuration.PageZones source)
        {
            SelroLia.Configuration.OptionsContext l_optionsContext;
            SelroLia.NativeSettings.PageZones* l_outPointer;
            l_outPointer = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), l_outPointer);
            // After the native copy, the managed parameter objects are brought back in step with
            // the native values.
            this.ApplyToObjectParams();
            // Context is read before RefillCollections and handed back through SetContextToOptions
            // afterwards, so the group ends the call with the context it had on entry. Reading it
            // after the refill would capture whatever the refill leaves behind.
            l_optionsContext = this.Context;
            this.RefillCollections();
            this.SetContextToOptions(l_optionsContext);
        }
        /// <summary>
        /// Accepts any SettingsGroup and forwards to Assign only when the runtime types are exactly
        /// equal. A null source, a different group, or a subclass of the matching type is ignored
        /// without error. For example, passing a PageZones to a PageZones copies values, while
        /// passing any other group returns at once.
        /// </summary>
        public override void AssignBaseOptions(SelroLia.Configuration.SettingsGroup source)
        {
            if ((source != null))
            {
                System.Type type;
                type = this.GetType();
                // Exact Type equality, not an is-check, so a derived instance on either side
                // blocks the copy.
                if ((source.GetType() == type))
                {
                    this.Assign(((SelroLia.Configuration.PageZones) (source)));
                }
            }
        }
        /// <summary>
        /// Exposes _StepX. The attributes registered under "StepX" in the static constructor
        /// describe this property.
        /// </summary>
        public SelroLia.Configuration.DoubleParameter StepX
        {
            get
            {
                return _StepX;
            }
            set
            {
            }
        }
        /// <summary>
        /// Exposes _StepY, described by the "StepY" attribute set.
        /// </summary>
        public SelroLia.Configuration.DoubleParameter StepY
        {
            get
            {
                return _StepY;
            }
            set
            {
            }
        }
        /// <summary>
        /// Exposes _OffsetX, described by the "OffsetX" attribute set with the two-sided range.
        /// </summary>
        public SelroLia.Configuration.DoubleParameter OffsetX
        {
            get
            {
                return _OffsetX;
            }
            set
            {
            }
        }
        /// <summary>
        /// Exposes _OffsetY, described by the "OffsetY" attribute set with the two-sided range.
        /// </summary>
        public SelroLia.Configuration.DoubleParameter OffsetY
        {
            get
            {
                return _OffsetY;
            }
            set
            {
            }
        }
    }
}
