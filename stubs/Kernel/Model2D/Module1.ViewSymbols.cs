// Stand-in for the host CAD program's native kernel (absent here): the view symbols (a view's arrow, a simple view
// mark, a section line). A symbol is an object of type ViewSymbol whose SubType is its ViewSymbolKind. Its points are
// sub-blocks that hold either a node index or an absolute position; everything is kept as set and handed back.
using System;
using System.Collections.Generic;

/// <summary>The host's kind of a view symbol (the object's SubType).</summary>
internal enum ViewSymbolKind
{
	Simple,
	Arrow,
	Section
}

internal static unsafe partial class Host
{
	/// <summary>The symbol's point kept under the name, made on first use.</summary>
	internal static TFModelPoint* SymbolPoint(void* symbol, string name)
	{
		IntPtr point = Field<IntPtr>(symbol, name);
		if (point == IntPtr.Zero)
			SetField(symbol, name, point = Alloc(sizeof(TFModelPoint), null));
		return (TFModelPoint*)point;
	}
}

internal static unsafe partial class Module1
{
	/// <summary>Puts the object (a view symbol) on the document's page at the index.</summary>
	internal static void SetServiceObjectPage(CTFServiceObj* obj, int page)
	{
		HostObj o = Host.Obj(obj);
		List<IntPtr> objects = Host.Doc((CTfw32Doc*)o.Doc).Objects;
		o.Values["Page"] = page >= 0 && page < objects.Count ? objects[page] : IntPtr.Zero;
	}

	/// <summary>The node index the point is bound to; -1 for an absolute point.</summary>
	internal static int qdv(TFModelPoint* point) { return Host.Field<int>(point, "node", -1); }

	/// <summary>Binds the point to the node at the index.</summary>
	internal static void nnr(TFModelPoint* point, int index) { Host.SetField(point, "node", index); }

	/// <summary>Sets the point to an absolute position (x, y, w); it is no longer bound to a node.</summary>
	internal static void qds(TFModelPoint* point, double x, double y, double w)
	{
		Host.SetField(point, "node", -1);
		Host.SetField(point, "x", x);
		Host.SetField(point, "y", y);
		Host.SetField(point, "w", w);
	}

	// Simple view symbol: its one point.
	internal static TFModelPoint* rsk(CTFAspectLine* symbol) { return Host.SymbolPoint(symbol, "point"); }
	internal static TFModelPoint* rsi(CTFAspectLine* symbol) { return Host.SymbolPoint(symbol, "point"); }

	// Arrow view symbol: its two points, the side of its note (1 left, -1 right) and the note offsets.
	internal static TFModelPoint* rsr(CTFLookLine* symbol) { return Host.SymbolPoint(symbol, "point1"); }
	internal static TFModelPoint* rsq(CTFLookLine* symbol) { return Host.SymbolPoint(symbol, "point2"); }
	internal static int rsh(CTFLookLine* symbol) { return Host.Field<int>(symbol, "direction"); }
	internal static void rsg(CTFLookLine* symbol, int direction) { Host.SetField(symbol, "direction", direction); }
	internal static double rsp(CTFLookLine* symbol) { return Host.Field<double>(symbol, "noteOffset1"); }
	internal static void rso(CTFLookLine* symbol, double offset) { Host.SetField(symbol, "noteOffset1", offset); }
	internal static double rsn(CTFLookLine* symbol) { return Host.Field<double>(symbol, "noteOffset2"); }
	internal static void rsm(CTFLookLine* symbol, double offset) { Host.SetField(symbol, "noteOffset2", offset); }

	// Section line: its vertices, each a node index (-1 for none).
	internal static void rtb(CTFSectionLine* line) { Host.FieldList<int>(line, "vertices").Clear(); }

	/// <summary>Inserts a vertex at the position; -1 appends it.</summary>
	internal static void rta(CTFSectionLine* line, int node, int position)
	{
		List<int> vertices = Host.FieldList<int>(line, "vertices");
		vertices.Insert(position < 0 ? vertices.Count : position, node);
	}

	internal static int rtd(CTFSectionLine* line) { return Host.FieldList<int>(line, "vertices").Count; }

	/// <summary>Binds the vertex at the position to the node.</summary>
	internal static void rsz(CTFSectionLine* line, int node, int position) { Host.FieldList<int>(line, "vertices")[position] = node; }
}
