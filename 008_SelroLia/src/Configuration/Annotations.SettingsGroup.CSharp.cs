/*
 * Wraps the annotations block of the native settings as a managed settings group and describes its
 * properties for a property dialog. The static constructor runs once for the type. It registers,
 * by property name string, an order, category, caption and description for each property, plus an
 * enum combo box editor for two of them, with texts from the Strings resources in the current
 * culture. It then registers the order of three categories. Each instance passes a native pointer
 * to the base constructor and runs Init, disposing itself if Init throws. Assign copies native
 * options from another Annotations and resyncs managed state while keeping the current context.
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
	public partial class Annotations : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Annotations* GetCastedOptionsWithException(bool writable = true)
		{
			// The writable flag defaults to true; Assign passes false only when reading the source
			// group.
			return GetCastedOptionsWithException<NativeSettings.Annotations>(writable);
		}

		/// <summary>
		/// Created empty by the static constructor and shared by every Annotations instance because
		/// it is static.
		/// </summary>
		internal static SortedSet<String> s_createMap;

		static Annotations()
		{
			List<Attribute> attributes;
			Type optionType = typeof(Annotations);
			s_createMap = new SortedSet<String>();

			// The same list is filled, copied with ToArray, registered and cleared for each
			// property, so each registered array keeps its own contents.
			attributes = new List<Attribute>();
			List<Attribute> classAttributes = new List<Attribute>();
			// Category order for the class: inscription 1, text 2, view naming 3; registered only
			// after all property attributes.
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_Inscription_Category", Strings.Resources.Culture), 1));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_Text_Category", Strings.Resources.Culture), 2));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.Resources.ResourceManager.GetString("PD_ViewNaming_Category", Strings.Resources.Culture), 3));

			// Standard is order 1 in the inscription category and is edited with the enum combo
			// box editor, named by an assembly-qualified string so no presentation type is
			// referenced.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			String editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(editorType, editorType));

			string inscriptionCategory = Strings.Resources.ResourceManager.GetString("PD_Inscription_Category", Strings.Resources.Culture);
			// The category is attached only for a non-empty resource string; caption and
			// description are attached whatever the lookup returns.
			if (!String.IsNullOrEmpty(inscriptionCategory))
				attributes.Add(new CategoryAttribute(inscriptionCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_AnnotationsStandard_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_AnnotationsStandard_Description", Strings.Resources.Culture)));
			Attribute[] annotationsStandardAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "Standard", annotationsStandardAttributes);
			attributes.Clear();

			// FastText is order 1 in the text category and gets no editor attribute, unlike
			// Standard.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			string textCategory = Strings.Resources.ResourceManager.GetString("PD_Text_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(textCategory))
				attributes.Add(new CategoryAttribute(textCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_FastText_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_FastText_Description", Strings.Resources.Culture)));
			Attribute[] stringFastTextAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "FastText", stringFastTextAttributes);
			attributes.Clear();

			// AutoViewNaming is order 1 in the view-naming category, again with the enum combo box
			// editor.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(editorType, editorType));

			string viewNamingCategory = Strings.Resources.ResourceManager.GetString("PD_ViewNaming_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(viewNamingCategory))
				attributes.Add(new CategoryAttribute(viewNamingCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewNaming_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewNaming_Description", Strings.Resources.Culture)));
			Attribute[] autoViewNamingAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "AutoViewNaming", autoViewNamingAttributes);
			attributes.Clear();
			// From here on, each view-naming block adds its order attribute right after the
			// previous Clear, so that order belongs to the next property, here
			// AutoViewNamingReverseOrder as 2.
			attributes.Add(new CustomOrderPropertyAttribute(2));

			viewNamingCategory = Strings.Resources.ResourceManager.GetString("PD_ViewNaming_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(viewNamingCategory))
				attributes.Add(new CategoryAttribute(viewNamingCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewNamingReverseOrder_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewNamingReverseOrder_Description", Strings.Resources.Culture)));
			Attribute[] autoViewNamingReverseOrderAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "AutoViewNamingReverseOrder", autoViewNamingReverseOrderAttributes);
			attributes.Clear();
			// Order 3 for AutoViewScale, which has no editor attribute.
			attributes.Add(new CustomOrderPropertyAttribute(3));

			viewNamingCategory = Strings.Resources.ResourceManager.GetString("PD_ViewNaming_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(viewNamingCategory))
				attributes.Add(new CategoryAttribute(viewNamingCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewScale_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewScale_Description", Strings.Resources.Culture)));
			Attribute[] autoViewScaleAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "AutoViewScale", autoViewScaleAttributes);
			attributes.Clear();
			// Order 4 for AutoViewAngle, the last of the view-naming properties.
			attributes.Add(new CustomOrderPropertyAttribute(4));

			viewNamingCategory = Strings.Resources.ResourceManager.GetString("PD_ViewNaming_Category", Strings.Resources.Culture);
			if (!String.IsNullOrEmpty(viewNamingCategory))
				attributes.Add(new CategoryAttribute(viewNamingCategory));
			attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewAngle_Caption", Strings.Resources.Culture)));
			attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_AutoViewAngle_Description", Strings.Resources.Culture)));
			Attribute[] autoViewAngleAttributes = attributes.ToArray();
			AttributePropertyManager.AddAttributes(optionType, "AutoViewAngle", autoViewAngleAttributes);
			attributes.Clear();

			// Category names here come from the same resource keys as the property categories, so
			// the ordered names match the category texts attached above.
			AttributePropertyManager.AddClassAttributes(optionType, classAttributes.ToArray());
		}

		/// <summary>
		/// Constructs the object.
		/// </summary>
		/// <param name="nativeOptionsPointer">Pointer to native options structure, that should be wrapped to this object. May be <see cref="IntPtr.Zero"/>.</param>
		/// <param name="isOwned">If <see langword="true"/> then options structure in unmanaged memory will be deallocated on finalization.</param>
		public Annotations(IntPtr nativeOptionsPointer, Boolean isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// Becomes true only once Init returns; if Init throws, it stays false and the finally
			// block disposes the object before the exception propagates.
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

		public unsafe void Assign(Annotations source)
		{
			// The source is read with writable false, and this group is fetched writable as the
			// destination of the native copy.
			var pSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), pSource);
			// ApplyToObjectParams runs after the native copy, so it works on the copied values.
			ApplyToObjectParams();

			// The context is read before RefillCollections and set back with SetContextToOptions
			// afterwards, keeping the context held before the copy.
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
				// Copies only on an exact runtime type match; a different group type or a subclass
				// is ignored.
				if (source.GetType() == type)
					Assign((Annotations)source);
			}
		}
	}
}
