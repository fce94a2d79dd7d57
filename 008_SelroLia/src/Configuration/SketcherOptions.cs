/*
 * Wraps a native sketcher settings block in a managed SettingsGroup and describes each of its
 * properties for a property grid. The static constructor runs once, before the type is first used.
 * For each property name it registers an order, a category, a display name and a description
 * through AttributePropertyManager, then registers the ranking of the six category captions.
 * Instances take a native pointer and an ownership flag, and are disposed at once if Init fails.
 * Assign copies another instance's native block into this one, then runs ApplyToObjectParams and
 * RefillCollections and restores this instance's Context; AssignBaseOptions is the type-checked
 * entry point from the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;


using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
	/// <summary>
	/// Параметры конструктора.
	/// </summary>
	public partial class SketcherOptions : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.SketcherOptions* GetCastedOptionsWithException(bool checkIsAssigned = true)
		{
			// Passes checkIsAssigned straight to the generic base helper, which returns the
			// pointer typed as the native SketcherOptions layout. Assign relies on the parameter:
			// it fetches the source with the check off and the target with it on.
			return GetCastedOptionsWithException<NativeSettings.SketcherOptions>(checkIsAssigned);
		}

		/// <summary>
		/// Static, so one set is shared by every instance; the static constructor assigns it a new,
		/// empty SortedSet.
		/// </summary>
		internal static SortedSet<string> s_createMap;

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, so every
		/// registration below is in place before any instance exists. Every property block follows
		/// one pattern: clear the shared list, add an order, a category, a display name and a
		/// description, then hand a snapshot of the list to AttributePropertyManager under a
		/// property name string. The compiler does not check those strings, so renaming a property
		/// means renaming its string here as well.
		/// </summary>
		static SketcherOptions()
		{
			// Every AddAttributes and AddClassAttributes call below is keyed on this exact type.
			var type = typeof(SketcherOptions);
			
			#region создания

			// Assigned inside the static constructor, so it is ready as soon as the one-time type
			// initialization has finished.
			s_createMap = new SortedSet<string>();

			// Ranks the six category captions 1 to 6 in list order, so
			// PD_SketcherCreateConstraints_Item_Caption comes first and
			// PD_SketcherOptionsScene_Item_Caption last. The list is built here but only
			// registered at the very end, through AddClassAttributes.
			var createClassAttributes = new List<Attribute>
			{
				new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption,										1),
				new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption,										2),
				new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption,										3),
				new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption,										4),
				new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_FindConstraintsOptions_Item_Caption,										5),
				new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsScene_Item_Caption,											6),
			};

			#region привязки
			
			// One list is reused for every property below. It starts with the in-category order;
			// AddCategory, DisplayNameAttribute and DescriptionAttribute are then appended, so
			// each array handed over holds four attributes, or three when the category caption is
			// empty.
			var createConstraintsAttributes = new List<Attribute>
			{
				new CustomOrderPropertyAttribute(1),
			};
			// The first four properties, with orders 1 to 4, go under the drawing caption; the
			// same four names with a Workplane suffix are registered further down under the
			// workplane caption, again with orders 1 to 4.
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateConstraints_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateConstraints_Description));

			// ToArray copies the list into a new array, so the Clear calls that follow do not
			// change the attributes already handed over.
			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateConstraints", createConstraintsAttributes.ToArray());

			#endregion

			#region размерные

			// Clear keeps each property's set separate; without it this property would also
			// receive the previous property's order, category, display name and description,
			// giving eight attributes instead of four.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			// Same drawing caption as the block above; only the order, the resource pair and the
			// property name change.
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateDimensions", createConstraintsAttributes.ToArray());

			#endregion

			#region настроечные

			// Order 3 of the drawing group; the display name and description come from the
			// ControlDimensions resource pair.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(3));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateControlDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateControlDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateControlDimensions", createConstraintsAttributes.ToArray());

			#endregion

			#region служебные

			// Order 4 closes the first drawing group; later drawing entries continue from order 3
			// upward.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(4));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateServiceDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateServiceDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateServiceDimensions", createConstraintsAttributes.ToArray());

			#endregion

			#region привязки в плоскости эскиза

			// Orders restart at 1 because the category changes to the workplane caption, and the
			// property names gain the Workplane suffix.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateConstraintsWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateConstraintsWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateConstraintsWorkplane", createConstraintsAttributes.ToArray());

			#endregion

			#region размерные в плоскости эскиза

			// Workplane order 2, matching the position of SketcherOptionsCreateDimensions in the
			// drawing group.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateDimensionsWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateDimensionsWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateDimensionsWorkplane", createConstraintsAttributes.ToArray());

			#endregion

			#region настроечные в плоскости эскиза

			// Workplane order 3, the counterpart of the drawing group's ControlDimensions entry.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(3));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateControlDimensionsWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateControlDimensionsWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateControlDimensionsWorkplane", createConstraintsAttributes.ToArray());

			#endregion

			#region служебные в плоскости эскиза

			// Workplane order 4; later workplane entries continue from order 4 upward.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(4));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateServiceDimensionsWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateServiceDimensionsWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateServiceDimensionsWorkplane", createConstraintsAttributes.ToArray());

			#endregion

			#region привязки

			// Ten properties, from SketcherCreateHorizontalVertical to
			// SketcherMaxSizeLineToDrawIcon, go under PD_SketcherCreateConstraints_Item_Caption
			// with orders 1 to 10 in the order they are registered.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateHorizontalVertical_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateHorizontalVertical_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateHorizontalVertical", createConstraintsAttributes.ToArray());

			// Order 2 in the constraints category; the property name and both resource keys share
			// the Coincidence stem.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateCoincidence_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateCoincidence_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateCoincidence", createConstraintsAttributes.ToArray());
			
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(3));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreatePerpendicular_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreatePerpendicular_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreatePerpendicular", createConstraintsAttributes.ToArray());

			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(4));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateTangent_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateTangent_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateTangent", createConstraintsAttributes.ToArray());

			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(5));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateAlignHV_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateAlignHV_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateAlignHV", createConstraintsAttributes.ToArray());

			// SketcherOptionsSeparateUndoActions keeps its SketcherOptions prefix but still lands
			// in the constraints category at order 6, because the category comes from the
			// AddCategory argument, not from the property name.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(6));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsSeparateUndoActions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsSeparateUndoActions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsSeparateUndoActions", createConstraintsAttributes.ToArray());

			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(7));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherFindTangents_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherFindTangents_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherFindTangents", createConstraintsAttributes.ToArray());

			// Order 8; display name and description come from the ShowConstraintIndex resource
			// pair.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(8));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherShowConstraintIndex_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherShowConstraintIndex_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherShowConstraintIndex", createConstraintsAttributes.ToArray());

			// Order 9 in the constraints category, taken from the SketcherFreedomLCS resource
			// pair.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(9));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherFreedomLCS_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherFreedomLCS_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherFreedomLCS", createConstraintsAttributes.ToArray());
			
			// Order 10 is the last entry of the constraints category.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(10));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateConstraints_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherMaxSizeLineToDrawIcon_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherMaxSizeLineToDrawIcon_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherMaxSizeLineToDrawIcon", createConstraintsAttributes.ToArray());

			#endregion
			
			#region размеры

			// Five creation properties, SketcherCreateLinearDimensions through
			// SketcherCreateBaseDimensions, take orders 1 to 5 under
			// PD_SketcherCreateDimensions_Item_Caption.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateLinearDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateLinearDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateLinearDimensions", createConstraintsAttributes.ToArray());
			
			// Order 2 in the dimensions category, from the AngularDimensions resource pair.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateAngularDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateAngularDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateAngularDimensions", createConstraintsAttributes.ToArray());
			
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(3));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateHorizontalVerticalDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateHorizontalVerticalDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateHorizontalVerticalDimensions", createConstraintsAttributes.ToArray());
			
			// Order 4, from the CircleDimensions resource pair.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(4));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateCircleDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateCircleDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateCircleDimensions", createConstraintsAttributes.ToArray());
			
			// Order 5, the highest order given in the dimensions category.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(5));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateBaseDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherCreateBaseDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherCreateBaseDimensions", createConstraintsAttributes.ToArray());

			// From here the category is set block by block rather than once per region:
			// DimensionOptionsChangeToControlOnEdit and SketcherOptionsEditDimensionsOnCreate go
			// under the dimensions caption with orders 1 and 2, and the blocks after them switch
			// between the drawing, workplane and scene captions.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsChangeToControlOnEdit_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsChangeToControlOnEdit_Description));

			AttributePropertyManager.AddAttributes(type, "DimensionOptionsChangeToControlOnEdit", createConstraintsAttributes.ToArray());

			// Second of the two edit-related entries under the dimensions caption, at order 2.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherCreateDimensions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsEditDimensionsOnCreate_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsEditDimensionsOnCreate_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsEditDimensionsOnCreate", createConstraintsAttributes.ToArray());
			
			// Orders in this file restart at 1 in each category, so this 3 belongs with the
			// drawing entries registered near the top, not with the dimensions entries just above
			// it.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(3));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsShowControlsPanel_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsShowControlsPanel_Description));

			AttributePropertyManager.AddAttributes(type, "DimensionOptionsShowControlsPanel", createConstraintsAttributes.ToArray());
			
			// Counterpart of DimensionOptionsShowControlsPanel: same resource stem with an
			// OnWorkplane suffix, placed under the workplane caption at order 4 instead of drawing
			// at 3.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(4));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsShowControlsPanelOnWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsShowControlsPanelOnWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "DimensionOptionsShowControlsPanelOnWorkplane", createConstraintsAttributes.ToArray());
			
			// Drawing order 5, from the AutoformatDefault resource pair; its workplane counterpart
			// follows.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(5));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsAutoformatDefault_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsAutoformatDefault_Description));

			AttributePropertyManager.AddAttributes(type, "DimensionOptionsAutoformatDefault", createConstraintsAttributes.ToArray());
			
			// Workplane order 6, the OnWorkplane counterpart of the autoformat entry just above.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(6));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsAutoformatDefaultOnWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_DimensionOptionsAutoformatDefaultOnWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "DimensionOptionsAutoformatDefaultOnWorkplane", createConstraintsAttributes.ToArray());

			// Workplane order 7 for the chamfer and blend option; its drawing counterpart follows
			// with the same number.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(7));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateChamferAndBlendOnWorkplane_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateChamferAndBlendOnWorkplane_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateChamferAndBlendOnWorkplane", createConstraintsAttributes.ToArray());

			// The default chamfer and blend entry is drawing order 7, while its counterpart above
			// is workplane order 7, so the same number is used in two different categories.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(7));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateChamferAndBlendDefault_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateChamferAndBlendDefault_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateChamferAndBlendDefault", createConstraintsAttributes.ToArray());

			// The three FixedSize entries are split across three categories: FixedSizeWorkPlanePMI
			// is workplane order 8, FixedSize2dPMI drawing order 9 and FixedSize3dPMI scene order
			// 1.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(8));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsWorkplane_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FixedSizeWorkPlanePMI_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FixedSizeWorkPlanePMI_Description));

			AttributePropertyManager.AddAttributes(type, "FixedSizeWorkPlanePMI", createConstraintsAttributes.ToArray());

			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(9));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsDrawing_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FixedSize2dPMI_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FixedSize2dPMI_Description));

			AttributePropertyManager.AddAttributes(type, "FixedSize2dPMI", createConstraintsAttributes.ToArray());

			// The only property registered under PD_SketcherOptionsScene_Item_Caption, so it takes
			// order 1 there.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_SketcherOptionsScene_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FixedSize3dPMI_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FixedSize3dPMI_Description));

			AttributePropertyManager.AddAttributes(type, "FixedSize3dPMI", createConstraintsAttributes.ToArray());

			#endregion

			#region параметры использования шаблонов

			// Three properties go under PD_FindConstraintsOptions_Item_Caption:
			// FindConstrainsLimitNumber at order 1, then
			// SketcherOptionsCreateConstrainsOnlyForEditedObjects and
			// SketcherOptionsControllingChiralityForDistanceDimensions, both at order 2.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(1));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_FindConstraintsOptions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FindConstrainsLimitNumber_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FindConstrainsLimitNumber_Description));

			AttributePropertyManager.AddAttributes(type, "FindConstrainsLimitNumber", createConstraintsAttributes.ToArray());

			// Category and order match the block after it; only the resource pair and the property
			// name differ.
			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_FindConstraintsOptions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateConstrainsOnlyForEditedObjects_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsCreateConstrainsOnlyForEditedObjects_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsCreateConstrainsOnlyForEditedObjects", createConstraintsAttributes.ToArray());

			createConstraintsAttributes.Clear();
			createConstraintsAttributes.Add(new CustomOrderPropertyAttribute(2));
			AddCategory(createConstraintsAttributes, SelroLia.CAD.Strings.Resources.PD_FindConstraintsOptions_Item_Caption);
			createConstraintsAttributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsControllingChiralityForDistanceDimensions_Caption));
			createConstraintsAttributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SketcherOptionsControllingChiralityForDistanceDimensions_Description));

			AttributePropertyManager.AddAttributes(type, "SketcherOptionsControllingChiralityForDistanceDimensions", createConstraintsAttributes.ToArray());

			#endregion

			// Registers the category ranking built at the start, after every property has been
			// given its category; nothing in between touches createClassAttributes.
			AttributePropertyManager.AddClassAttributes(type, createClassAttributes.ToArray());

			#endregion
		}

		/// <summary>
		/// MarshalAs U1 gives isOwned a one-byte boolean layout when this constructor is reached
		/// through interop. The pointer and the ownership flag go to the base constructor before
		/// Init runs.
		/// </summary>
		public SketcherOptions(IntPtr nativeOptionsPointer, [MarshalAsAttribute(UnmanagedType.U1)]bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// Set to true only after Init returns, so the finally block can tell a failed Init
			// from a successful one.
			var init = false;

			try
			{
				Init();
				init = true;
			}
			finally
			{
				// When Init throws, Dispose(true) runs before the exception propagates. The
				// half-built wrapper is disposed at once, and the throwing constructor returns no
				// instance to the caller.
				if (!init)
					Dispose(true);
			}
		}

		/// <summary>
		/// A null source throws NullReferenceException at the first call on it; AssignBaseOptions
		/// filters out null before calling here.
		/// </summary>
		public void Assign(SketcherOptions source)
		{
			// Read before the copy and handed back through SetContextToOptions afterwards, so this
			// instance ends with the Context it had before, whatever the copied data or the
			// refresh calls do to it.
			var context = Context;

			unsafe
			{
				// The source pointer is fetched with checkIsAssigned set to false; the target
				// pointer on the next line uses the default of true.
				var nativeSource = source.GetCastedOptionsWithException(checkIsAssigned: false);

				// The native copy happens first, so ApplyToObjectParams and RefillCollections,
				// which run after it, work on the copied native values rather than the old ones.
				NativeSettings.Assign(GetCastedOptionsWithException(), nativeSource);

				// Runs after the native copy and before RefillCollections, in that order.
				ApplyToObjectParams();

				// Last step inside the unsafe block; SetContextToOptions comes after it, so the
				// restored context is the one left once the copy is done.
				RefillCollections();
			}

			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// A null source is ignored without error.
			if (source == null)
				return;

			// GetType returns the runtime type, so the match is exact. Two plain SketcherOptions
			// instances copy; a source whose runtime type differs, even a subclass of
			// SketcherOptions or another SettingsGroup type, is ignored without error.
			var type = GetType();
			// The cast cannot fail here, because the runtime type equals this instance's type, and
			// that type is SketcherOptions or a type derived from it.
			if (source.GetType() == type)
				Assign((SketcherOptions)source);
		}

		/// <summary>
		/// Shared helper for the static constructor: appends a CategoryAttribute to the list it is
		/// given.
		/// </summary>
		private static void AddCategory(List<Attribute> attributes, string category)
		{
			// A null or empty caption adds nothing, so a property whose caption resource is empty
			// gets three attributes instead of four and no category of its own.
			if (!string.IsNullOrEmpty(category))
				attributes.Add(new CategoryAttribute(category));
		}
	}
}
