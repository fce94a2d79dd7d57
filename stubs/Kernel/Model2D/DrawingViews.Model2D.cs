// Stand-in for the host CAD program's native kernel: drawing views (page views), their breaks and the breaks'
// special elements. A view is an object block of type DrawingView keeping its flags, scale, angle, nodes and links
// by name; its break set, breaks and special elements are blocks of their own whose values sit in the side table.
// Where a break lands on the page (its final abscissa) and the view's transformation are the kernel's work: the
// stand-in gives back the values it was handed and an identity map.
using System;
using System.Collections.Generic;
using SelroLia;

/// <summary>A node slot of a view: the index of the node, -1 for none.</summary>
internal unsafe struct CKnotRef
{
	internal int index;

	internal int GetIndex() { return index; }
	internal void SetIndex(int value) { index = value; }
}

internal unsafe partial struct CTFObject
{
	/// <summary>The document of the object.</summary>
	internal TFDocument* GetDocument() { fixed (CTFObject* self = &this) return (TFDocument*)Host.DocOf(self); }
}

internal unsafe partial struct TFDocument
{
	/// <summary>The document's fixing vector at the index, or null.</summary>
	internal FIXING_POINT* GetFixingPoint(int index) { fixed (TFDocument* self = &this) return (FIXING_POINT*)Host.Object2DAt(self, ObjectType.FixingVector, index); }
}

internal unsafe partial struct CTFPageView
{
	CTFPageView* Self { get { fixed (CTFPageView* self = &this) return self; } }

	/// <summary>A block kept under the name on the view, made on first use.</summary>
	IntPtr Part(string name, int size)
	{
		IntPtr block = Host.Field<IntPtr>(Self, name);
		if (block == IntPtr.Zero)
			Host.SetField(Self, name, block = Host.Alloc(size, null));
		return block;
	}

	internal bool hideBreaksLines() { return Host.Field<bool>(Self, "hideBreaksLines"); }
	internal void SetHideBreaksLines(bool value) { Host.SetField(Self, "hideBreaksLines", value); }
	internal void SetShowPage(int pageIndex) { Host.SetField(Self, "showPage", pageIndex); }
	internal double scale() { return Host.Field<double>(Self, "scale", 1.0); }
	internal short scaleVarIndex() { return Host.Field<short>(Self, "scaleVar", (short)-1); }
	internal void SaveScale(double value, short varIndex) { Host.SetField(Self, "scale", value); Host.SetField(Self, "scaleVar", varIndex); }
	internal double angle() { return Host.Field<double>(Self, "angle"); }
	internal short angleVarIndex() { return Host.Field<short>(Self, "angleVar", (short)-1); }
	internal void SaveAngle(double value, short varIndex) { Host.SetField(Self, "angle", value); Host.SetField(Self, "angleVar", varIndex); }
	internal int fixingVectorIndex() { return Host.Field<int>(Self, "fixingVector", -1); }
	internal void SetFixingVector(int index) { Host.SetField(Self, "fixingVector", index); }
	internal double x1() { return Host.Field<double>(Self, "x1"); }
	internal void SetX1(double value) { Host.SetField(Self, "x1", value); }
	internal double y1() { return Host.Field<double>(Self, "y1"); }
	internal void SetY1(double value) { Host.SetField(Self, "y1", value); }
	internal double x2() { return Host.Field<double>(Self, "x2"); }
	internal void SetX2(double value) { Host.SetField(Self, "x2", value); }
	internal double y2() { return Host.Field<double>(Self, "y2"); }
	internal void SetY2(double value) { Host.SetField(Self, "y2", value); }

	internal CKnotRef* firstKnotRef() { return KnotRef("firstKnot"); }
	internal CKnotRef* secondKnotRef() { return KnotRef("secondKnot"); }

	CKnotRef* KnotRef(string name)
	{
		bool made = Host.Field<IntPtr>(Self, name) != IntPtr.Zero;
		CKnotRef* slot = (CKnotRef*)Part(name, sizeof(CKnotRef));
		if (!made)
			slot->index = -1;
		return slot;
	}

