// Stand-in for the host CAD program's native kernel: annotations (leader notes, form-limits symbols, areas and their
// contours). Each keeps what it is given on its block (HostObj values or the side table); texts are blocks whose data
// is the string. Finding a hatch contour around a point needs the drawing's geometry, which only the kernel computes:
// the stand-in finds none.
using System;
using System.Collections.Generic;
using SelroLia;

internal static unsafe partial class Module1
{
	/// <summary>A text kept under the name on the block: a block whose data is the string, made on first use.</summary>
	static INSCR.LinkedCCompString* TextBlock(void* owner, string name)
	{
		IntPtr block = Host.Field<IntPtr>(owner, name);
		if (block == IntPtr.Zero)
			Host.SetField(owner, name, block = Host.Alloc(8, string.Empty));
		return (INSCR.LinkedCCompString*)block;
	}

	/// <summary>Sets a text kept under the name on the block.</summary>
	internal static void SetText(void* owner, string name, string text)
	{
		INSCR.LinkedCCompString* block = TextBlock(owner, name);
		Host.Free(block);
		Host.SetField(owner, name, (IntPtr)Host.AtlString(text));
	}

	// Leader notes: the leader, its arrow (null until the note has one) and their texts.
	internal static INSCR* lst(INSCR* note) { return note; }
	internal static TFArrow* qzn(INSCR* leader) { return (TFArrow*)Host.Field<IntPtr>(leader, "arrow"); }
	internal static INSCR.LinkedCCompString* mtq(TFArrow* arrow) { return TextBlock(arrow, "textOnArrow"); }
	internal static INSCR.LinkedCCompString* mts(TFArrow* arrow) { return TextBlock(arrow, "textUnderArrow"); }
	internal static INSCR.LinkedCCompString* qxu(INSCR* note) { return TextBlock(note, "textUnderLeader"); }
	internal static NativeHandleBox8* mtx(INSCR.LinkedCCompString* text) { return (NativeHandleBox8*)text; }
	internal static double qxp(INSCR* note) { return Host.Field<double>(note, "arrowSize"); }
	internal static void qxr(INSCR* note, double value) { Host.SetField(note, "arrowSize", value); }
	internal static double qxq(INSCR* note) { return Host.Field<double>(note, "arrowHeight"); }
	internal static void qxs(INSCR* note, double value) { Host.SetField(note, "arrowHeight", value); }
	/// <summary>The note's extra leaders (a list kept on the note).</summary>
	internal static List<IntPtr> qxv(INSCR* note) { return Host.FieldList<IntPtr>(note, "leaders"); }
	internal static uint qya(List<IntPtr> leaders) { return (uint)leaders.Count; }
	internal static void qyc(List<IntPtr> leaders) { leaders.Clear(); }
	internal static CTFObject* qzy(INSCR* note) { return (CTFObject*)Host.Field<IntPtr>(note, "weld"); }

	// The level of an annotation's style: value and variable index.
	internal static int pwk(BASIC_STYLE* style) { return Host.Field<int>(style, "level"); }
	internal static int pwl(BASIC_STYLE* style) { return Host.Field<int>(style, "levelVar", -1); }
	internal static void pwj(BASIC_STYLE* style, int value, int varIndex) { Host.SetField(style, "level", value); Host.SetField(style, "levelVar", varIndex); }

	// Form-limits symbols: frame flag, datum auto-naming, the node and the attached symbol.
	internal static int qwl(TOLER* toler) { return Host.Field<bool>(toler, "frame") ? 1 : 0; }
	internal static bool qwx(TOLER* toler) { return Host.Field<bool>(toler, "autoNamingDatum"); }
	internal static void qww(TOLER* toler, bool value) { Host.SetField(toler, "autoNamingDatum", value); }
	internal static KNOT* qwt(TOLER* toler) { return (KNOT*)Host.Field<IntPtr>(toler, "node"); }
	internal static int qws(TOLER* toler) { return Host.Field<int>(toler, "attached", -1); }
	internal static TOLER* qxa(TFDocument* doc, int index) { return (TOLER*)Host.Object2DAt(doc, ObjectType.FormlimitsSymbol, index); }
}

internal unsafe partial struct TOLER
{
	internal enum CompositeToleranceType { None, First, Second }

	/// <summary>The tolerance code (1 to 22, in the order of FormlimitsSymbol.ToleranceTypes).</summary>
	internal enum TolerCode { }

	TOLER* Self { get { fixed (TOLER* self = &this) return self; } }

	/// <summary>Makes the symbol a tolerance frame (else a datum symbol).</summary>
	internal void SetFrame(bool frame) { Host.SetField(Self, "frame", frame); }
	internal void SetComposite(CompositeToleranceType value) { Host.SetField(Self, "composite", value); }
	internal TolerCode GetType_() { return Host.Field<TolerCode>(Self, "code"); }
	internal void SetType_(TolerCode code) { Host.SetField(Self, "code", code); }
}

/// <summary>The kinds of contour segment.</summary>
internal enum CONT_LIN_TYPE { Line, Arc, Circle, Polyline, Construction, Outline }

internal unsafe partial struct CONT_LIN
{
	internal CONT_LIN_TYPE GetType_() { fixed (CONT_LIN* self = &this) return Host.Field<CONT_LIN_TYPE>(self, "type"); }
}

namespace SelroLia.Model.Model2D
{
	public unsafe partial class Area
	{
		static BASIC_STYLE* Area_get_style(AREA* area) { return NativeMethods.GetObjectStyle((CTFObject*)area); }
		static int getLayerLineID(BASIC_STYLE* style) { return Module1.pwk(style); }
		static int getLayerLineType(BASIC_STYLE* style) { return Module1.pwl(style); }
		static void setLayerInfo(BASIC_STYLE* style, int value, int varIndex) { Module1.pwj(style, value, varIndex); }
		static int getFillStyle(BASIC_STYLE* style) { return Host.Field<int>(style, "fill"); }
		static bool Area_is_erase_background(AREA* area) { return Host.Field<bool>(area, "eraseBackground"); }
		static void Area_erase_background(AREA* area, bool value) { Host.SetField(area, "eraseBackground", value); }

		/// <summary>The outline drawn round the area, made when a width is given to it; null when there is none.</summary>
		static void* Area_get_outline(AREA* area) { return (void*)Host.Field<IntPtr>(area, "outline"); }

		static void Area_set_outline_width(AREA* area, double width, int varIndex)
		{
			if (Area_get_outline(area) == null)
				Host.SetField(area, "outline", Host.Alloc(8, null));
			Host.SetField(area, "outlineWidth", width);
			Host.SetField(area, "outlineWidthVar", varIndex);
		}

		/// <summary>The contour round the point: found in the drawing's geometry by the kernel; none here.</summary>
		static bool Area_find_contour(AREA* area, double x, double y, FindAreaContourOptions options) { return false; }

		static void CONTOUR_LIST_dispose(ContourList* list) { Host.FieldList<IntPtr>(list, "contours").Clear(); }
		static void delete(ContourList* list) { Host.Free(list); }
	}

	public sealed unsafe partial class Contour
	{
		static int CONTOUR_segment_count(CONTOUR* contour) { return Host.FieldList<IntPtr>(contour, "segments").Count; }
		static void* CONTOUR_get_segment(CONTOUR* contour, int index) { return (void*)Host.FieldList<IntPtr>(contour, "segments")[index]; }
	}
}
