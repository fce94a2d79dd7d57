// Stand-in for the host CAD program's native kernel: constructions and geometry. A construction keeps its kind code
// and flags; geometry is what only the kernel computes, so none is made here: a geometry block reads back the kind and
// points it was given.
using System;
using SelroLia;
using SelroLia.Model.Model2D;

internal static unsafe partial class Native
{
	internal static ObjectGeometryType GetGeometryType(CImageGeometry* geometry) { return Host.Field<ObjectGeometryType>(geometry, "type"); }

	internal static double[] GetGeometryPoints(CImageGeometry* geometry) { return Host.Field<double[]>(geometry, "points") ?? new double[6]; }

	internal static void ReleaseGeometry(CImageGeometry* geometry) { Host.Free(geometry); }

	/// <summary>The family of a construction (line, circle, ...), as it was made.</summary>
	internal static ConstructionType GetConstructionType(CTFObject* construction) { return Host.Field<ConstructionType>(construction, "constructionType"); }

	internal static void SetConstructionType(CTFObject* construction, ConstructionType type) { Host.SetField(construction, "constructionType", type); }

	/// <summary>The computed geometry of a construction: the kernel's work, none here.</summary>
	internal static CImageGeometry* GetConstructionGeometry(CTFObject* construction) { return null; }

	/// <summary>Arcs approximating a polyline: the kernel's work, none here.</summary>
	internal static CImageGeometry*[] ApproximateByArcs(double[] x, double[] y, double accuracy) { return new CImageGeometry*[0]; }
}

internal static unsafe partial class Module1
{
	/// <summary>The native kind code of a construction.</summary>
	internal static int qmx(DRAW* construction) { HostObj o = Host.Obj(construction); return o != null ? o.SubType : 0; }

	internal static bool qmt(SelectableObject* obj) { return Host.Field<bool>(obj, "fixedPosition"); }
	internal static void qmu(SelectableObject* obj, bool value) { Host.SetField(obj, "fixedPosition", value); }
	internal static bool qmr(SelectableObject* obj) { return Host.Field<bool>(obj, "fixedPositionLocked"); }
	internal static void qms(SelectableObject* obj, bool value) { Host.SetField(obj, "fixedPositionLocked", value); }

	internal static bool qkk(DRAW_FUNCTION* function) { return Host.Field<bool>(function, "convertToSpline"); }
	internal static void qkl(DRAW_FUNCTION* function, bool value) { Host.SetField(function, "convertToSpline", value); }
}

namespace SelroLia.Model.Model2D
{
	internal unsafe partial struct DRAW
	{
		internal TFDocument* lsn() { fixed (DRAW* self = &this) return (TFDocument*)Host.DocOf(self); }
		internal int lsa() { fixed (DRAW* self = &this) return Host.IndexOf2D(self); }
	}

	internal unsafe partial struct COPY_DRAW
	{
		/// <summary>The construction copied.</summary>
		internal CTFObject* GetSource() { fixed (COPY_DRAW* self = &this) return (CTFObject*)Host.Field<IntPtr>(self, "source"); }
	}
}

/// <summary>The outline facade: what an image is and what it is drawn with.</summary>
internal static unsafe partial class rep
{
	internal static bool IsLine(IMAGE* image) { return Host.Field<ObjectGeometryType>(image, "geometryType") == ObjectGeometryType.Line; }
	internal static bool IsCircle(IMAGE* image) { return Host.Field<ObjectGeometryType>(image, "geometryType") == ObjectGeometryType.Circle; }
	internal static bool IsCircleArc(IMAGE* image) { return Host.Field<ObjectGeometryType>(image, "geometryType") == ObjectGeometryType.CircleArc; }
	internal static bool IsEllipse(IMAGE* image) { return Host.Field<ObjectGeometryType>(image, "geometryType") == ObjectGeometryType.Ellipse; }
	internal static bool IsEllipseArc(IMAGE* image) { return Host.Field<ObjectGeometryType>(image, "geometryType") == ObjectGeometryType.EllipseArc; }

	/// <summary>The computed geometry of an outline: the kernel's work, none here.</summary>
	internal static CImageGeometry* GetGeometry(IMAGE* image) { return null; }

	/// <summary>The line style of the outline.</summary>
	internal static ARROW_DASH_STYLE* GetLevel(IMAGE* image) { return (ARROW_DASH_STYLE*)NativeMethods.GetObjectStyle((CTFObject*)image); }

	internal static TFDocument* GetTfLibrary(CTFObject* obj) { return (TFDocument*)Host.DocOf(obj); }
	internal static int GetVarIndex(BASIC_STYLE* style) { return Host.Field<int>(style, "levelVar", -1); }
	internal static int GetValue(BASIC_STYLE* style) { return Host.Field<int>(style, "level"); }
}
