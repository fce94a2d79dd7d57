// Stand-in for the host CAD program's native kernel: methods of the 2D image (outline) and node blocks. An image
// keeps the indexes of the objects it rests on by slot; a slot that was never set reads -1.
using System;
using SelroLia;

internal static unsafe partial class Host
{
	/// <summary>The sub-block standing for one point slot of an image, made on first use.</summary>
	internal static ModelPointRef* PointSlot(void* image, string slot)
	{
		IntPtr p = Field<IntPtr>(image, "slot:" + slot);
		if (p == IntPtr.Zero)
			SetField(image, "slot:" + slot, p = Alloc(8, null));
		return (ModelPointRef*)p;
	}

	internal static int PointSlotIndex(void* image, string slot) { return Field<int>(PointSlot(image, slot), "index", -1); }
}

/// <summary>A point slot of an image: it holds the index of the node it is bound to.</summary>
internal unsafe struct ModelPointRef
{
	internal void nnr(int index) { fixed (ModelPointRef* self = &this) Host.SetField(self, "index", index); }
}

internal unsafe partial struct TFDocument
{
	internal KNOT* ons(int index) { fixed (TFDocument* self = &this) return Module1.ons(self, index); }
	internal IMAGE* onq(int index) { fixed (TFDocument* self = &this) return Module1.onq(self, index); }
	internal SelroLia.Model.Model2D.DRAW* onr(int index) { fixed (TFDocument* self = &this) return Module1.onr(self, index); }
}

