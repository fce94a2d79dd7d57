// Stand-in for the host CAD program's native kernel: texts. A text keeps its kind (the object's sub-type, TextType)
// and its anchor point: the two coordinates with their variable indexes, and the index of the node it is bound to.
using System;
using SelroLia;

/// <summary>The anchor point of a text; the values sit in the side table of the text's block.</summary>
internal unsafe partial struct TEXT_POINT
{
	internal void setX(double value) { fixed (TEXT_POINT* self = &this) Host.SetField(self, "x", value); }
	internal void setY(double value) { fixed (TEXT_POINT* self = &this) Host.SetField(self, "y", value); }
	internal void setExpressionX(int index) { fixed (TEXT_POINT* self = &this) Host.SetField(self, "xVar", index); }
	internal void setExpressionY(int index) { fixed (TEXT_POINT* self = &this) Host.SetField(self, "yVar", index); }
	internal void setFlatIndex(int index) { fixed (TEXT_POINT* self = &this) Host.SetField(self, "node", index); }

	/// <summary>The node the point is bound to, or null.</summary>
	internal KNOT* GetKnot(TFDocument* doc) { fixed (TEXT_POINT* self = &this) return Module1.ons(doc, Host.Field<int>(self, "node", -1)); }
}

internal unsafe partial struct TFTEXT
{
	/// <summary>The text's anchor point: the text's own block.</summary>
	internal TEXT_POINT* GetModelPoint() { fixed (TFTEXT* self = &this) return (TEXT_POINT*)self; }

	internal TFDocument* GetDocument() { fixed (TFTEXT* self = &this) return (TFDocument*)Host.DocOf(self); }
}

internal unsafe partial struct KNOT
{
	/// <summary>The node's place among the document's nodes.</summary>
	internal int index() { fixed (KNOT* self = &this) return Host.IndexOf2D(self); }
}

internal static unsafe partial class Module1
{
	internal static TEXT_POINT* rmv(TFTEXT* text) { return text->GetModelPoint(); }
	internal static TEXT_POINT* rrr(TFTEXT* text) { return text->GetModelPoint(); }
	internal static KNOT* rdv(TEXT_POINT* point, TFDocument* doc) { return point->GetKnot(doc); }
	internal static void qzr(TEXT_POINT* point, int index) { point->setExpressionX(index); }
	internal static void qzq(TEXT_POINT* point, int index) { point->setExpressionY(index); }
	internal static void nwe(TEXT_POINT* point, double value) { point->setX(value); }
	internal static void nwc(TEXT_POINT* point, double value) { point->setY(value); }
	internal static void qfj(TEXT_POINT* point, int index) { point->setFlatIndex(index); }
}
