// Stand-in for the host CAD program's native kernel: the 2D model's native types. They are opaque blocks;
// what the kernel keeps for them sits in Host's side table (Host.Field / Host.SetField).
using System;

internal unsafe partial struct ARC_CONT_LIN { }
internal unsafe partial struct AREA { }
internal unsafe partial struct ARROW_DASH_STYLE { }
internal unsafe partial struct BASIC_STYLE { }
internal unsafe partial struct CAD2DObject { }
internal unsafe partial struct CIRCLE_CONT_LIN { }
internal unsafe partial struct CImageGeometry { }
internal unsafe partial struct CONSTRUCTION_CONT_LIN { }
internal unsafe partial struct CONTOUR { }
internal unsafe partial struct COPY_KNOT { }
internal unsafe partial struct COPY_TEXT { }
internal unsafe partial struct CTFAspectLine { }
internal unsafe partial struct CTFCopyObj { }
internal unsafe partial struct CTFLinearArrayObj { }
internal unsafe partial struct CTFLookLine { }
internal unsafe partial struct CTFMoveObj { }
internal unsafe partial struct CTFRevolveArrayObj { }
internal unsafe partial struct CTFSection { }
internal unsafe partial struct CTFSectionLine { }
internal unsafe partial struct CTFServiceObj { }
internal unsafe partial struct CTFSymmObj { }
internal unsafe partial struct ContourList { }
internal unsafe partial struct FIXING_POINT { }
internal unsafe partial struct FlatObject { }
internal unsafe partial struct IMAGE_CONT_LIN { }
internal unsafe partial struct INSCR_STYLE_EXT { }
internal unsafe partial struct KNOT_Frag { }
internal unsafe partial struct LINE_CONT_LIN { }
internal unsafe partial struct NativeGraphicsContext { }
internal unsafe partial struct POLYLINE_CONT_LIN { }
internal unsafe partial struct ROUGHNESS { }
internal unsafe partial struct ROUGHNESS_STYLE_EXT { }
internal unsafe partial struct TAffineMap { }
internal unsafe partial struct TFLaw { }
internal unsafe partial struct TFMultilineText { }
internal unsafe partial struct TFNamedFragmentKnot { }
internal unsafe partial struct TFParagraphText { }
internal unsafe partial struct TOLERARROW { }
internal unsafe partial struct TOLER_ARROW_STYLE { }
internal unsafe partial struct TOLER_STYLE_EXT { }

namespace SelroLia.Model.Model2D
{
	internal unsafe partial struct DRAW_POLYLINE { }
	internal unsafe partial struct DRAW_SPLINE { }
	internal unsafe partial struct DRAW_PATH { }
	internal unsafe partial struct DRAW_FUNCTION { }
	internal unsafe partial struct STATUS { }
}