internal unsafe partial struct KNOT
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (KNOT* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (KNOT* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (KNOT* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct CONSTRUCTION_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (CONSTRUCTION_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (CONSTRUCTION_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (CONSTRUCTION_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct CIRCLE_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (CIRCLE_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (CIRCLE_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (CIRCLE_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct CircArc_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (CircArc_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (CircArc_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (CircArc_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct COPY_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (COPY_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (COPY_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (COPY_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct CFrag_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (CFrag_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (CFrag_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (CFrag_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct ELLIPSE_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (ELLIPSE_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (ELLIPSE_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (ELLIPSE_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct ELLIPSE_ARC_IMAGE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (ELLIPSE_ARC_IMAGE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (ELLIPSE_ARC_IMAGE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (ELLIPSE_ARC_IMAGE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct IMAGE_AXIS_BORDER
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (IMAGE_AXIS_BORDER* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (IMAGE_AXIS_BORDER* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (IMAGE_AXIS_BORDER* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct IMAGE_AXIS_CIRCLE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct IMAGE_AXIS_CIRCLE_TO_CIRCLE
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (IMAGE_AXIS_CIRCLE_TO_CIRCLE* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (IMAGE_AXIS_CIRCLE_TO_CIRCLE* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (IMAGE_AXIS_CIRCLE_TO_CIRCLE* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct TFImageIntersection
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (TFImageIntersection* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (TFImageIntersection* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (TFImageIntersection* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct TFImportImage
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (TFImportImage* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (TFImportImage* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (TFImportImage* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct TFModelLine
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* lsn() { fixed (TFModelLine* self = &this) return (TFDocument*)Host.DocOf(self); }
	/// <summary>The index of the object among its document's objects of its type.</summary>
	internal int lsa() { fixed (TFModelLine* self = &this) return Host.IndexOf2D(self); }
	internal int IndexOf() { fixed (TFModelLine* self = &this) return Host.IndexOf2D(self); }
}

internal unsafe partial struct CONSTRUCTION_IMAGE
{
	internal int rbg() { fixed (CONSTRUCTION_IMAGE* self = &this) return Host.Field<int>(self, "anchorNode", -1); }
	internal void rbf(int index) { fixed (CONSTRUCTION_IMAGE* self = &this) Host.SetField(self, "anchorNode", index); }
	internal int GetConstruction() { fixed (CONSTRUCTION_IMAGE* self = &this) return Host.Field<int>(self, "construction", -1); }
	internal void SetConstruction(int index) { fixed (CONSTRUCTION_IMAGE* self = &this) Host.SetField(self, "construction", index); }
}
internal unsafe partial struct CIRCLE_IMAGE
{
	internal int rbk() { fixed (CIRCLE_IMAGE* self = &this) return Host.PointSlotIndex(self, "center"); }
	internal ModelPointRef* rbl() { fixed (CIRCLE_IMAGE* self = &this) return Host.PointSlot(self, "center"); }
	internal int rbm() { fixed (CIRCLE_IMAGE* self = &this) return Host.PointSlotIndex(self, "first"); }
	internal ModelPointRef* rbn() { fixed (CIRCLE_IMAGE* self = &this) return Host.PointSlot(self, "first"); }
	internal int rbo() { fixed (CIRCLE_IMAGE* self = &this) return Host.PointSlotIndex(self, "second"); }
	internal ModelPointRef* rbp() { fixed (CIRCLE_IMAGE* self = &this) return Host.PointSlot(self, "second"); }
	internal double rbj() { fixed (CIRCLE_IMAGE* self = &this) return Host.Field<double>(self, "radius"); }
	internal void rbi(double value) { fixed (CIRCLE_IMAGE* self = &this) Host.SetField(self, "radius", value); }
}
internal unsafe partial struct CircArc_IMAGE
{
	internal int rbq() { fixed (CircArc_IMAGE* self = &this) return Host.PointSlotIndex(self, "start"); }
	internal ModelPointRef* rbr() { fixed (CircArc_IMAGE* self = &this) return Host.PointSlot(self, "start"); }
	internal int rbs() { fixed (CircArc_IMAGE* self = &this) return Host.PointSlotIndex(self, "end"); }
	internal ModelPointRef* rbt() { fixed (CircArc_IMAGE* self = &this) return Host.PointSlot(self, "end"); }
	internal int rbu() { fixed (CircArc_IMAGE* self = &this) return Host.PointSlotIndex(self, "middle"); }
	internal ModelPointRef* rbv() { fixed (CircArc_IMAGE* self = &this) return Host.PointSlot(self, "middle"); }
	internal double rbx() { fixed (CircArc_IMAGE* self = &this) return Host.Field<double>(self, "radius"); }
	internal void rbw(double value) { fixed (CircArc_IMAGE* self = &this) Host.SetField(self, "radius", value); }
}
internal unsafe partial struct IMAGE_AXIS_CIRCLE
{
	internal enum AxisType { }

	/// <summary>What the axis centre is bound to.</summary>
	internal enum CenterSource
	{
		None,
		Node,
		Construction,
		Outline
	}

	internal int rbb() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<int>(self, "axisType"); }
	internal void rba(AxisType value) { fixed (IMAGE_AXIS_CIRCLE* self = &this) Host.SetField(self, "axisType", (int)value); }
	internal CenterSource rbc() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<CenterSource>(self, "centerSource"); }
	/// <summary>Whether the centre object is set.</summary>
	internal bool rez() { return rey() != null; }
	/// <summary>The centre object.</summary>
	internal void* rey()
	{
		fixed (IMAGE_AXIS_CIRCLE* self = &this)
		{
			int index = Host.Field<int>(self, "center", -1);
			switch (rbc())
			{
			case CenterSource.Node: return Host.Object2DAt(Host.DocOf(self), ObjectType.Node, index);
			case CenterSource.Construction: return Host.Object2DAt(Host.DocOf(self), ObjectType.Construction, index);
			case CenterSource.Outline: return Host.Object2DAt(Host.DocOf(self), ObjectType.Outline, index);
			}
			return null;
		}
	}
	internal void rex(int index) { SetCenter(CenterSource.Node, index); }
	internal void rew(int index) { SetCenter(CenterSource.Construction, index); }
	internal void rev(int index) { SetCenter(CenterSource.Outline, index); }
	void SetCenter(CenterSource source, int index)
	{
		fixed (IMAGE_AXIS_CIRCLE* self = &this)
		{
			Host.SetField(self, "centerSource", source);
			Host.SetField(self, "center", index);
		}
	}
	internal int rfb() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<int>(self, "circle", -1); }
	internal void rfa(int index) { fixed (IMAGE_AXIS_CIRCLE* self = &this) Host.SetField(self, "circle", index); }
	internal int reu() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<int>(self, "border1", -1); }
	internal void ret(int index) { fixed (IMAGE_AXIS_CIRCLE* self = &this) Host.SetField(self, "border1", index); }
	internal int rer() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<int>(self, "border2", -1); }
	internal void req(int index) { fixed (IMAGE_AXIS_CIRCLE* self = &this) Host.SetField(self, "border2", index); }
	internal int reo() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<int>(self, "node1", -1); }
	internal void ren(int index) { fixed (IMAGE_AXIS_CIRCLE* self = &this) Host.SetField(self, "node1", index); }
	internal int rem() { fixed (IMAGE_AXIS_CIRCLE* self = &this) return Host.Field<int>(self, "node2", -1); }
	internal void rel(int index) { fixed (IMAGE_AXIS_CIRCLE* self = &this) Host.SetField(self, "node2", index); }
}
internal unsafe partial struct IMAGE_AXIS_CIRCLE_TO_CIRCLE
{
	internal enum LineState { }
}
internal unsafe partial struct TFImageIntersection
{
	internal enum EForm { }
}