	internal bool visible() { return Host.Field<bool>(Self, "visible", true); }
	internal void SetVisible(bool value) { Host.SetField(Self, "visible", value); }
	internal bool showConstructions() { return Host.Field<bool>(Self, "showConstructions"); }
	internal void SetShowConstructions(bool value) { Host.SetField(Self, "showConstructions", value); }
	internal INSCR* leaderNote() { return (INSCR*)Host.Field<IntPtr>(Self, "leaderNote"); }
	internal void SetLeaderNote(INSCR* note) { Host.SetField(Self, "leaderNote", (IntPtr)note); }
	internal CTFAspectLine* viewSymbol() { return (CTFAspectLine*)Host.Field<IntPtr>(Self, "viewSymbol"); }
	internal void SetViewSymbol(CTFAspectLine* symbol) { Host.SetField(Self, "viewSymbol", (IntPtr)symbol); }

	/// <summary>The view's placement on the page: the kernel computes it; the stand-in keeps an identity map.</summary>
	internal TAffineMap* transformation()
	{
		IntPtr map = Host.Field<IntPtr>(Self, "transformation");
		if (map == IntPtr.Zero)
			Host.SetField(Self, "transformation", map = (IntPtr)Host.NewAffineMap(0, 1));
		return (TAffineMap*)map;
	}

	internal bool isActive() { return Host.Field<bool>(Self, "active"); }
	internal bool clipping() { return Host.Field<bool>(Self, "clipping"); }
	internal void SetClipping(bool value) { Host.SetField(Self, "clipping", value); }
	internal bool synchronizePageParameters() { return Host.Field<bool>(Self, "synchronizePageParameters"); }
	internal void SetSynchronizePageParameters(bool value) { Host.SetField(Self, "synchronizePageParameters", value); }
	internal bool transparentActivation() { return Host.Field<bool>(Self, "transparentActivation"); }
	internal void SetTransparentActivation(bool value) { Host.SetField(Self, "transparentActivation", value); }

	/// <summary>The view's break set (it holds no breaks until the first is added).</summary>
	internal CPageviewBreakSet* getBreaks() { return (CPageviewBreakSet*)Part("breaks", 8); }
}

internal unsafe partial struct CPageviewBreakProps
{
	internal enum Metric : byte { Percentage, ModelUnits }

	internal enum Alignment : byte { Begin, Center, End, Origin }
}

internal unsafe partial struct CPageviewBreakSet
{
	CPageviewBreakSet* Self { get { fixed (CPageviewBreakSet* self = &this) return self; } }

	List<IntPtr> Items { get { return Host.FieldList<IntPtr>(Self, "breaks"); } }

	/// <summary>No break was ever added to the view.</summary>
	internal bool IsNull() { return !Host.Field<bool>(Self, "made"); }
	internal int getSize() { return Items.Count; }
	internal CPageviewBreak* operator_Index(int index) { return (CPageviewBreak*)Items[index]; }

	/// <summary>Adds a break (a copy of the last one on request) and gives its index.</summary>
	internal int AddBreak(bool copyLast)
	{
		Host.SetField(Self, "made", true);
		IntPtr block = Host.Alloc(8, null);
		if (copyLast && Items.Count > 0)
			foreach (KeyValuePair<string, object> field in Host.FieldsOf((void*)Items[Items.Count - 1]))
				Host.SetField((void*)block, field.Key, field.Value);
		Items.Add(block);
		return Items.Count - 1;
	}

	internal void clear()
	{
		foreach (IntPtr block in Items)
			Host.Free((void*)block);
		Items.Clear();
	}

	/// <summary>The stored abscissa of a final one: the kernel's mapping; the stand-in keeps the value.</summary>
	internal double RestoreXFinal(double value, int contourIndex) { return value; }

