// Stand-in for the host CAD program's native kernel: the 2D model's Module1 natives. Objects are found by their
// kind and place in the document's lists (Host.NewObject2D); values are kept on the blocks and handed back.
using System;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;

internal static unsafe partial class Module1
{
	/// <summary>The document of a 2D object.</summary>
	internal static TFDocument* lsn(CTFObject* obj) { return (TFDocument*)Host.DocOf(obj); }

	/// <summary>The index of a 2D object among the objects of its kind.</summary>
	internal static int lsa(FlatObject* obj) { return Host.IndexOf2D(obj); }

	internal static int lnu(FlatObject* obj) { return lsa(obj); }

	/// <summary>The node of the document at the index.</summary>
	internal static KNOT* ons(TFDocument* doc, int index) { return (KNOT*)Host.Object2DAt(doc, ObjectType.Node, index); }

	/// <summary>The construction of the document at the index.</summary>
	internal static DRAW* onr(TFDocument* doc, int index) { return (DRAW*)Host.Object2DAt(doc, ObjectType.Construction, index); }

	/// <summary>The outline of the document at the index.</summary>
	internal static IMAGE* onq(TFDocument* doc, int index) { return (IMAGE*)Host.Object2DAt(doc, ObjectType.Outline, index); }
}

internal static unsafe partial class Module1
{
	/// <summary>The document's variable at the index, or null.</summary>
	internal static tfmdl.FORMULA* mgh(TFDocument* doc, int index) { return (tfmdl.FORMULA*)Host.Object2DAt(doc, ObjectType.Variable, index); }
}
