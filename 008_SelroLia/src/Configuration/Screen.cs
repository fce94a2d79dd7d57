/*
 * Describes a screen settings group that wraps a native options block and, once per type,
 * registers property-grid metadata for it with AttributePropertyManager. The metadata covers
 * editors, categories, display names, descriptions, order and value ranges, and is keyed by type
 * and property name. Each instance is built over a native pointer and runs Init. If Init throws,
 * the base is disposed. Assign copies the native block from another instance and then refreshes
 * the managed side. AssignBaseOptions is the polymorphic entry point, and it copies only when the
 * runtime types match exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using SelroLia.Configuration.Attributes;

using NativeSettings = SelroLia.NativeSettings;


namespace SelroLia.Configuration
{
	/// <summary>
	/// Параметры вида, окна или всего приложения
	/// </summary>
	public partial class Screen : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Screen* GetCastedOptionsWithException(bool writable = true)
		{
			// Assign calls this with false for the source it only reads and with true for the
			// target it writes into. The generic base helper does the cast and the disposal check.
			return GetCastedOptionsWithException<NativeSettings.Screen>(writable);
		}

		/// <summary>
		/// The static constructor creates this set empty. Because it is a SortedSet, each string
		/// appears at most once and enumeration follows the set's sort order.
		/// </summary>
		internal static SortedSet<string> s_createMap;

		/// <summary>
		/// The three properties named like these fields are the only ones the static constructor
		/// gives the ParameterControlForOptions editor and a 0 to double.MaxValue range.
		/// </summary>
		private DoubleParameter _ConstructionExtents;
		private DoubleParameter _LinearPrecision;
		private DoubleParameter _AnglePrecision;

		/// <summary>
		/// Runs once, before the first use of Screen. Every property block follows the same steps:
		/// clear the shared list, then add an optional order, an editor, an optional range, a
		/// category, a display name and a description. The list is then copied to an array and
		/// registered under a property name given as a plain string. The compiler does not check
		/// that string against a real property.
		/// </summary>
		static Screen()
		{
			s_createMap = new SortedSet<string>();

			Type type = typeof(Screen);

			// Despite its name, this list is reused as the per-property attribute buffer for every
			// block below. The class-level attributes go in customOrderAttributes instead.
			var classAttributes = new List<Attribute>();

			// Ranks the seven property-grid categories from 1 to 7. It is registered on the class
			// only at the very end. The CustomOrderPropertyAttribute numbers below count within
			// one category, so two properties may both be 1 if their categories differ.
			var customOrderAttributes = new List<Attribute>();
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Selection_Category", SelroLia.CAD.Strings.Resources.Culture), 1));
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Screen_Item_Caption", SelroLia.CAD.Strings.Resources.Culture), 2));
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_LinearElements_Category", SelroLia.CAD.Strings.Resources.Culture), 3));
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_AngleElements_Category", SelroLia.CAD.Strings.Resources.Culture), 4));
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionElements_Category", SelroLia.CAD.Strings.Resources.Culture), 5));
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Text_Category", SelroLia.CAD.Strings.Resources.Culture), 6));
			customOrderAttributes.Add(new SelroLia.Configuration.Attributes.CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Cursor_Category", SelroLia.CAD.Strings.Resources.Culture), 7));

			// The editor is named by an assembly-qualified type string, so this assembly needs no
			// compile-time reference to the presentation assembly. The same string is passed as
			// both the editor type and the base type.
			string propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));

			string categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Selection_Category", SelroLia.CAD.Strings.Resources.Culture);
			// If the resource lookup returns null or an empty string, no CategoryAttribute is
			// added and the property is registered without a category. Display name and
			// description are added with whatever the lookup returns, with no such check.
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}

			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SelectionElements_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SelectionElements_Description", SelroLia.CAD.Strings.Resources.Culture)));
			// ToArray copies the list before the Clear that follows. The registered array is
			// therefore unaffected by the list being reused for the next property.
			// SelectionElements is registered without a CustomOrderPropertyAttribute.
			var propertyAttributesSelectionElements = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "SelectionElements", propertyAttributesSelectionElements);

			classAttributes.Clear();
			
			// In the construction-elements category, ConstructionsSearch is ordered 1 and
			// ConstructionsView 2. ConstructionExtents, in the same category, gets no order
			// attribute.
			classAttributes.Add(new CustomOrderPropertyAttribute(1));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionsSearch_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionsSearch_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesConstructionsSearch = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "ConstructionsSearch", propertyAttributesConstructionsSearch);

			classAttributes.Clear();

			classAttributes.Add(new CustomOrderPropertyAttribute(2));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionsView_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionsView_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesConstructionsView = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "ConstructionsView", propertyAttributesConstructionsView);

			classAttributes.Clear();

			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			// The upper bound is double.MaxValue, so values from 0 upward are accepted with no
			// practical ceiling. The third argument is 0.01. The same attribute is used for
			// LinearPrecision and AnglePrecision.
			classAttributes.Add(new CustomDoubleRangeAttribute(0.0, 1.7976931348623157e308, 0.01));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionExtents_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionExtents_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesConstructionExtents = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "ConstructionExtents", propertyAttributesConstructionExtents);

			classAttributes.Clear();

			// LinearUnits and AngleUnits are each ordered 1 within their own categories, and each
			// uses the enum combo editor. The matching precision properties carry no order
			// attribute.
			classAttributes.Add(new CustomOrderPropertyAttribute(1));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_LinearElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenLinearUnits_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenLinearUnits_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesLinearUnits = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "LinearUnits", propertyAttributesLinearUnits);

			classAttributes.Clear();

			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			classAttributes.Add(new CustomDoubleRangeAttribute(0.0, 1.7976931348623157e308, 0.01));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_LinearElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenLinearPrecision_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenLinearPrecision_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesLinearPrecision = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "LinearPrecision", propertyAttributesLinearPrecision);

			classAttributes.Clear();

			classAttributes.Add(new CustomOrderPropertyAttribute(1));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_AngleElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenAngleUnits_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenAngleUnits_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesAngleUnits = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "AngleUnits", propertyAttributesAngleUnits);

			classAttributes.Clear();

			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			classAttributes.Add(new CustomDoubleRangeAttribute(0.0, 1.7976931348623157e308, 0.01));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_AngleElements_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenAnglePrecision_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ScreenAnglePrecision_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesAnglePrecision = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "AnglePrecision", propertyAttributesAnglePrecision);

			classAttributes.Clear();

			// TransparentTextEdit is the only property here that gets no EditorAttribute. It is
			// ordered 1 within the text category, ahead of TextViewInflate at 2.
			classAttributes.Add(new CustomOrderPropertyAttribute(1));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Text_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TransparentTextEdit_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TransparentTextEdit_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesTransparentTextEdit = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "TransparentTextEdit", propertyAttributesTransparentTextEdit);

			classAttributes.Clear();

			classAttributes.Add(new CustomOrderPropertyAttribute(2));
			// Limits TextViewInflate to the 0 to 100 range, with 1.0 as the third argument, and
			// pairs it with the up-down range editor. In this block the range is added before the
			// editor, whereas the other blocks add it after.
			classAttributes.Add(new CustomDoubleRangeAttribute(0.0, 100.0, 1.0));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Text_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TextViewInflate_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_TextViewInflate_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesTextViewInflate = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "TextViewInflate", propertyAttributesTextViewInflate);

			classAttributes.Clear();

			// Within the cursor category, CursorMode is ordered 1 with the enum combo editor.
			// CrossCursorColor is ordered 2 with the color editor.
			classAttributes.Add(new CustomOrderPropertyAttribute(1));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Cursor_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CursorMode_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CursorMode_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesCursorMode = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "CursorMode", propertyAttributesCursorMode);

			classAttributes.Clear();

			classAttributes.Add(new CustomOrderPropertyAttribute(2));
			propertyEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			classAttributes.Add(new EditorAttribute(propertyEditor, propertyEditor));
			categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Cursor_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(categoryName))
			{
				classAttributes.Add(new CategoryAttribute(categoryName));
			}
			classAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CrossCursorColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			classAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CrossCursorColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			var propertyAttributesCrossCursorColor = classAttributes.ToArray();
			AttributePropertyManager.AddAttributes(type, "CrossCursorColor", propertyAttributesCrossCursorColor);

			classAttributes.Clear();
			// Category ranks are attached at class level, not per property, so the grid can sort
			// whole categories. This happens after all eleven property registrations.
			AttributePropertyManager.AddClassAttributes(type, customOrderAttributes.ToArray());
		}

		/// <summary/>
		public Screen(IntPtr nativeOptionsPointer, bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// The flag stays false if Init throws. The finally block then disposes the base, so
			// the native pointer is released even though no constructed object reaches the caller.
			// The exception still propagates after the finally block runs.
			bool initialized = false;
			try
			{
				Init();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose();
			}
		}

		/// <summary>
		/// Копирует активные опции из другого экземпляра, обновляя блоки параметров и кэшируемые значения
		/// </summary>
		/// <param name="source">Источник копируемых данных</param>
		unsafe public void Assign( Screen source )
		{
			// Context is read before the native copy and written back by SetContextToOptions at
			// the end. The instance therefore keeps its own context rather than ending up with
			// whatever the copied block holds.
			var context = Context;
			{
				// The source is opened read-only and the target writable. Either call throws if
				// that instance's options are disposed. A null source fails here, on member
				// access, before anything is copied.
				NativeSettings.Screen* src = source.GetCastedOptionsWithException( false );
				NativeSettings.Assign(GetCastedOptionsWithException( true ), src);

			}
			// These refresh steps run after the native copy, so the managed parameter blocks and
			// collections are rebuilt from the values just assigned.
			ApplyToObjectParams();

			RefillCollections();
			SetContextToOptions( context );
		}

		/// <summary/>
		public override void AssignBaseOptions( SettingsGroup source )
		{
			// A null source is ignored without error, and the options are left unchanged.
			if( source != null )
			{
				Type sourceType = this.GetType();
				// Requires the exact runtime type, not just assignability. A different
				// SettingsGroup is skipped silently, and so is a subclass of whatever type this
				// instance is. For example, if this instance is a plain Screen, passing an
				// instance of a class derived from Screen copies nothing.
				if( source.GetType() == sourceType )
				{
					Assign( (Screen)source );
				}
			}
		}
	}
}
