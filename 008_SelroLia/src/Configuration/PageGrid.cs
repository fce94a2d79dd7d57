/*
 * Wraps a native page-grid options block as a settings group and describes its properties for a
 * property dialog. The static constructor runs once per type and registers display metadata for
 * each property name with AttributePropertyManager. That metadata covers category, order, display
 * name, description, editor, value range and a computed disabled state, plus class-level category
 * ordering. The instance constructor passes the native pointer to the base and runs Init. Assign
 * copies the native block from another PageGrid, then runs ApplyToObjectParams and
 * RefillCollections, keeping the Context it had before.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using SelroLia.Configuration.Attributes;

using Strings = SelroLia.CAD.Strings.Resources;

namespace SelroLia.Configuration
{
	public partial class PageGrid : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.PageGrid* GetCastedOptionsWithException(bool writable = true)
		{
			// The generic base overload does the cast; writable is passed unchanged, so Assign
			// asks for a read-only source (false) and a writable target (true).
			return GetCastedOptionsWithException<NativeSettings.PageGrid>(writable);
		}

		/// <summary>
		/// EditorAttribute accepts the editor type and its base type as assembly-qualified name
		/// strings; every use below passes the same constant for both arguments.
		/// </summary>
		private const string EnumComboBoxEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		private const string ParameterControlForOptions = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";

		internal static SortedSet<string> s_createMap;

		[SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
		static PageGrid()
		{
			s_createMap = new SortedSet<string>();

			// One list is reused for every property: ToArray copies it for AddAttributes, and the
			// Clear that follows keeps one property's attributes out of the next.
			List<Attribute> attributes = new List<Attribute>();
			// Collects category ordering only; it is registered once, after every property, by
			// AddClassAttributes.
			List<Attribute> classAttributes = new List<Attribute>();

			#region Категории

			// Categories are ordered grid caption (1), step (2), offset (3); the same resource
			// strings go to AddCategory below, so each property lands in one of these three
			// groups.
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.PD_Grid_Item_Caption, 1));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.PD_Step_Category, 2));
			classAttributes.Add(new CustomCategoryOrderAttribute(Strings.PD_Offset_Category, 3));

			#endregion

			#region Привязка

			// Order numbers run from 1 to 6 over the grid-category properties; the step, offset
			// and rotation properties get no CustomOrderPropertyAttribute.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(attributes, Strings.PD_Grid_Item_Caption);
			attributes.Add(new DisplayNameAttribute(Strings.PD_Snap_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Snap_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"Snap",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Видимость

			attributes.Add(new CustomOrderPropertyAttribute(2));
			// Visible is edited through the enum combo-box editor, like Type below.
			attributes.Add(new EditorAttribute(EnumComboBoxEditor, EnumComboBoxEditor));
			attributes.Add(new CustomOrderPropertyAttribute(3));
			AddCategory(attributes, Strings.PD_Grid_Item_Caption);
			attributes.Add(new DisplayNameAttribute(Strings.PD_Visible_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Visible_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"Visible",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Вывод

			attributes.Add(new CustomOrderPropertyAttribute(4));
			AddCategory(attributes, Strings.PD_Grid_Item_Caption);
			attributes.Add(new DisplayNameAttribute(Strings.PD_Grid_DrawnLast_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Grid_DrawnLast_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"DrawnLast",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Параметры сетки

			attributes.Add(new CustomOrderPropertyAttribute(5));
			// Type is the only property here given CustomUpdatePropertiesAttribute.
			attributes.Add(new CustomUpdatePropertiesAttribute());
			attributes.Add(new EditorAttribute(EnumComboBoxEditor, EnumComboBoxEditor));
			AddCategory(attributes, Strings.PD_Grid_Item_Caption);
			attributes.Add(new DisplayNameAttribute(Strings.PD_Grid_GridType_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Grid_GridType_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"Type",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Размер точки

			attributes.Add(new CustomOrderPropertyAttribute(6));
			// The disabled state is taken from ManagedFuncImpl.IsPointWiseGrid, not set to a fixed
			// value at registration.
			attributes.Add(new CustomDynamicDisabledAttribute { IsDisabled = ManagedFuncImpl.IsPointWiseGrid });
			attributes.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// Lower bound 0, so a point size of zero is accepted; the upper bound is
			// Int32.MaxValue.
			attributes.Add(new CustomIntRangeAttribute(0, Int32.MaxValue, 1));
			AddCategory(attributes, Strings.PD_Grid_Item_Caption);
			attributes.Add(new DisplayNameAttribute(Strings.PD_PointSize_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_PointSize_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"PointSize",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Шаг вдоль X

			attributes.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// The lower bound 0.000000001 rather than 0 keeps a step strictly positive, whereas
			// the offsets below accept any value from Double.MinValue up.
			attributes.Add(new CustomDoubleRangeAttribute(0.000000001, Double.MaxValue, 1.0));
			AddCategory(attributes, Strings.PD_Step_Category);
			attributes.Add(new DisplayNameAttribute(Strings.PD_StepX_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_StepX_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"StepX",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Шаг вдоль Y

			attributes.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			attributes.Add(new CustomDoubleRangeAttribute(0.000000001, Double.MaxValue, 1.0));
			AddCategory(attributes, Strings.PD_Step_Category);
			attributes.Add(new DisplayNameAttribute(Strings.PD_StepY_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_StepY_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"StepY",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Смещение точки О вдоль оси X

			attributes.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// The range spans every finite double, so negative offsets are allowed.
			attributes.Add(new CustomDoubleRangeAttribute(Double.MinValue, Double.MaxValue, 1.0));
			AddCategory(attributes, Strings.PD_Offset_Category);
			attributes.Add(new DisplayNameAttribute(Strings.PD_OffsetX_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_OffsetX_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"OffsetX",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Смещение точки О вдоль оси Y

			attributes.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			attributes.Add(new CustomDoubleRangeAttribute(Double.MinValue, Double.MaxValue, 1.0));
			AddCategory(attributes, Strings.PD_Offset_Category);
			attributes.Add(new DisplayNameAttribute(Strings.PD_OffsetY_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_OffsetY_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"OffsetY",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Угол поворота сетки

			// BrowsableAttribute(false) hides RotationAngle from the property grid, although its
			// editor, range and captions are still registered.
			attributes.Add(new BrowsableAttribute(false));
			attributes.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			attributes.Add(new CustomDoubleRangeAttribute(0.000000001, Double.MaxValue, 1.0));
			AddCategory(attributes, Strings.PD_Offset_Category);
			attributes.Add(new DisplayNameAttribute(Strings.PD_RotationAngle_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_RotationAngle_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageGrid),
				"RotationAngle",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			// Registered after the loop of properties, with the three category orders collected at
			// the start.
			AttributePropertyManager.AddClassAttributes(
				typeof(PageGrid),
				classAttributes.ToArray());
		}

		/// <summary>
		/// Skips a null or empty category, so the property simply gets no CategoryAttribute instead
		/// of one with an empty name.
		/// </summary>
		private static void AddCategory(List<Attribute> attributes, string category)
		{
			if (!String.IsNullOrEmpty(category))
				attributes.Add(new CategoryAttribute(category));
		}

		public PageGrid(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// If Init throws, the finally block disposes the base before the exception leaves the
			// constructor; on success the flag is set and nothing is disposed.
			bool initialized = false;
			try
			{
				Init();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		public unsafe void Assign(PageGrid source)
		{
			// A null source throws NullReferenceException here; AssignBaseOptions filters null out
			// before calling.
			NativeSettings.PageGrid* pSource = (NativeSettings.PageGrid*)source.GetCastedOptionsWithException(false);

			// The native copy comes first; ApplyToObjectParams and RefillCollections then run
			// against the copied data.
			NativeSettings.Assign(GetCastedOptionsWithException(true), pSource);

			ApplyToObjectParams();

			// Context is read before RefillCollections and handed back afterwards, so the group
			// keeps the context it had before the assignment.
			OptionsContext context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}
		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Only an exact runtime type match is copied; null, a different group or a subclass is
			// ignored without an error.
			if (source != null && source.GetType() == GetType())
				Assign((PageGrid)source);
		}

		/// <summary>
		/// AttributePropertyManager keys metadata by the name strings in the static constructor, so
		/// renaming one of these properties needs the matching string changed too.
		/// </summary>
		public IntParameter PointSize { get; set; }
		public DoubleParameter StepX { get; set; }
		public DoubleParameter StepY { get; set; }
		public DoubleParameter OffsetX { get; set; }
		public DoubleParameter OffsetY { get; set; }
		public DoubleParameter RotationAngle { get; set; }
	}
}
