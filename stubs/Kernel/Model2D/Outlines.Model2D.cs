// Stand-in for the host CAD program's native kernel: the outlines' NativeAPI and the image methods the outline
// wrappers call. An outline keeps the indexes of the nodes, outlines and constructions it rests on and the values
// it is given; its shape is not computed.
using System;
using SelroLia;

internal static unsafe partial class NativeAPI
{
	internal static int get_axis_border_border1(IMAGE_AXIS_BORDER* p) { return Host.Field<int>(p, "axis_border_border1", -1); }
	internal static void set_axis_border_border1(IMAGE_AXIS_BORDER* p, int index) { Host.SetField(p, "axis_border_border1", index); }
	internal static int get_axis_border_border2(IMAGE_AXIS_BORDER* p) { return Host.Field<int>(p, "axis_border_border2", -1); }
	internal static void set_axis_border_border2(IMAGE_AXIS_BORDER* p, int index) { Host.SetField(p, "axis_border_border2", index); }
	internal static int get_axis_border_source1(IMAGE_AXIS_BORDER* p) { return Host.Field<int>(p, "axis_border_source1", -1); }
	internal static void set_axis_border_source1(IMAGE_AXIS_BORDER* p, int index) { Host.SetField(p, "axis_border_source1", index); }
	internal static int get_axis_border_source2(IMAGE_AXIS_BORDER* p) { return Host.Field<int>(p, "axis_border_source2", -1); }
	internal static void set_axis_border_source2(IMAGE_AXIS_BORDER* p, int index) { Host.SetField(p, "axis_border_source2", index); }
	internal static int get_circle_axis_source1(IMAGE_AXIS_CIRCLE_TO_CIRCLE* p) { return Host.Field<int>(p, "circle_axis_source1", -1); }
	internal static void set_circle_axis_source1(IMAGE_AXIS_CIRCLE_TO_CIRCLE* p, int index) { Host.SetField(p, "circle_axis_source1", index); }
	internal static int get_circle_axis_source2(IMAGE_AXIS_CIRCLE_TO_CIRCLE* p) { return Host.Field<int>(p, "circle_axis_source2", -1); }
	internal static void set_circle_axis_source2(IMAGE_AXIS_CIRCLE_TO_CIRCLE* p, int index) { Host.SetField(p, "circle_axis_source2", index); }
	internal static int get_ellipse_arc_center(ELLIPSE_ARC_IMAGE* p) { return Host.Field<int>(p, "ellipse_arc_center", -1); }
	internal static void set_ellipse_arc_center(ELLIPSE_ARC_IMAGE* p, int index) { Host.SetField(p, "ellipse_arc_center", index); }
	internal static int get_ellipse_arc_point(ELLIPSE_ARC_IMAGE* p) { return Host.Field<int>(p, "ellipse_arc_point", -1); }
	internal static void set_ellipse_arc_point(ELLIPSE_ARC_IMAGE* p, int index) { Host.SetField(p, "ellipse_arc_point", index); }
	internal static int get_ellipse_center(ELLIPSE_IMAGE* p) { return Host.Field<int>(p, "ellipse_center", -1); }
	internal static int get_ellipse_point(ELLIPSE_IMAGE* p) { return Host.Field<int>(p, "ellipse_point", -1); }
	internal static int get_ellipse_first_node(ELLIPSE_IMAGE* p) { return Host.Field<int>(p, "ellipse_first_node", -1); }
	internal static int get_ellipse_second_node(ELLIPSE_IMAGE* p) { return Host.Field<int>(p, "ellipse_second_node", -1); }
	internal static int get_intersection_outline1(TFImageIntersection* p) { return Host.Field<int>(p, "intersection_outline1", -1); }
	internal static void set_intersection_outline1(TFImageIntersection* p, int index) { Host.SetField(p, "intersection_outline1", index); }
	internal static int get_intersection_outline2(TFImageIntersection* p) { return Host.Field<int>(p, "intersection_outline2", -1); }
	internal static void set_intersection_outline2(TFImageIntersection* p, int index) { Host.SetField(p, "intersection_outline2", index); }
	internal static double get_ellipse_radius(ELLIPSE_IMAGE* p) { return Host.Field<double>(p, "ellipse_radius"); }
	internal static void set_ellipse_radius(ELLIPSE_IMAGE* p, double value) { Host.SetField(p, "ellipse_radius", value); }
	internal static IMAGE_AXIS_CIRCLE_TO_CIRCLE.LineState get_circle_axis_line_state(IMAGE_AXIS_CIRCLE_TO_CIRCLE* p) { return Host.Field<IMAGE_AXIS_CIRCLE_TO_CIRCLE.LineState>(p, "line_state"); }
	internal static void set_circle_axis_line_state(IMAGE_AXIS_CIRCLE_TO_CIRCLE* p, IMAGE_AXIS_CIRCLE_TO_CIRCLE.LineState value) { Host.SetField(p, "line_state", value); }
	internal static TFImageIntersection.EForm get_intersection_form(TFImageIntersection* p) { return Host.Field<TFImageIntersection.EForm>(p, "intersection_form"); }
	internal static void set_intersection_form(TFImageIntersection* p, TFImageIntersection.EForm value) { Host.SetField(p, "intersection_form", value); }
	internal static short get_intersection_offset(TFImageIntersection* p) { return Host.Field<short>(p, "intersection_offset"); }
	internal static void set_intersection_offset(TFImageIntersection* p, short value) { Host.SetField(p, "intersection_offset", value); }
	internal static void set_intersection_level(TFImageIntersection* p, sbyte value, int varIndex) { Host.SetField(p, "intersection_level", value); Host.SetField(p, "intersection_level_var", varIndex); }
	internal static void set_intersection_size(TFImageIntersection* p, double value, int varIndex) { Host.SetField(p, "intersection_size", value); Host.SetField(p, "intersection_size_var", varIndex); }
	internal static void set_intersection_width(TFImageIntersection* p, double value, int varIndex) { Host.SetField(p, "intersection_width", value); Host.SetField(p, "intersection_width_var", varIndex); }

	/// <summary>The native kind of an outline, as it was made.</summary>
	internal static IMAGE_TYPE get_image_type(IMAGE* p) { return Host.Field<IMAGE_TYPE>(p, "image_type"); }
	internal static void set_image_type(IMAGE* p, IMAGE_TYPE value) { Host.SetField(p, "image_type", value); }

	/// <summary>The document an object belongs to.</summary>
	internal static TFDocument* get_bridge_doc(void* p) { return (TFDocument*)Host.DocOf(p); }

	/// <summary>The document's node at the index.</summary>
	internal static KNOT* get_doc_node(TFDocument* doc, int index) { return Module1.ons(doc, index); }

	/// <summary>The document's outline at the index.</summary>
	internal static IMAGE* get_doc_object(TFDocument* doc, int index) { return Module1.onq(doc, index); }
}

/// <summary>The native kinds of outline; the first ones in the order of OutlineType.</summary>
internal enum IMAGE_TYPE
{
	Undefined,
	Construction,
	Circle,
	TwoPointCircle,
	TwoPointArc,
	ThreePointArc,
	Axis,
	CenterAxis,
	CircleToCircleAxis,
	Copy,
	Fragment,
	Ellipse,
	EllipseArc,
	TwoPointEllipse,
	Segment,
	Polyline
}
