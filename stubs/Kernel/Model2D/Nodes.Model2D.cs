// Stand-in for the host CAD program's native kernel: 2D nodes (KNOT blocks). A node keeps its type code, its two
// coordinate parameters (value and variable index), its parent object and index, and its parent references.
using System;
using SelroLia.Model;

/// <summary>Native point type codes, in the order the API's node factory names them.</summary>
internal enum NodeTypeCode
{
	Intersection,
	Free,
	NamedFragment,
	Projection__Scrapped__0,
	CoordinateRelativeDirect__Scrapped__0,
	CoordinateRelativeOrtho__Scrapped__0,
	NominalGeometry,
	Normal,
	Tangent,
	Object,
	Fragment,
	__3DLine__Scrapped__0,
	__3DPlane__Scrapped__0,
	__3DVolume__Scrapped__0,
	Projection,
	Emanation__Scrapped__0,
	Between,
	FixedPerpendicularNear,
	FixedPerpendicularMiddle__Scrapped__0,
	FixedPerpendicularFar__Scrapped__0,
	FixedTangentNear__Scrapped__0,
	FixedTangentMiddle__Scrapped__0,
	FixedTangentFar__Scrapped__0,
	CrossPerpendicularNear__Scrapped__0,
	CrossPerpendicularMiddle__Scrapped__0,
	CrossPerpendicularFar__Scrapped__0,
	CrossTangentNear__Scrapped__0,
	CrossTangentMiddle__Scrapped__0,
	CrossTangentFar__Scrapped__0,
	FixedPerpendicularLinear__Scrapped__0,
	FixedTangentLinear__Scrapped__0,
	PointOfIntersectionElements__Scrapped__0,
	CopyProjection__Scrapped__0,
	MagnetProjection__Scrapped__0,
	Centre__Scrapped__0,
	BasePointIncline,
	_R__Scrapped__0,
	_R_100000__Scrapped__0,
	ConstantRadius__Scrapped__0,
	ConstantValues__Scrapped__0,
	_R_100003__Scrapped__0,
	_R_100004__Scrapped__0,
	_R_100005__Scrapped__0,
	_R_100006__Scrapped__0,
	_R_100007__Scrapped__0,
	_R_100008__Scrapped__0,
	_R_100009__Scrapped__0,
	_R_100010__Scrapped__0,
	_R_100011__Scrapped__0,
	_R_100012__Scrapped__0,
	_R_100013__Scrapped__0,
	_R_100014__Scrapped__0,
	_R_100015__Scrapped__0,
	_R_100016__Scrapped__0,
	_R_100017__Scrapped__0,
	_R_100018__Scrapped__0,
	_R_100019__Scrapped__0,
	_R_100020__Scrapped__0,
	_R_100021__Scrapped__0,
	_R_100022__Scrapped__0,
	_R_100023__Scrapped__0,
	_R_100024__Scrapped__0,
	_R_100025__Scrapped__0,
	_R_100026__Scrapped__0,
	_R_100027__Scrapped__0,
	_R_100028__Scrapped__0,
	FixedInclineNear__Scrapped__0,
	FixedInclineMiddle__Scrapped__0,
	FixedInclineFar__Scrapped__0,
	PlanarDerivativeFromCenter__Scrapped__0,
	PlanarDerivativeFromStart__Scrapped__0,
	PlanarDerivativeFromEnd__Scrapped__0,
	PointOfArcEnd,
	PointOfArcStart,
	ImpulseWaveApex__Scrapped__0,
	ImpulseWaveStart__Scrapped__0,
	ImpulseWaveEnd__Scrapped__0,
	IntersectionPoint__Scrapped__0,
	BasePoint__Scrapped__0,
	__2RArcApproximatePoint__Scrapped__0,
	BasePoint2,
	BasePoint3,
	CopyProjectionFixed__Scrapped__0,
	CopyPlanarDerivative,
	PlanarCopyNodePoint__Scrapped__0,
	ObjectChamferFirstIndent__Scrapped__0,
	ChamferFirstIndent__Scrapped__0,
	ObjectChamferSecondIndent__Scrapped__0,
	ChamferSecondIndent__Scrapped__0,
	ObjectFilletCenter__Scrapped__0,
	ObjectFilletTangent__Scrapped__0,
	CopyMeshNodeLinear,
	CopyMeshNodeGrid,
	MeshNodeLinear,
	MeshNodeGrid,
	Mirror__Scrapped__0,
	FillPointsLine,
	FillPointsGrid,
	MagnetProjectionFixed__Scrapped__0,
	CopyMagnetProjection__Scrapped__0,
	MagnetProjectionExternalPoint__Scrapped__0,
	HarnessSocket,
	MirrorNewPlane,
	MirrorSimpleCJI,
	MirrorPolar,
	MirrorOrientedCJI,
	MirrorReorientedCJI,
	MirrorTransferCJI,
	MirrorFace
}

internal static unsafe partial class Native
{
	internal static void SetPoinType(KNOT* knot, NodeTypeCode type) { Host.SetField(knot, "type", type); }

	internal static NodeTypeCode GetPoinType(KNOT* knot) { return Host.Field<NodeTypeCode>(knot, "type"); }

	internal static bool CheckPointType(KNOT* knot, NodeTypeCode type) { return knot != null && GetPoinType(knot) == type; }
}

internal unsafe partial struct KNOT
{
	/// <summary>Coordinate i (0 = x, 1 = y): its value and its variable index (-1 for none).</summary>
	internal double GetCoord(int i, out int varIndex)
	{
		fixed (KNOT* self = &this)
		{
			varIndex = Host.Field<int>(self, "var" + i, -1);
			return Host.Field<double>(self, "coord" + i);
		}
	}

	internal void SetCoord(int i, double value, int varIndex)
	{
		fixed (KNOT* self = &this)
		{
			Host.SetField(self, "coord" + i, value);
			Host.SetField(self, "var" + i, varIndex);
		}
	}

	internal CTFObject* GetParentObject() { fixed (KNOT* self = &this) return (CTFObject*)Host.Field<IntPtr>(self, "parent"); }

	internal void SetParentObject(CTFObject* parent) { fixed (KNOT* self = &this) Host.SetField(self, "parent", (IntPtr)parent); }

	internal uint GetIndex() { fixed (KNOT* self = &this) return Host.Field<uint>(self, "index"); }

	internal void SetIndex(uint index) { fixed (KNOT* self = &this) Host.SetField(self, "index", index); }
}

internal unsafe partial struct PROJECTION_KNOT
{
	/// <summary>The reference kept for the parent slot, or null.</summary>
	internal T* GetMonoObject<T>(ParentType slot) where T : unmanaged
	{
		fixed (PROJECTION_KNOT* self = &this) return (T*)Host.Field<IntPtr>(self, "parent:" + slot);
	}
}

namespace TFReference
{
	/// <summary>A reference from a 2D object to a 3D object.</summary>
	internal unsafe partial struct Reference3D2D
	{
		internal CTFObject* pObject;
	}
}

