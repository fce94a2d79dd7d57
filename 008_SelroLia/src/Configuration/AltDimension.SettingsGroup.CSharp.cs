/*
 * Wraps the alternate-dimension block of the native settings as a managed settings group and
 * describes its properties for a property dialog. The static constructor runs once for the type.
 * For each property it registers, under that property's name string, an order, category, caption,
 * description, editor and, for the two numeric parameters, a range. All texts come from the
 * Strings resources in the current culture. It then registers the order of the class's four
 * categories. Each instance wraps a native pointer given to the base constructor and calls Init,
 * disposing itself if Init throws. Assign copies native options from another AltDimension and then
 * resyncs managed state while keeping the current context.
 */
using System;

using SelroLia.Configuration.Attributes;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Resources;
using Strings = SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public partial class AltDimension : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.AltDimension* GetCastedOptionsWithException(bool writable = true)
		{
			// The writable flag defaults to true; Assign passes false only for the source group it
			// reads from.
			return GetCastedOptionsWithException<NativeSettings.AltDimension>(writable);
		}

		/// <summary>
		/// Backing fields that the properties of matching names further down return unchanged.
		/// </summary>
		private DoubleParameter _Precision;
		private IntParameter _MinimumDigits;
		private CompoundStringParameter _TextBefore;
		private CompoundStringParameter _TextAfter;
		private CompoundStringParameter _SeparatorTextBefore;
		private CompoundStringParameter _SeparatorTextAfter;

		/// <summary>
		/// Created empty by the static constructor; being static, one set is shared by every
		/// AltDimension instance.
		/// </summary>
		internal static SortedSet<String> s_createMap;

		static AltDimension()
		{
			List<Attribute> attributes;
			Type optionType = typeof(AltDimension);
			s_createMap = new SortedSet<String>();
			// One list is reused for every property: each block fills it, copies it with ToArray,
			// registers that copy and clears the list, so clearing never empties an array already
			// registered.
			attributes = new List<Attribute>();
			// Category order for the whole class: dual dimension 1, linear dimension 2, separator
			// 3, text 4; this list is registered only after all property blocks.
			List<Attribute> classAttributes = new List<Attribute>();
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_DualDimension_Category", Strings.Resources.Culture), 1));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_LinearDimension_Category", Strings.Resources.Culture), 2));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_AltDimSeporator_Category", Strings.Resources.Culture), 3));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_AltDimText_Category", Strings.Resources.Culture), 4));

			// Dual is first in the dual-dimension category. The category attribute is added only
			// when the resource lookup gives a non-empty string, while caption and description are
			// added whatever the lookup returns.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			string dualDimensionCategory = Strings.Resources.ResourceManager.GetString("PD_DualDimension_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(dualDimensionCategory))
				attributes.Add(new CategoryAttribute(dualDimensionCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Dual_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Dual_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionDualAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "Dual", altDimensionDualAttributes);
			attributes.Clear();

			// The editor is named by an assembly-qualified type name string, used as both the
			// editor type and its base type, so no type from the presentation assembly is
			// referenced here. DualLocation gets this editor, category, caption and description
			// but no order attribute.
			String editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(editorType, editorType));
			dualDimensionCategory = Strings.Resources.ResourceManager.GetString("PD_DualDimension_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(dualDimensionCategory))
				attributes.Add(new CategoryAttribute(dualDimensionCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_DualLocation_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_DualLocation_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionDualLocationAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "DualLocation", altDimensionDualLocationAttributes);
			attributes.Clear();

			// Units is order 1 in the linear-dimension category and uses the same enum combo box
			// editor as DualLocation.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(editorType, editorType));
			string linearDimensionCategory = Strings.Resources.ResourceManager.GetString("PD_LinearDimension_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(linearDimensionCategory))
				attributes.Add(new CategoryAttribute(linearDimensionCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Units_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Units_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionUnitsAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "Units", altDimensionUnitsAttributes);
			attributes.Clear();

			// Precision is order 3 here while MinimumDigits below is order 2, so registration
			// order and display order differ within the linear-dimension category.
			attributes.Add(new CustomOrderPropertyAttribute(3));
			string parameterControlEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(parameterControlEditorType, parameterControlEditorType));
			// Bounds run from 0 to Double.MaxValue, so a negative precision such as -0.5 lies
			// outside the range; 0.01 is passed as the third argument.
			attributes.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.01));
			linearDimensionCategory = Strings.Resources.ResourceManager.GetString("PD_LinearDimension_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(linearDimensionCategory))
				attributes.Add(new CategoryAttribute(linearDimensionCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Precision_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Precision_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionPrecisionAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "Precision", altDimensionPrecisionAttributes);
			attributes.Clear();

			attributes.Add(new CustomOrderPropertyAttribute(2));
			parameterControlEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(parameterControlEditorType, parameterControlEditorType));
			// Integer bounds from 0 to Int32.MaxValue, so a digit count of -1 lies outside the
			// range; 1 is the third argument, matching the double range's 0.01 slot.
			attributes.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));
			linearDimensionCategory = Strings.Resources.ResourceManager.GetString("PD_LinearDimension_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(linearDimensionCategory))
				attributes.Add(new CategoryAttribute(linearDimensionCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_MinimumDigits_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_MinimumDigits_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionMinimumDigitsAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "MinimumDigits", altDimensionMinimumDigitsAttributes);
			attributes.Clear();

			// TextBefore is order 1 in the text category and is edited through the compound string
			// control instead of a combo box.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			String compoundControlEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CompoundStringParameterControl, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(compoundControlEditorType, compoundControlEditorType));
			string altDimTextCategory = Strings.Resources.ResourceManager.GetString("PD_AltDimText_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(altDimTextCategory))
				attributes.Add(new CategoryAttribute(altDimTextCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_TextBefore_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_TextBefore_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionTextBeforeAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "TextBefore", altDimensionTextBeforeAttributes);
			attributes.Clear();

			// TextAfter reuses the compound string control and the text category but receives no
			// order attribute.
			compoundControlEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CompoundStringParameterControl, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(compoundControlEditorType, compoundControlEditorType));
			altDimTextCategory = Strings.Resources.ResourceManager.GetString("PD_AltDimText_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(altDimTextCategory))
				attributes.Add(new CategoryAttribute(altDimTextCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_TextAfter_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_TextAfter_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionTextAfterAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "TextAfter", altDimensionTextAfterAttributes);
			attributes.Clear();

			// Separator is order 1 in the separator category and uses the enum combo box editor.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(editorType, editorType));
			string altDimSeporatorCategory = Strings.Resources.ResourceManager.GetString("PD_AltDimSeporator_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(altDimSeporatorCategory))
				attributes.Add(new CategoryAttribute(altDimSeporatorCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Separator_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Separator_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionSeparatorAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "Separator", altDimensionSeparatorAttributes);
			attributes.Clear();

			// SeparatorTextBefore follows the separator as order 2, with the compound string
			// control.
			attributes.Add(new CustomOrderPropertyAttribute(2));
			compoundControlEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CompoundStringParameterControl, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(compoundControlEditorType, compoundControlEditorType));
			altDimSeporatorCategory = Strings.Resources.ResourceManager.GetString("PD_AltDimSeporator_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(altDimSeporatorCategory))
				attributes.Add(new CategoryAttribute(altDimSeporatorCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_SeparatorTextBefore_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_SeparatorTextBefore_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionSeparatorTextBeforeAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "SeparatorTextBefore", altDimensionSeparatorTextBeforeAttributes);
			attributes.Clear();

			// SeparatorTextAfter gets the same editor and category as SeparatorTextBefore but no
			// order attribute.
			compoundControlEditorType = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CompoundStringParameterControl, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(compoundControlEditorType, compoundControlEditorType));
			altDimSeporatorCategory = Strings.Resources.ResourceManager.GetString("PD_AltDimSeporator_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(altDimSeporatorCategory))
				attributes.Add(new CategoryAttribute(altDimSeporatorCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_SeparatorTextAfter_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_SeparatorTextAfter_Description", Strings.Resources.Culture)));
			Attribute[] altDimensionSeparatorTextAfterAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "SeparatorTextAfter", altDimensionSeparatorTextAfterAttributes);
			attributes.Clear();

			// Class attributes go in last; their category names come from the same resource keys
			// as the per-property categories, so each ordered name matches the category text
			// attached above.
			AttributePropertyManager.AddClassAttributes(optionType, classAttributes.ToArray());
		}

		/// <summary>
		/// Constructs the object.
		/// </summary>
		/// <param name="nativeOptionsPointer">Pointer to native options structure, that should be wrapped to this object. May be <see cref="IntPtr.Zero"/>.</param>
		/// <param name="isOwned">If <see langword="true"/> then options structure in unmanaged memory will be deallocated on finalization.</param>
		public AltDimension(IntPtr nativeOptionsPointer, Boolean isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// Set to true only after Init returns. If Init throws, the flag stays false and the
			// finally block disposes the object before the exception leaves the constructor.
			Boolean exceptionThrown = false;
			try
			{
				// Any initializing must be in Init()
				Init();
				exceptionThrown = true;
			}
			finally
			{
				if (!exceptionThrown)
					Dispose(true);
			}
		}

		public unsafe void Assign(AltDimension source)
		{
			// The source is read with writable false, and this group is fetched with writable true
			// as the destination of the native copy.
			var pSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), pSource);
			// ApplyToObjectParams runs only after the native copy, so it sees the copied values.
			ApplyToObjectParams();

			// The context is read before RefillCollections and handed back to SetContextToOptions
			// afterwards, so the context held before the copy is set on the options again.
			var context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// A null source is ignored without error.
			if (source != null)
			{
				Type type = GetType();
				// Only an exact runtime type match is copied; any other group type, a subclass
				// included, is ignored.
				if (source.GetType() == type)
					Assign((AltDimension)source);
			}
		}

		/// <summary>
		/// The static constructor registers this property's dialog attributes under the string
		/// "Precision", the same text as the property name.
		/// </summary>
		public DoubleParameter Precision
		{
			get { return _Precision; }
			set
			{
			}
		}

		/// <summary>
		/// Attributes for this property are registered under "MinimumDigits", with the integer
		/// range from 0 to Int32.MaxValue.
		/// </summary>
		public IntParameter MinimumDigits
		{
			get { return _MinimumDigits; }
			set
			{
			}
		}

		/// <summary>
		/// Registered under "TextBefore" in the text category, with the compound string control as
		/// editor.
		/// </summary>
		public CompoundStringParameter TextBefore
		{
			get { return _TextBefore; }
			set
			{
			}
		}

		/// <summary>
		/// Registered under "TextAfter" in the text category, with the compound string control as
		/// editor.
		/// </summary>
		public CompoundStringParameter TextAfter
		{
			get { return _TextAfter; }
			set
			{
			}
		}

		/// <summary>
		/// Registered under "SeparatorTextBefore" in the separator category as order 2.
		/// </summary>
		public CompoundStringParameter SeparatorTextBefore
		{
			get { return _SeparatorTextBefore; }
			set
			{
			}
		}

		/// <summary>
		/// Registered under "SeparatorTextAfter" in the separator category, without an order
		/// attribute.
		/// </summary>
		public CompoundStringParameter SeparatorTextAfter
		{
			get { return _SeparatorTextAfter; }
			set
			{
			}
		}
	}
}
