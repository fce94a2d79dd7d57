/*
 * Declares the kind codes of the 2D model: kinds of node, outline, text, dimension, copy and
 * construction, the variants of line, circle and ellipse constructions, and smaller option sets
 * for text alignment, dimension arrows and alignment, symbols, fills and controls. Most of these
 * enums start with Undefined, so Undefined has value 0 and is the default of an unset field.
 */
using System;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Values are implicit, so the order fixes the numbers: FreeNode is 1 and BetweenNode is 9, and
	/// inserting a member shifts every later value.
	/// </summary>
	public enum NodeType
	{
		Undefined,
		FreeNode,
		IntersectionNode,
		ObjectNode,
		RelativeNode,
		FragmentNode,
		NamedFragmentNode,
		CopyNode,
		ProjectionNode,
		BetweenNode
	}

	public enum OutlineType
	{
		Undefined,
		ConstructionOutline,
		CircleOutline,
		TwoPointCircleOutline,
		TwoPointArcOutline,
		ThreePointArcOutline,
		AxisOutline,
		CenterAxisOutline,
		CircleToCircleAxisOutline,
		CopyOutline,
		FragmentOutline
	}

	public enum TextType
	{
		Undefined,
		LineText,
		MultilineText,
		ParagraphText,
		CopyText
	}

	public enum DimensionType
	{
		Undefined,
		LinearDimension,
		AngularDimension,
		CircularDimension,
		ConstructionDimension
	}

	public enum CopyType
	{
		Undefined,
		LinearArray,
		MoveCopy,
		RevolveArray,
		SymmetryCopy
	}

	public enum ObjectGeometryType
	{
		Undefined,
		Line,
		Circle,
		CircleArc,
		Ellipse,
		EllipseArc,
		Polyline
	}

	public enum ConstructionType
	{
		Undefined,
		LineConstruction,
		CircleConstruction,
		EllipseConstruction,
		PathConstruction,
		CopyConstruction,
		OffsetConstruction,
		SymmetryConstruction,
		SplineConstruction,
		FunctionConstruction
	}

	/// <summary>
	/// Runs from Undefined 0 to ThoughNodeTangentToPolyline 21; reordering members changes every
	/// later value.
	/// </summary>
	public enum LineTypes
	{
		Undefined,
		Horizontal,
		Vertical,
		Parallel,
		OnAngleToLineThroughNode,
		TangentToCircle,
		ThroughNodes,
		TangentToCircles,
		Symmetric,
		AxisOfLines,
		TangentToCircleOnAngle,
		ParallelThroughNode,
		ParallelTangentToCircle,
		HorizontalThroughNode,
		VerticalThroughNode,
		PerpendicularThroughNode,
		OnAngleThroughNode,
		DividingNodes,
		ThoughNodeTangentToEllipse,
		ParallelTangentToEllipse,
		ParallelTangentToPolyline,
		ThoughNodeTangentToPolyline
	}

	public enum CircleTypes
	{
		Undefined,
		CenterAndRadius,
		TangentToLineAndNode,
		TangentToCircleAndNode,
		TangentToTwoLines,
		TangentToCircleAndLine,
		TangentToTwoCircles,
		TangentToThreeLines,
		ThreeNodes,
		Symmetric,
		CenterAndNode,
		CenterAndLine,
		CenterAndCircle,
		TwoNodes,
		Offset,
		TwoNodesTangentToLine,
		NodeTangentToTwoLines,
		TwoNodesTangentToCircle,
		NodeTangentToLineAndCircle,
		NodeTangentToTwoCircles,
		TangentToTwoLinesAndCircle,
		TangentToLineAndTwoCircles,
		TangentToThreeCircles,
		TangentToLineAndPolyline,
		TangentToCircleAndPolyline,
		TangentToTwoPolylines,
		TangentToLineAndEllipse,
		TangentToCircleAndEllipse,
		TangentToEllipseAndPolyline,
		TangentToTwoEllipses,
		Outline,
		CenterAndEllipse
	}

	public enum EllipseTypes
	{
		Undefined,
		CenterAndTwoNodes,
		CenterAndNodeAndRadius,
		ThreeNodes,
		TwoNodesAndRadius,
		CenterAndNodeAndLine,
		TwoNodesAndLine,
		CenterAndLineAndNode,
		CircleAndNode,
		CircleAndLine,
		NodeAndTwoLines,
		CenterAndLineAndRadius,
		Outline
	}

	/// <summary>
	/// Unknown takes the place Undefined has elsewhere, as value 0.
	/// </summary>
	public enum ControlType
	{
		Unknown,
		Edit,
		CheckBox,
		StaticText
	}

	/// <summary>
	/// There is no Undefined member here, so Diameter is 0 and is also the default.
	/// </summary>
	public enum CommonSymbol
	{
		Diameter,
		Degree,
		PlusMinus,
		NotBreakingOffSpace,
		NotBreakingOffHyphen,
		LineBreak,
		PageBreak
	}

	public enum TextVerticalAlignment
	{
		Top,
		Center,
		Bottom
	}

	public enum TextHorizontalAlignment
	{
		Left,
		Center,
		Right
	}

	public enum ConstraintPointType
	{
		Undefined
	}

	public enum DimensionArrowsMode
	{
		Default,
		FixDimLine,
		OnShelf,
		Free
	}

	/// <summary>
	/// The values are explicit, 4 to 7; none is 0, so default(DimensionAlignType) matches no
	/// member.
	/// </summary>
	public enum DimensionAlignType
	{
		Horizontal = 4,
		Vertical = 5,
		Distance = 6,
		ParallelShift = 7
	}

	public enum ConstructionDimensionType
	{
		Undefined,
		Outline,
		Construction,
		Node
	}

	/// <summary>
	/// Implicit numbering gives Radial 1, Diametral 2 and ShortenedRadial 3, unlike the align codes
	/// 10, 11 and 12 of RadialDimensionType and DiametralDimensionType, so a value cannot simply be
	/// cast from one enum to the other.
	/// </summary>
	public enum CircularDimensionType
	{
		Undefined,
		Radial,
		Diametral,
		ShortenedRadial
	}

	public enum LeaderNoteAttachmentType
	{
		Absolute
	}

	public enum FormlimitsType
	{
		Undefined,
		FormlimitsBase,
		FormlimitsSymbol
	}

	public enum ArrowViewSymbolNotePosition
	{
		Left,
		Right
	}

	public enum AngularDimTypes
	{
		TwoOutlines,
		ConstructionAndOutline,
		TwoConstructions
	}

	public enum AreaFillStyle
	{
		Profile,
		Hatch,
		Fill,
		Pattern
	}

	public enum ColumnSizeMode
	{
		Exact
	}
}