	internal void SaveOriginXY(double x, double y, int varIndex) { Host.SetField(Self, "originX", x); Host.SetField(Self, "originY", y); Host.SetField(Self, "originKnot", IntPtr.Zero); }
	internal KNOT* repGetOriginKnot { get { return (KNOT*)Host.Field<IntPtr>(Self, "originKnot"); } }
	internal void SaveOriginKnot(KNOT* knot) { Host.SetField(Self, "originKnot", (IntPtr)knot); }
	internal void ClearOriginKnot() { Host.SetField(Self, "originKnot", IntPtr.Zero); }

	internal int GetIndexByAngleParam() { return Host.Field<int>(Self, "angleVar", -1); }
	internal void SaveAnglePar(double radians, int varIndex, bool numeric) { Host.SetField(Self, "angle", radians); Host.SetField(Self, "angleVar", varIndex); }
	internal void SaveAnglePar(SelroLia.Model.Model2D.DRAW* axis) { Host.SetField(Self, "axis", axis->lsa()); }

	/// <summary>Drops the construction the angle was taken from.</summary>
	internal void DeleteParameters() { Host.SetField(Self, "axis", -1); }
	internal int repGetAxisConstruction { get { return Host.Field<int>(Self, "axis", -1); } }

	internal void SaveGap(double value, int varIndex) { Host.SetField(Self, "gap", value); Host.SetField(Self, "gapVar", varIndex); }
	internal bool enable() { return Host.Field<bool>(Self, "enable"); }
	internal void SetEnable(bool value) { Host.SetField(Self, "enable", value); }
	internal void saveRange(double value, int varIndex) { Host.SetField(Self, "range", value); Host.SetField(Self, "rangeVar", varIndex); }
	internal bool keepParts() { return Host.Field<bool>(Self, "keepParts"); }
	internal void SetKeepParts(bool value) { Host.SetField(Self, "keepParts", value); }
	internal CPageviewBreakProps.Metric metric() { return Host.Field<CPageviewBreakProps.Metric>(Self, "metric"); }
	internal void SetMetric(CPageviewBreakProps.Metric value) { Host.SetField(Self, "metric", value); }
	internal CPageviewBreakProps.Alignment alignment() { return Host.Field<CPageviewBreakProps.Alignment>(Self, "alignment"); }
	internal void SetAlignment(CPageviewBreakProps.Alignment value) { Host.SetField(Self, "alignment", value); }
	internal CPageviewBreakProps.Alignment horizontalAlignment() { return Host.Field<CPageviewBreakProps.Alignment>(Self, "horizontalAlignment"); }
	internal void SetHorizontalAlignment(CPageviewBreakProps.Alignment value) { Host.SetField(Self, "horizontalAlignment", value); }

	internal int repGetBrokenBoundConstruction1 { get { return Host.Field<int>(Self, "boundConstruction1", -1); } }
	internal void SetBrokenBoundConstruction1(int index) { Host.SetField(Self, "boundConstruction1", index); }
	internal int repGetBrokenBoundConstruction2 { get { return Host.Field<int>(Self, "boundConstruction2", -1); } }
	internal void SetBrokenBoundConstruction2(int index) { Host.SetField(Self, "boundConstruction2", index); }
	internal int repGetBrokenBoundOutline1 { get { return Host.Field<int>(Self, "boundOutline1", -1); } }
	internal void SetBrokenBoundOutline1(int index) { Host.SetField(Self, "boundOutline1", index); }
	internal int repGetBrokenBoundOutline2 { get { return Host.Field<int>(Self, "boundOutline2", -1); } }
	internal void SetBrokenBoundOutline2(int index) { Host.SetField(Self, "boundOutline2", index); }

	internal CPageviewEspecElements* getEspecs()
	{
		IntPtr especs = Host.Field<IntPtr>(Self, "especs");
		if (especs == IntPtr.Zero)
			Host.SetField(Self, "especs", especs = Host.Alloc(8, null));
		return (CPageviewEspecElements*)especs;
	}
}

