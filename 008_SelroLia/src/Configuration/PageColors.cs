/*
 * Wraps a native page-colors settings block that the SettingsGroup base holds by pointer, and
 * describes its color properties for a property grid. The instance constructor runs Init and
 * releases the base object if Init throws. Assign copies the native block from another instance,
 * then pushes the new values to the managed side with ApplyToObjectParams and RefillCollections,
 * setting the options context back afterwards. The static constructor runs once per type. It
 * registers category, display name, description, sort order and editor attributes for each
 * property name through AttributePropertyManager, and category order attributes for the class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace SelroLia.Configuration
{

	public partial class PageColors : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.PageColors* GetCastedOptionsWithException(bool writable = true)
		{
			// Forwards to the generic base helper with the native PageColors struct as the type
			// argument, passing the writable flag through unchanged.
			return GetCastedOptionsWithException<NativeSettings.PageColors>(writable);
		}

		/// <summary>
		/// When called through interop, isOwned is marshaled as a one-byte boolean. Both arguments
		/// go straight to the base constructor before Init runs.
		/// </summary>
		public PageColors(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// The flag is set only after Init returns. If Init throws, the finally block disposes
			// the base so the half-built object does not keep the native pointer. With no catch,
			// the exception still reaches the caller.
			bool flag = false;
			try
			{
				Init();
				flag = true;
			}
			finally
			{
				if (!flag)
                {
					base.Dispose(true);
                }
			}
		}

		public unsafe void Assign(PageColors source)
		{
			// The source is only read, so it is requested non-writable, while this instance's
			// block is requested writable. A null source throws NullReferenceException here,
			// whereas AssignBaseOptions returns early on null.
			NativeSettings.PageColors* pointer = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), pointer);

			// The native copy has to happen first, because ApplyToObjectParams and
			// RefillCollections work from the values now in the native block.
			ApplyToObjectParams();

			// The current context is captured before RefillCollections and handed back to
			// SetContextToOptions afterwards. The context in effect before the refill is therefore
			// the one applied after it.
			OptionsContext context = Context;

			RefillCollections();

			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// A null source is ignored silently, with no exception and no change.
			if (source == null)
			{
				return;
			}
			// base.GetType() still returns the runtime type of this instance, so the check below
			// compares exact runtime types. If either side is a subclass, the types differ and
			// nothing is copied, with no error reported.
			Type type = base.GetType();
			if (source.GetType() == type)
			{
				Assign((PageColors)source);
			}
		}

		/// <summary>
		/// The static constructor runs once, before the type is first used, so every attribute
		/// registered here is shared by all instances.
		/// </summary>
		static PageColors()
		{
			// s_createMap starts empty; nothing in this constructor adds to it.
			s_createMap = new SortedSet<string>();
			// Category order for the grid: the OneColor category is 1, the page-colors category is
			// 2 and the background category is 3.
			List<Attribute> classAttributes = new List<Attribute>();

			classAttributes.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_OneColor_Category", SelroLia.CAD.Strings.Resources.Culture), 1));
			classAttributes.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture), 2));
			classAttributes.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Background_Category", SelroLia.CAD.Strings.Resources.Culture), 3));

			// One list is reused for every property. ToArray hands AttributePropertyManager a new
			// array, so the Clear that follows each registration does not empty attributes that
			// were already registered.
			List<Attribute> propertyAttributes = new List<Attribute>();
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			string category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_OneColor_Category", SelroLia.CAD.Strings.Resources.Culture);
			// ResourceManager.GetString returns null for a missing key. In that case no
			// CategoryAttribute is added and the property has no category. DisplayName and
			// Description are added even when their lookup returns null.
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_OneColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_OneColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "OneColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();
			// Color gets no CustomOrderPropertyAttribute, unlike OneColor, which has order 1 in
			// the same category. The editor is named by an assembly-qualified type string, so its
			// type is resolved by name and this assembly needs no reference to it. The same string
			// is passed as both the editor type and the base type.
			string editorName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName, editorName));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_OneColor_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Color_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Color_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "Color", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			// Orders within the page-colors category are SetColors 1, ConstructionColor 2,
			// BorderColor 3, GridColor 4, NodeColor 5, BackgroundColor 6 and SameColor 7.
			// Registration order therefore does not decide display order: BackgroundColor is
			// registered second but has order 6.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(1));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SetColors_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SetColors_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "SetColors", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			// Every property from here through BorderColor repeats one pattern: an order, the
			// color editor, the page-colors category, then a caption and description from
			// resources.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(6));
			string editorName2 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName2, editorName2));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_BackgroundColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_BackgroundColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "BackgroundColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			propertyAttributes.Add(new CustomOrderPropertyAttribute(7));
			string editorName3 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName3, editorName3));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SameColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SameColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "SameColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			propertyAttributes.Add(new CustomOrderPropertyAttribute(2));
			string editorName4 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName4, editorName4));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_ConstructionColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "ConstructionColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			propertyAttributes.Add(new CustomOrderPropertyAttribute(5));
			string editorName5 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName5, editorName5));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_NodeColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "NodeColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			// GridColor takes order 4 even though it is registered after NodeColor, which has
			// order 5.
			propertyAttributes.Add(new CustomOrderPropertyAttribute(4));
			string editorName6 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName6, editorName6));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_GridColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_GridColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "GridColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			propertyAttributes.Add(new CustomOrderPropertyAttribute(3));
			string editorName7 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName7, editorName7));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PageColors_Item_Caption", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_BorderColor_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_BorderColor_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "BorderColor", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			// FormatBackground uses the enum combo-box editor and no order attribute. It is the
			// only property placed in the background category.
			string editorName8 = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			propertyAttributes.Add(new EditorAttribute(editorName8, editorName8));
			category = SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Background_Category", SelroLia.CAD.Strings.Resources.Culture);
			if (!string.IsNullOrEmpty(category))
			{
				propertyAttributes.Add(new System.ComponentModel.CategoryAttribute(category));
			}
			propertyAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FormatBackground_Caption", SelroLia.CAD.Strings.Resources.Culture)));
			propertyAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_FormatBackground_Description", SelroLia.CAD.Strings.Resources.Culture)));
			AttributePropertyManager.AddAttributes(typeof(PageColors), "FormatBackground", propertyAttributes.ToArray());
			propertyAttributes.Clear();

			// The class-level category order is registered last, after all the property
			// attributes.
			AttributePropertyManager.AddClassAttributes(typeof(PageColors), classAttributes.ToArray());
		}

		/// <summary>
		/// Shared by every instance and created only in the static constructor; SortedSet keeps its
		/// strings sorted and ignores duplicates.
		/// </summary>
		internal static SortedSet<string> s_createMap;
	}
}
