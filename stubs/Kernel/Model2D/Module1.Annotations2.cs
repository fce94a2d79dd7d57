// Stand-in for the host CAD program's native kernel: fixing vectors (and the connectors and local coordinate
// systems built on them), 2D copies, pictures, external objects, the texts of fixing vectors and the plugin
// objects' holders. Each keeps what the API sets on its block (Host.Field / Host.SetField) and hands it back;
// drawing, regenerating and restoring associations are the kernel's work and are not done here.
using System;
using SelroLia;
using SelroLia.Model.Model2D.SubTypes2d;

internal static unsafe partial class Module1
{
	// Fixing vectors: start and end node (index among the document's nodes, -1 for none), the first-point-only
	// flag and the layer the vector is associated with.
	internal static int qjk(FIXING_POINT* point) { return Host.Field<int>(point, "startNode", -1); }
	internal static void qjl(FIXING_POINT* point, int node) { Host.SetField(point, "startNode", node); }
	internal static int qji(FIXING_POINT* point) { return Host.Field<int>(point, "endNode", -1); }
	internal static void qjj(FIXING_POINT* point, int node) { Host.SetField(point, "endNode", node); }
	internal static bool qjg(FIXING_POINT* point) { return Host.Field<bool>(point, "onlyFirstPoint"); }
	internal static void qjh(FIXING_POINT* point, bool value) { Host.SetField(point, "onlyFirstPoint", value); }
	internal static bool qje(FIXING_POINT* point, int layer) { return Host.Field<int>(point, "layer", -1) == layer; }

	/// <summary>The number of a layer: its place among the document's layers.</summary>
	internal static int lsh(LAYER* layer) { return Host.IndexOf2D(layer); }

	/// <summary>Restores the associative elements a copy dropped: the kernel's regeneration; nothing to do here.</summary>
	internal static void qoa(CTFCopyObj* copy) { }

	// Symmetry copies: the two points of the axis, each a node index (-1 for none) and its coordinates.
	internal static void qns(CTFSymmObj* copy, int node, double x, double y) { SetAxisPoint(copy, "first", node, x, y); }
	internal static void qnr(CTFSymmObj* copy, int node, double x, double y) { SetAxisPoint(copy, "second", node, x, y); }

	static void SetAxisPoint(CTFSymmObj* copy, string name, int node, double x, double y)
	{
		Host.SetField(copy, name + "Node", node);
		Host.SetField(copy, name + "X", x);
		Host.SetField(copy, name + "Y", y);
	}
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The header of an object: the object's own block.</summary>
	internal static ObjectHeader* GetObjectHeader(CTFObject* obj) { return (ObjectHeader*)obj; }

	internal static int GetConnectorType(ObjectHeader* header) { return Host.Field<int>(header, "connectorType"); }

	internal static void SetConnectorType(FIXING_POINT* point, int type) { Host.SetField(point, "connectorType", type); }

	/// <summary>Rebuilds the connector's drawing: the kernel's work.</summary>
	internal static void UpdateConnector(FIXING_POINT* point) { }

	internal static void SetFixingVectorMode(FIXING_POINT* point, FixingVectorSubType mode) { Host.SetField(point, "mode", mode); }

	/// <summary>The fixing vector's text at the index (its texts are a list of text objects kept on it), or null.</summary>
	internal static TFTEXT* GetFixingVectorText(FIXING_POINT* point, int index)
	{
		var texts = Host.FieldList<IntPtr>(point, "texts");
		return index >= 0 && index < texts.Count ? (TFTEXT*)texts[index] : null;
	}

	internal static string GetTextString(TFTEXT* text) { return Host.Field<string>(text, "text", string.Empty); }

	internal static void SetTextString(TFTEXT* text, string value) { Host.SetField(text, "text", value ?? string.Empty); }

	internal static SelroLia.Model.Model2D.TextHorizontalAlignment GetTextHorizontalAlignment(TFTEXT* text)
	{
		return Host.Field<SelroLia.Model.Model2D.TextHorizontalAlignment>(text, "horizontalAlignment");
	}

	internal static SelroLia.Model.Model2D.TextVerticalAlignment GetTextVerticalAlignment(TFTEXT* text)
	{
		return Host.Field<SelroLia.Model.Model2D.TextVerticalAlignment>(text, "verticalAlignment");
	}
}

