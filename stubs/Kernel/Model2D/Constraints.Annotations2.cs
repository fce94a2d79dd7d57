// Stand-in for the host CAD program's native kernel: sketch constraints, graph laws, harness references and named
// fragment nodes. A constraint is an object of the document whose sub-type is its ConstraintType and which keeps the
// objects (and points) it binds and its layer number; a law keeps its settings and its nodes. Solving the
// constraints and drawing the law's curve are the kernel's work and are not done here.
using System;
using System.Collections.Generic;
using SelroLia;
using SelroLia.Model.Model2D;

/// <summary>The kinds of sketch constraint, in the order the API's factory names them.</summary>
internal enum ConstraintType
{
	HORIZONTAL,
	VERTICAL,
	FIXED,
	FIXED_LENGTH,
	FIXED_ANGLE,
	CONCENTRIC,
	PARALLEL,
	PERPENDICULAR,
	TANGENT,
	EQUAL_RADIUS,
	EQUAL_LENGTH,
	COLLINEAR,
	COINCIDENT,
	ALIGN_H,
	ALIGN_V
}

internal unsafe partial struct SketchConstraint
{
	internal static int get_nLayer(SketchConstraint* constraint) { return Host.Field<int>(constraint, "layer", -1); }

	internal static void set_nLayer(SketchConstraint* constraint, int layer) { Host.SetField(constraint, "layer", layer); }
}

internal static unsafe class TFSketchConstraints
{
	/// <summary>A new constraint of the type on the objects and their points; the second object is null for one on a single object.</summary>
	internal static SketchConstraint* Create(CTfw32Doc* doc, ConstraintType type, FlatObject* object1, ConstraintPointType point1,
		FlatObject* object2, ConstraintPointType point2)
	{
		CTFObject* constraint = Host.NewObject(doc, ObjectType.SketchConstraint, (int)type);
		Host.SetField(constraint, "object1", (IntPtr)object1);
		Host.SetField(constraint, "point1", point1);
		Host.SetField(constraint, "object2", (IntPtr)object2);
		Host.SetField(constraint, "point2", point2);
		return (SketchConstraint*)constraint;
	}

	/// <summary>The layer of the document with the number, or null.</summary>
	internal static LAYER* GetSummaryLayerSourceObj(TFDocument* doc, int number) { return (LAYER*)Host.Object2DAt(doc, ObjectType.Layer, number); }

	internal static int FindLayerNumberByObject(LAYER* layer) { return Module1.lsh(layer); }
}

/// <summary>The kinds of reference from a 2D object to 3D objects.</summary>
internal enum TFModel { eOwnerHarness3D }

internal static unsafe class ProcessedObject
{
	/// <summary>The object's reference of the kind (kept on it under "reference:kind"), or null.</summary>
	internal static TFReference.Reference3D2D* GetReference(FlatObject* obj, TFModel kind) { return (TFReference.Reference3D2D*)Host.Field<IntPtr>(obj, "reference:" + kind); }

	/// <summary>The fragment a named fragment node lies in.</summary>
	internal static IntPtr getNamedFragmentKnot(TFNamedFragmentKnot* knot) { return Host.Field<IntPtr>(knot, "fragment"); }

	/// <summary>The name of the fragment's connector node the named node stands for.</summary>
	internal static string getNamedNodeKnot_refIConnectorName(TFNamedFragmentKnot* knot) { return Host.Field<string>(knot, "connectorName", string.Empty); }
}

namespace TFReference
{
	internal unsafe partial struct Reference3D2D
	{
		/// <summary>The referenced object.</summary>
		internal CTFObject* get_object(CTFObject* owner) { return pObject; }
	}
}

/// <summary>The kernel's 2D harness (the block of a Harness2D object).</summary>
internal struct CTFHarness2D { }

/// <summary>A law's kinds.</summary>
internal struct ILaw
{
	internal enum Type { ltTable, ltSmooth }
}

namespace NativeInterface
{
	/// <summary>Graph laws: each setting is kept on the law's block; the kind is the object's sub-type (ILaw.Type).</summary>
	internal static unsafe class Model2DDLL
	{
		internal static double lgm_arg_tol_get(TFLaw* law) { return Host.Field<double>(law, "argTolerance"); }
		internal static void lgm_arg_tol_set(TFLaw* law, double value) { Host.SetField(law, "argTolerance", value); }

		internal static void lgm_rpt_count_get(TFLaw* law, uint* positive, uint* negative)
		{
			*positive = Host.Field<uint>(law, "repeatPositive");
			*negative = Host.Field<uint>(law, "repeatNegative");
		}

		internal static void lgm_rpt_count_set(TFLaw* law, uint positive, uint negative)
		{
			Host.SetField(law, "repeatPositive", positive);
			Host.SetField(law, "repeatNegative", negative);
		}

		/// <summary>Adds a node at the point unless the law has one closer in x than its argument tolerance.</summary>
		internal static bool lgm_node_insert(TFLaw* law, double x, double y, bool update)
		{
			List<SelroLia.Drawing.Point> nodes = Host.FieldList<SelroLia.Drawing.Point>(law, "nodes");
			double tolerance = lgm_arg_tol_get(law);
			if (nodes.Exists(n => Math.Abs(n.X - x) <= tolerance))
				return false;
			int index = nodes.FindIndex(n => n.X > x);
			nodes.Insert(index < 0 ? nodes.Count : index, new SelroLia.Drawing.Point { X = x, Y = y });
			return true;
		}

		internal static bool lgm_view_only_get(TFLaw* law) { return Host.Field<bool>(law, "viewOnly"); }
		internal static void lgm_view_only_set(TFLaw* law, bool value) { Host.SetField(law, "viewOnly", value); }
		internal static double lgm_kx_get(TFLaw* law) { return Host.Field<double>(law, "kx"); }
		internal static void lgm_kx_set(TFLaw* law, double value) { Host.SetField(law, "kx", value); }
		internal static uint lgm_color_get(TFLaw* law) { return Host.Field<uint>(law, "color"); }
		internal static void lgm_color_set(TFLaw* law, uint value) { Host.SetField(law, "color", value); }

		internal static bool lgm_is_law(TFLaw* law, ILaw.Type type) { HostObj o = Host.Obj(law); return o != null && o.SubType == (int)type; }

		internal static void lgm_bspline_slopes_get(TFLaw* law, double* begin, double* end)
		{
			*begin = Host.Field<double>(law, "beginSlope");
			*end = Host.Field<double>(law, "endSlope");
		}

		internal static void lgm_bspline_slopes_set(TFLaw* law, double begin, double end)
		{
			Host.SetField(law, "beginSlope", begin);
			Host.SetField(law, "endSlope", end);
		}
	}
}
