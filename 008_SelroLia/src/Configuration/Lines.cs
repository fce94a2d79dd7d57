/*
 * Describes the "Lines" settings group to a property grid and ties it to a native settings block.
 * The static constructor runs once for the type and registers, by property name, the editor,
 * order, range, precision, category, caption and visibility attributes of each property with
 * AttributePropertyManager. It then sets the order of the three categories. Instances wrap a
 * native pointer. They run Init while being built and dispose themselves if Init throws. Assign
 * copies one native block into another, then refreshes the managed parameters and collections
 * while keeping the current OptionsContext.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public unsafe partial class Lines : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Lines* GetCastedOptionsWithException(bool writable = true)
		{
			// Passes the native Lines struct type to the generic base overload. Assign calls it
			// with false on the source it only reads from, and with true on the target it writes
			// to.
			return GetCastedOptionsWithException<NativeSettings.Lines>(writable);
		}

		/// <summary>
		/// This static set is created empty in the static constructor and nothing in this class
		/// adds to it.
		/// </summary>
		internal static SortedSet<String> s_createMap;

		/// <summary>
		/// These constants are assembly-qualified type names, so the editors are found by name at
		/// run time rather than through a compile-time reference. If the type or assembly named in
		/// a string is renamed, nothing fails at build time.
		/// </summary>
		private const string ParameterControlForOptions = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ParameterControlForOptions, SelroLia.CAD.Presentation";
		private const string CheckEditParameterControlForOptions = "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CheckEditParameterControlForOptions, SelroLia.CAD.Presentation";
		private const string EnumComboBoxEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";

		/// <summary>
		/// These are the parameter objects that the properties below hand out. Their getters return
		/// these fields as they are.
		/// </summary>
		private DoubleParameter _Thickness;
		private DoubleParameter _ThinThickness;
		private DoubleParameter _DotDashedWideThickness;
		private DoubleParameter _CuttingPlaneThickness;
		private DoubleParameter _ScaleFactorForDashed;
		private DoubleParameter _ArrowSize;
		private DoubleParameter _ShieldSize;
		private DoubleParameter _CoaxSize;
		private DoubleParameter _TwistedPairSize;

        /// <summary>
        /// Attributes are attached by the property's name as a string, not by reflection on the
        /// property itself. Renaming a property without changing its string here leaves the
        /// property with no grid metadata. CustomOrderPropertyAttribute values restart in each
        /// category: 1 to 7 under the Lines item caption, 1 to 3 under LineStyle, and 1 to 5 under
        /// LinkLine.
        /// </summary>
        static Lines()
        {
            Type classType = typeof(Lines);
            s_createMap = new SortedSet<string>();
		    //Параметр Thickness
			#region Thickness
		    var thickness = new List<Attribute>();
			// Thickness comes first in its category. It is the only visible property in that
			// category that also carries CustomUpdatePropertiesAttribute.
			thickness.Add(new CustomOrderPropertyAttribute(1));
			thickness.Add(new CustomUpdatePropertiesAttribute());
			thickness.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// The range runs from 0 up to Double.MaxValue with a spin step of 0.05. So from a
			// value of 0.35 the editor steps to 0.40 or 0.30, and shows three decimals.
			thickness.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.05));
			thickness.Add(new CustomPrecisionAttribute(3));
			// A CategoryAttribute is added only when the caption resource is non-empty. With an
			// empty caption, the property falls into the grid's default category instead of
			// getting a blank one.
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			thickness.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			thickness.Add(new DisplayNameAttribute(Resources.PD_Thickness_Caption));
			thickness.Add(new DescriptionAttribute(Resources.PD_Thickness_Description));
			AttributePropertyManager.AddAttributes(classType, "Thickness", thickness.ToArray());
			#endregion
		    //Параметр IsThinManuallySet
			#region IsThinManuallySet
		    var isThinManuallySet = new List<Attribute>();
			// The three ...ManuallySet flags are hidden from the grid with Browsable(false). They
			// still get captions and categories because the thickness editors below refer to them
			// by name.
			isThinManuallySet.Add(new BrowsableAttribute(false));
		    isThinManuallySet.Add(new CustomUpdatePropertiesAttribute());
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			isThinManuallySet.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			isThinManuallySet.Add(new DisplayNameAttribute(Resources.PD_IsThinManuallySet_Caption));
			isThinManuallySet.Add(new DescriptionAttribute(Resources.PD_IsThinManuallySet_Description));
			AttributePropertyManager.AddAttributes(classType, "IsThinManuallySet", isThinManuallySet.ToArray());
			#endregion
		    //Параметр IsDotDashedWideManuallySet
			#region IsDotDashedWideManuallySet
		    var isDotDashedWideManuallySet = new List<Attribute>();
			isDotDashedWideManuallySet.Add(new BrowsableAttribute(false));
		    isDotDashedWideManuallySet.Add(new CustomUpdatePropertiesAttribute());
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			isDotDashedWideManuallySet.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			isDotDashedWideManuallySet.Add(new DisplayNameAttribute(Resources.PD_IsDotDashedWideManuallySet_Caption));
			isDotDashedWideManuallySet.Add(new DescriptionAttribute(Resources.PD_IsDotDashedWideManuallySet_Description));
			AttributePropertyManager.AddAttributes(classType, "IsDotDashedWideManuallySet", isDotDashedWideManuallySet.ToArray());
			#endregion
		    //Параметр IsCuttingPlaneManuallySet
			#region IsCuttingPlaneManuallySet
		    var isCuttingPlaneManuallySet = new List<Attribute>();
			isCuttingPlaneManuallySet.Add(new BrowsableAttribute(false));
		    isCuttingPlaneManuallySet.Add(new CustomUpdatePropertiesAttribute());
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			isCuttingPlaneManuallySet.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			isCuttingPlaneManuallySet.Add(new DisplayNameAttribute(Resources.PD_IsCuttingPlaneManuallySet_Caption));
			isCuttingPlaneManuallySet.Add(new DescriptionAttribute(Resources.PD_IsCuttingPlaneManuallySet_Description));
			AttributePropertyManager.AddAttributes(classType, "IsCuttingPlaneManuallySet", isCuttingPlaneManuallySet.ToArray());
			#endregion
		    //Параметр ThinThickness
			#region ThinThickness
		    var thinThickness = new List<Attribute>();
			// ThinThickness uses the check-edit control, and CustomDisabledByAttribute links it to
			// the hidden IsThinManuallySet flag. DotDashedWideThickness and CuttingPlaneThickness
			// follow the same pattern with their own flags, so each of these three values has its
			// own manual-override switch.
			thinThickness.Add(new CustomOrderPropertyAttribute(2));
			thinThickness.Add(new EditorAttribute(CheckEditParameterControlForOptions, CheckEditParameterControlForOptions));
			thinThickness.Add(new CustomDisabledByAttribute("IsThinManuallySet"));
			thinThickness.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.05));
			thinThickness.Add(new CustomPrecisionAttribute(3));
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			thinThickness.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			thinThickness.Add(new DisplayNameAttribute(Resources.PD_ThinThickness_Caption));
			thinThickness.Add(new DescriptionAttribute(Resources.PD_ThinThickness_Description));
			AttributePropertyManager.AddAttributes(classType, "ThinThickness", thinThickness.ToArray());
			#endregion
		    //Параметр DotDashedWideThickness
			#region DotDashedWideThickness
		    var dotDashedWideThickness = new List<Attribute>();
			dotDashedWideThickness.Add(new CustomOrderPropertyAttribute(3));
			dotDashedWideThickness.Add(new EditorAttribute(CheckEditParameterControlForOptions, CheckEditParameterControlForOptions));
			dotDashedWideThickness.Add(new CustomDisabledByAttribute("IsDotDashedWideManuallySet"));
			dotDashedWideThickness.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.05));
			dotDashedWideThickness.Add(new CustomPrecisionAttribute(3));
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			dotDashedWideThickness.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			dotDashedWideThickness.Add(new DisplayNameAttribute(Resources.PD_DotDashedWideThickness_Caption));
			dotDashedWideThickness.Add(new DescriptionAttribute(Resources.PD_DotDashedWideThickness_Description));
			AttributePropertyManager.AddAttributes(classType, "DotDashedWideThickness", dotDashedWideThickness.ToArray());
			#endregion
		    //Параметр CuttingPlaneThickness
			#region CuttingPlaneThickness
		    var cuttingPlaneThickness = new List<Attribute>();
			cuttingPlaneThickness.Add(new CustomOrderPropertyAttribute(4));
			cuttingPlaneThickness.Add(new EditorAttribute(CheckEditParameterControlForOptions, CheckEditParameterControlForOptions));
			cuttingPlaneThickness.Add(new CustomDisabledByAttribute("IsCuttingPlaneManuallySet"));
			cuttingPlaneThickness.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.05));
			cuttingPlaneThickness.Add(new CustomPrecisionAttribute(3));
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			cuttingPlaneThickness.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			cuttingPlaneThickness.Add(new DisplayNameAttribute(Resources.PD_CuttingPlaneThickness_Caption));
			cuttingPlaneThickness.Add(new DescriptionAttribute(Resources.PD_CuttingPlaneThickness_Description));
			AttributePropertyManager.AddAttributes(classType, "CuttingPlaneThickness", cuttingPlaneThickness.ToArray());
			#endregion
		    //Параметр RemoveHiddenLines
			#region RemoveHiddenLines
		    var removeHiddenLines = new List<Attribute>();
			// RemoveHiddenLines, ConstructionsDrawLast and DrawServiceLinesAsDashed get only an
			// order, a category, a caption and a description. No editor is named for them, so the
			// grid falls back to its default editor for their type.
			removeHiddenLines.Add(new CustomOrderPropertyAttribute(5));
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			removeHiddenLines.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			removeHiddenLines.Add(new DisplayNameAttribute(Resources.PD_RemoveHiddenLines_Caption));
			removeHiddenLines.Add(new DescriptionAttribute(Resources.PD_RemoveHiddenLines_Description));
			AttributePropertyManager.AddAttributes(classType, "RemoveHiddenLines", removeHiddenLines.ToArray());
			#endregion
		    //Параметр ConstructionsDrawLast
			#region ConstructionsDrawLast
		    var constructionsDrawLast = new List<Attribute>();
			constructionsDrawLast.Add(new CustomOrderPropertyAttribute(6));
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			constructionsDrawLast.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			constructionsDrawLast.Add(new DisplayNameAttribute(Resources.PD_ConstructionsDrawLast_Caption));
			constructionsDrawLast.Add(new DescriptionAttribute(Resources.PD_ConstructionsDrawLast_Description));
			AttributePropertyManager.AddAttributes(classType, "ConstructionsDrawLast", constructionsDrawLast.ToArray());
			#endregion
		    //Параметр DrawServiceLinesAsDashed
			#region DrawServiceLinesAsDashed
		    var drawServiceLinesAsDashed = new List<Attribute>();
			drawServiceLinesAsDashed.Add(new CustomOrderPropertyAttribute(7));
			if (!String.IsNullOrEmpty(Resources.PD_Lines_Item_Caption))
			drawServiceLinesAsDashed.Add(new CategoryAttribute(Resources.PD_Lines_Item_Caption));
			drawServiceLinesAsDashed.Add(new DisplayNameAttribute(Resources.PD_DrawServiceLinesAsDashed_Caption));
			drawServiceLinesAsDashed.Add(new DescriptionAttribute(Resources.PD_DrawServiceLinesAsDashed_Description));
			AttributePropertyManager.AddAttributes(classType, "DrawServiceLinesAsDashed", drawServiceLinesAsDashed.ToArray());
			#endregion
		    //Параметр ScaleFactorForDashed
			#region ScaleFactorForDashed
		    var scaleFactorForDashed = new List<Attribute>();
			// The dashed scale factor starts a new category (LineStyle), so its order goes back to
			// 1.
			scaleFactorForDashed.Add(new CustomOrderPropertyAttribute(1));
			scaleFactorForDashed.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// The lower bound is 1e-09 rather than 0, so the editor range leaves out zero for the
			// dash scale. The step is 0.01 and no precision attribute is given.
			scaleFactorForDashed.Add(new CustomDoubleRangeAttribute(1e-09, Double.MaxValue, 0.01));
			if (!String.IsNullOrEmpty(Resources.PD_LineStyle_Category))
			scaleFactorForDashed.Add(new CategoryAttribute(Resources.PD_LineStyle_Category));
			scaleFactorForDashed.Add(new DisplayNameAttribute(Resources.PD_ScaleFactorForDashed_Caption));
			scaleFactorForDashed.Add(new DescriptionAttribute(Resources.PD_ScaleFactorForDashed_Description));
			AttributePropertyManager.AddAttributes(classType, "ScaleFactorForDashed", scaleFactorForDashed.ToArray());
			#endregion
		    //Параметр ArrowSize
			#region ArrowSize
		    var arrowSize = new List<Attribute>();
			arrowSize.Add(new CustomOrderPropertyAttribute(2));
			arrowSize.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// ArrowSize has the same range as the dash scale: just above zero up to
			// Double.MaxValue, with a 0.01 step.
			arrowSize.Add(new CustomDoubleRangeAttribute(1e-09, Double.MaxValue, 0.01));
			if (!String.IsNullOrEmpty(Resources.PD_LineStyle_Category))
			arrowSize.Add(new CategoryAttribute(Resources.PD_LineStyle_Category));
			arrowSize.Add(new DisplayNameAttribute(Resources.PD_Lines_ArrowSize_Caption));
			arrowSize.Add(new DescriptionAttribute(Resources.PD_Lines_ArrowSize_Description));
			AttributePropertyManager.AddAttributes(classType, "ArrowSize", arrowSize.ToArray());
			#endregion
		    //Параметр ThicknessRepresentation
			#region ThicknessRepresentation
		    var thicknessRepresentation = new List<Attribute>();
			thicknessRepresentation.Add(new CustomOrderPropertyAttribute(3));
			// ThicknessRepresentation and LinkStandart use the enum combo box editor, named by
			// type string like the other editors.
			thicknessRepresentation.Add(new EditorAttribute(EnumComboBoxEditor, EnumComboBoxEditor));
			if (!String.IsNullOrEmpty(Resources.PD_LineStyle_Category))
			thicknessRepresentation.Add(new CategoryAttribute(Resources.PD_LineStyle_Category));
			thicknessRepresentation.Add(new DisplayNameAttribute(Resources.PD_ThicknessRepresentation_Caption));
			thicknessRepresentation.Add(new DescriptionAttribute(Resources.PD_ThicknessRepresentation_Description));
			AttributePropertyManager.AddAttributes(classType, "ThicknessRepresentation", thicknessRepresentation.ToArray());
			#endregion
		    //Параметр ShieldSize
			#region ShieldSize
		    var shieldSize = new List<Attribute>();
			shieldSize.Add(new CustomOrderPropertyAttribute(1));
			// Visibility of the LinkLine properties is decided when the grid asks, through
			// ManagedFuncImpl.IsCircuitPage, instead of being fixed here. ShieldSize, CoaxSize,
			// TwistedPairSize, LinkStandart and DrawLinkIntersection each carry this same
			// attribute.
			shieldSize.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.IsCircuitPage,
			});
			shieldSize.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			// The LinkLine sizes allow 0 as a lower bound, unlike ArrowSize and
			// ScaleFactorForDashed, and step by 0.01.
			shieldSize.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.01));
			if (!String.IsNullOrEmpty(Resources.PD_LinkLine_Category))
			shieldSize.Add(new CategoryAttribute(Resources.PD_LinkLine_Category));
			shieldSize.Add(new DisplayNameAttribute(Resources.PD_ShieldSize_Caption));
			shieldSize.Add(new DescriptionAttribute(Resources.PD_ShieldSize_Description));
			AttributePropertyManager.AddAttributes(classType, "ShieldSize", shieldSize.ToArray());
			#endregion
		    //Параметр CoaxSize
			#region CoaxSize
		    var coaxSize = new List<Attribute>();
			coaxSize.Add(new CustomOrderPropertyAttribute(2));
			coaxSize.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.IsCircuitPage,
			});
			coaxSize.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			coaxSize.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.01));
			if (!String.IsNullOrEmpty(Resources.PD_LinkLine_Category))
			coaxSize.Add(new CategoryAttribute(Resources.PD_LinkLine_Category));
			coaxSize.Add(new DisplayNameAttribute(Resources.PD_CoaxSize_Caption));
			coaxSize.Add(new DescriptionAttribute(Resources.PD_CoaxSize_Description));
			AttributePropertyManager.AddAttributes(classType, "CoaxSize", coaxSize.ToArray());
			#endregion
		    //Параметр TwistedPairSize
			#region TwistedPairSize
		    var twistedPairSize = new List<Attribute>();
			twistedPairSize.Add(new CustomOrderPropertyAttribute(3));
			twistedPairSize.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.IsCircuitPage,
			});
			twistedPairSize.Add(new EditorAttribute(ParameterControlForOptions, ParameterControlForOptions));
			twistedPairSize.Add(new CustomDoubleRangeAttribute(0, Double.MaxValue, 0.01));
			if (!String.IsNullOrEmpty(Resources.PD_LinkLine_Category))
			twistedPairSize.Add(new CategoryAttribute(Resources.PD_LinkLine_Category));
			twistedPairSize.Add(new DisplayNameAttribute(Resources.PD_TwistedPairSize_Caption));
			twistedPairSize.Add(new DescriptionAttribute(Resources.PD_TwistedPairSize_Description));
			AttributePropertyManager.AddAttributes(classType, "TwistedPairSize", twistedPairSize.ToArray());
			#endregion
		    //Параметр LinkStandart
			#region LinkStandart
		    var linkStandart = new List<Attribute>();
			linkStandart.Add(new CustomOrderPropertyAttribute(4));
			linkStandart.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.IsCircuitPage,
			});
			linkStandart.Add(new EditorAttribute(EnumComboBoxEditor, EnumComboBoxEditor));
			if (!String.IsNullOrEmpty(Resources.PD_LinkLine_Category))
			linkStandart.Add(new CategoryAttribute(Resources.PD_LinkLine_Category));
			linkStandart.Add(new DisplayNameAttribute(Resources.PD_LinkStandart_Caption));
			linkStandart.Add(new DescriptionAttribute(Resources.PD_LinkStandart_Description));
			AttributePropertyManager.AddAttributes(classType, "LinkStandart", linkStandart.ToArray());
			#endregion
		    //Параметр DrawLinkIntersection
			#region DrawLinkIntersection
		    var drawLinkIntersection = new List<Attribute>();
			drawLinkIntersection.Add(new CustomOrderPropertyAttribute(5));
			// DrawLinkIntersection is shown only on circuit pages like the other LinkLine entries,
			// but it has no editor attribute and so uses the grid's default.
			drawLinkIntersection.Add(new CustomDynamicBrowsableAttribute
			{
				IsBrowsable = ManagedFuncImpl.IsCircuitPage,
			});
			if (!String.IsNullOrEmpty(Resources.PD_LinkLine_Category))
			drawLinkIntersection.Add(new CategoryAttribute(Resources.PD_LinkLine_Category));
			drawLinkIntersection.Add(new DisplayNameAttribute(Resources.PD_DrawLinkIntersection_Caption));
			drawLinkIntersection.Add(new DescriptionAttribute(Resources.PD_DrawLinkIntersection_Description));
			AttributePropertyManager.AddAttributes(classType, "DrawLinkIntersection", drawLinkIntersection.ToArray());
			#endregion
            // This sets the category order to Lines item first, LinkLine second and LineStyle
            // third. It is a different order from the one in which the properties are registered
            // above. The captions are passed here without the non-empty checks used for the
            // per-property categories.
            AttributePropertyManager.AddClassAttributes(classType, 
														new CustomCategoryOrderAttribute(Resources.PD_Lines_Item_Caption, 1),
														new CustomCategoryOrderAttribute(Resources.PD_LinkLine_Category, 2),
														new CustomCategoryOrderAttribute(Resources.PD_LineStyle_Category, 3)
                                                      );
        }

        /// <summary>
        /// The base constructor takes the native pointer and the ownership flag. Init then runs on
        /// top of that.
        /// </summary>
        public Lines(IntPtr nativeOptionsPointer, Boolean isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// success becomes true only after Init returns. If Init throws, the finally block
			// disposes the half-built object and the exception still reaches the caller, because
			// the try has no catch.
			Boolean success = false;
			try
			{
				Init();
				success = true;
			} // try
			finally
			{
				if (!success) 
				{
					Dispose(true);
				}
			}
		}

        /// <summary>
        /// The source's native block is opened read-only and this object's block is opened
        /// writable. Both calls throw if the object's options are disposed. The native copy runs
        /// first; ApplyToObjectParams then refreshes the managed parameters from the copied data.
        /// </summary>
        public void Assign(Lines source)
        {

			NativeSettings.Lines* copyBasicSettings = source.GetCastedOptionsWithException(false);
			NativeSettings.Lines* copySettings = GetCastedOptionsWithException(true);
			NativeSettings.Assign(copySettings, copyBasicSettings);
			ApplyToObjectParams();
			// The current context is saved before RefillCollections and set back after it. This
			// way the options end up with the same OptionsContext they had before the copy.
			OptionsContext context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}
        /// <summary>
        /// The copy happens only when the source's runtime type is exactly this object's runtime
        /// type. A null source, a different group or a subclass instance is ignored without an
        /// error.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var type = GetType();
                if (source.GetType() == type)
                {
                    Assign((Lines)source);
                }
            }
        }
	 
		/// <summary>
		/// The getter returns the cached parameter object. The setter does not read value. It opens
		/// the native block for writing and calls UpdateLinesThickness on it. GC.KeepAlive keeps
		/// this object alive until that native call has returned, so the object cannot be finalized
		/// while the native call is still using its pointer.
		/// </summary>
		public DoubleParameter Thickness { get { return _Thickness; } set 
		{
			NativeSettings.Lines* nativeSettings = GetCastedOptionsWithException(true);
			NativeSettings.UpdateLinesThickness(nativeSettings);
			GC.KeepAlive(this);
		}
		}
		/// <summary>
		/// These setters have empty bodies, so assigning to one of these properties changes
		/// nothing. The getters return the cached parameter objects.
		/// </summary>
		public DoubleParameter ThinThickness { get { return _ThinThickness; } set { } }
		public DoubleParameter DotDashedWideThickness { get { return _DotDashedWideThickness; } set { } }
		public DoubleParameter CuttingPlaneThickness { get { return _CuttingPlaneThickness; } set { } }
		public DoubleParameter ScaleFactorForDashed { get { return _ScaleFactorForDashed; } set { } }
		public DoubleParameter ArrowSize { get { return _ArrowSize; } set { } }
		public DoubleParameter ShieldSize { get { return _ShieldSize; } set { } }
		public DoubleParameter CoaxSize { get { return _CoaxSize; } set { } }
		public DoubleParameter TwistedPairSize { get { return _TwistedPairSize; } set { } }
    }
}