internal static unsafe partial class NativeApi
{
	/// <summary>The object that keeps the plugin object's holder, or null.</summary>
	internal static CTFObject* GetProxyHolderOwner(CTFProxyHolder* holder) { return (CTFObject*)Host.Field<IntPtr>(holder, "owner"); }
}

/// <summary>The common header of the kernel's objects.</summary>
internal unsafe struct ObjectHeader { }

internal unsafe partial struct TEXT_POINT
{
	internal double getX() { fixed (TEXT_POINT* self = &this) return Host.Field<double>(self, "x"); }
	internal double getY() { fixed (TEXT_POINT* self = &this) return Host.Field<double>(self, "y"); }
}

internal unsafe partial struct KNOT
{
	/// <summary>The number by which other objects refer to the node: its place among the document's nodes.</summary>
	internal int nChange { get { fixed (KNOT* self = &this) return Host.IndexOf2D(self); } }
}

/// <summary>A picture's reference to a node by number.</summary>
internal unsafe struct KnotNumber
{
	internal int Number;

	/// <summary>The document's node at the number, or null.</summary>
	internal KNOT* Get_(CTfw32Doc* doc) { return Module1.ons((TFDocument*)doc, Number); }
}

internal unsafe partial struct CRectPicture
{
	CRectPicture* Self { get { fixed (CRectPicture* self = &this) return self; } }

	/// <summary>The node numbers of the two anchor points (-1 for none) and the nodes they name.</summary>
	internal int NumPnt1Md { get { return Host.Field<int>(Self, "node1", -1); } set { Host.SetField(Self, "node1", value); } }
	internal int NumPnt2Md { get { return Host.Field<int>(Self, "node2", -1); } set { Host.SetField(Self, "node2", value); } }
	internal KnotNumber PnPnt1Md { get { return new KnotNumber { Number = NumPnt1Md }; } }
	internal KnotNumber PnPnt2Md { get { return new KnotNumber { Number = NumPnt2Md }; } }

	/// <summary>The document whose variables give the picture's parameters.</summary>
	internal TFDocument* rPars { get { return (TFDocument*)Host.DocOf(Self); } }

	/// <summary>The variable index of the angle (-1 for none).</summary>
	internal int lVarI { get { return Host.Field<int>(Self, "angleVar", -1); } }

	internal double Get_Angle(CTfw32Doc* doc) { return Host.Field<double>(Self, "angle"); }

	internal void Set_Angle(CTfw32Doc* doc, double value, int varIndex)
	{
		Host.SetField(Self, "angle", value);
		Host.SetField(Self, "angleVar", varIndex);
	}
}

internal unsafe partial struct CTF2DExternalObject
{
	CTF2DExternalObject* Self { get { fixed (CTF2DExternalObject* self = &this) return self; } }

	/// <summary>Puts the object on the document's page at the index (-1: on none).</summary>
	internal void PageIndex(int index)
	{
		NativeMethods.SetObjectPage((CTFObject*)Self, (CTFObject*)Host.Object2DAt(Host.DocOf(Self), ObjectType.Page, index));
	}

	/// <summary>The object's placement, made on first use as the identity.</summary>
	internal TAffineMap* Transform()
	{
		IntPtr map = Host.Field<IntPtr>(Self, "transform");
		if (map == IntPtr.Zero)
			Host.SetField(Self, "transform", map = (IntPtr)Host.NewAffineMap(0, 1));
		return (TAffineMap*)map;
	}

	internal void SetTransform(TAffineMap* map)
	{
		Host.AffineMapData data = Host.Data<Host.AffineMapData>(Transform());
		Host.AffineMapData given = Host.Data<Host.AffineMapData>(map);
		data.Angle = given.Angle;
		data.Scale = given.Scale;
	}

	/// <summary>Drawing the picture and clearing it are the kernel's work.</summary>
	internal void DrawPicture(NativeGraphicsContext* gc) { }

	internal void ClearPicture() { }
}

internal unsafe partial struct TransformData
{
	/// <summary>Marks the transform as ignored by the object.</summary>
	internal void ReturnIgnore() { fixed (TransformData* self = &this) Host.SetField(self, "ignore", true); }
}

namespace SelroLia.Model.Model2D.SubTypes2d
{
	/// <summary>The kernel's sub-types of a fixing vector.</summary>
	internal enum FixingVectorSubType { Z }
}