internal unsafe partial struct CPageviewBreak
{
	CPageviewBreak* Self { get { fixed (CPageviewBreak* self = &this) return self; } }

	internal void saveXp(double value, int varIndex) { Host.SetField(Self, "xp", value); Host.SetField(Self, "xpVar", varIndex); }
	internal void saveXe(double value, int varIndex) { Host.SetField(Self, "xe", value); Host.SetField(Self, "xeVar", varIndex); }

	/// <summary>Where the break starts on the view: the kernel's mapping; the stand-in gives the stored value.</summary>
	internal double GetFinalX(CTFPageView* view) { return Host.Field<double>(Self, "xp"); }
	/// <summary>
	/// As with GetFinalX, the end of the break is the stored xe value as given to saveXe, and the
	/// view argument is not used; the file's own notes leave mapping it onto the page to the host
	/// kernel.
	/// </summary>
	internal double GetFinalXe(CTFPageView* view) { return Host.Field<double>(Self, "xe"); }

	internal int contourIndex { get { return Host.Field<int>(Self, "contour"); } }

	internal KNOT* repGetFirstKnot { get { return (KNOT*)Host.Field<IntPtr>(Self, "firstKnot"); } }
	internal void saveFirstKnot(KNOT* knot) { Host.SetField(Self, "firstKnot", (IntPtr)knot); }
	internal KNOT* repGetSecondKnot { get { return (KNOT*)Host.Field<IntPtr>(Self, "secondKnot"); } }
	internal void saveSecondKnot(KNOT* knot) { Host.SetField(Self, "secondKnot", (IntPtr)knot); }
}

internal unsafe partial struct CPageviewEspecElements
{
	CPageviewEspecElements* Self { get { fixed (CPageviewEspecElements* self = &this) return self; } }

	List<IntPtr> Items { get { return Host.FieldList<IntPtr>(Self, "elements"); } }

	internal uint size() { return (uint)Items.Count; }

	/// <summary>The element of the object with the id, or null.</summary>
	internal CPageviewEspecElement* Find(TFObjectID id)
	{
		foreach (IntPtr element in Items)
			if (NativeMethods.GetObjectId(((CPageviewEspecElement*)element)->getObject()).Value == id.Value)
				return (CPageviewEspecElement*)element;
		return null;
	}

	internal CPageviewEspecElement* Add(CTFObject* obj)
	{
		IntPtr element = Host.Alloc(8, null);
		Host.SetField((void*)element, "object", (IntPtr)obj);
		Items.Add(element);
		return (CPageviewEspecElement*)element;
	}

	/// <summary>An iterator at the first element (a block holding the position).</summary>
	internal NativeCpp.FixedBlock8Part48* begin() { return (NativeCpp.FixedBlock8Part48*)Host.Alloc(8, null); }
	internal void increment(NativeCpp.FixedBlock8Part48* it) { (*(int*)it)++; }
	internal bool isEnd(NativeCpp.FixedBlock8Part48* it) { return *(int*)it >= Items.Count; }
	internal CPageviewEspecElement* get(NativeCpp.FixedBlock8Part48* it) { return it != null && !isEnd(it) ? (CPageviewEspecElement*)Items[*(int*)it] : null; }
}

internal unsafe partial struct CPageviewEspecElement
{
	internal enum EMode { Trim, DontTrim, Hide }

	internal CTFObject* getObject() { fixed (CPageviewEspecElement* self = &this) return (CTFObject*)Host.Field<IntPtr>(self, "object"); }
	internal EMode repGetMode() { fixed (CPageviewEspecElement* self = &this) return Host.Field<EMode>(self, "mode"); }
	internal void repSetMode(EMode mode) { fixed (CPageviewEspecElement* self = &this) Host.SetField(self, "mode", mode); }
}

/// <summary>The host's allocator.</summary>
internal static unsafe class TFAlloc
{
	internal static void delete(void* block) { Module1.delete(block, 1); }
}
