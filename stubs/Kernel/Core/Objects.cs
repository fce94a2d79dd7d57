// Stand-in for the host CAD program's native kernel: what every object has besides its name and type — references
// to other objects and links (its parents), named properties, its group and style; and the pages and layers of a
// document. All of it is kept in the object's values as the API hands it over.
using System;
using System.Collections.Generic;
using SelroLia;
using SelroLia.Model.Model2D;

namespace tf2d
{
	/// <summary>A group of elements (an object block of the ModelObjectGroup kind).</summary>
	internal struct ElementGroup { }
}

/// <summary>The key under which a style is made for an object.</summary>
internal struct ParentInfo { }

/// <summary>A layer of a drawing (an object block of the Layer kind).</summary>
internal struct LAYER { }

internal static unsafe partial class NativeMethods
{
	static string ReferenceKey(string kind, int id, uint index1, uint index2) { return kind + " " + id + " " + index1 + " " + index2; }

	/// <summary>References of an object in the order they were first set: key, target and states.</summary>
	static List<KeyValuePair<string, KeyValuePair<IntPtr, uint>>> References(CTFObject* obj)
	{
		HostObj o = Host.Obj(obj);
		object list;
		if (!o.Values.TryGetValue("References", out list))
			o.Values["References"] = list = new List<KeyValuePair<string, KeyValuePair<IntPtr, uint>>>();
		return (List<KeyValuePair<string, KeyValuePair<IntPtr, uint>>>)list;
	}

	/// <summary>Sets (or with a null target removes) a reference of the object.</summary>
	internal static void SetObjectReference(CTFObject* obj, int id, uint index1, uint index2, CTFObject* target, uint states)
	{
		var references = References(obj);
		string key = ReferenceKey("Object", id, index1, index2);
		int at = references.FindIndex(r => r.Key == key);
		var reference = new KeyValuePair<string, KeyValuePair<IntPtr, uint>>(key, new KeyValuePair<IntPtr, uint>((IntPtr)target, states));
		if (target == null) { if (at >= 0) references.RemoveAt(at); }
		else if (at >= 0) references[at] = reference;
		else references.Add(reference);
	}

	internal static CTFObject* GetObjectReference(CTFObject* obj, int id, uint index1, uint index2)
	{
		string key = ReferenceKey("Object", id, index1, index2);
		foreach (var r in References(obj))
			if (r.Key == key && Host.IsLive((void*)r.Value.Key))
				return (CTFObject*)r.Value.Key;
		return null;
	}

	internal static void SetObjectFileLinkReference(CTFObject* obj, int id, uint index1, uint index2, FileLinkRef* link)
	{
		Host.Obj(obj).Values[ReferenceKey("FileLink", id, index1, index2)] = (IntPtr)link;
	}

	internal static FileLinkRef* GetObjectFileLinkReference(CTFObject* obj, int id, uint index1, uint index2)
	{
		return (FileLinkRef*)Host.Obj(obj).Get(ReferenceKey("FileLink", id, index1, index2), IntPtr.Zero);
	}

	/// <summary>The parents of an object: the live objects its references name.</summary>
	static List<KeyValuePair<string, KeyValuePair<IntPtr, uint>>> Parents(CTFObject* obj)
	{
		return References(obj).FindAll(r => Host.IsLive((void*)r.Value.Key));
	}

	internal static int GetParentCount(CTFObject* obj) { return Parents(obj).Count; }

	/// <summary>The parent at a place, with the id of the reference as its type.</summary>
	internal static CTFObject* GetParent(CTFObject* obj, int index, out int type)
	{
		var parent = Parents(obj)[index];
		type = int.Parse(parent.Key.Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
		return (CTFObject*)parent.Value.Key;
	}

	/// <summary>A real property kept as "Property name" (a double) with its unit under "PropertyUnit name".</summary>
	internal static bool GetObjectRealProperty(CTFObject* obj, string name, out double value, out tftypes.Unit* unit)
	{
		HostObj o = Host.Obj(obj);
		object v;
		bool exists = o.Values.TryGetValue("Property " + name, out v) && v is double;
		value = exists ? (double)v : 0.0;
		unit = (tftypes.Unit*)o.Get("PropertyUnit " + name, IntPtr.Zero);
		return exists;
	}

	internal static string GetObjectTextProperty(CTFObject* obj, string name)
	{
		object v;
		return Host.Obj(obj).Values.TryGetValue("Property " + name, out v) ? v as string : null;
	}

	/// <summary>A relation to another object kept as "Relation name id" (a double); the kernel measures none.</summary>
	internal static bool GetObjectRelation(CTFObject* obj, CTFObject* other, string name, out double value, out tftypes.Unit* unit)
	{
		object v;
		bool exists = Host.Obj(obj).Values.TryGetValue("Relation " + name + " " + Host.Obj(other).Id, out v) && v is double;
		value = exists ? (double)v : 0.0;
		unit = null;
		return exists;
	}

	/// <summary>The kind of a page (its sub-type).</summary>
	internal static SelroLia.Model.PageType GetPageType(STATUS* page) { return (SelroLia.Model.PageType)Host.Obj(page).SubType; }

	/// <summary>The place of a page in the document's page order.</summary>
	internal static int GetPageRank(STATUS* page)
	{
		HostObj o = Host.Obj(page);
		return o.Get("Rank", Host.Objects((CTfw32Doc*)o.Doc, ObjectType.Page).IndexOf((IntPtr)page));
	}

	internal static double GetPageScale(STATUS* page) { return Host.Obj(page).Get("Scale", 1.0); }

	internal static int GetPageScaleVarIndex(STATUS* page) { return Host.Obj(page).Get("ScaleVar", -1); }
}

internal static unsafe partial class Module1
{
	/// <summary>The group an object belongs to, or null.</summary>
	internal static tf2d.ElementGroup* plr(CTFObject* obj, bool create) { return (tf2d.ElementGroup*)Host.Obj(obj).Get("Group", IntPtr.Zero); }

	/// <summary>Makes the object its own style, a copy of the given one, through the document's undo manager.</summary>
	internal static BASIC_STYLE* lqh(UndoManager* undoManager, CTFObject* obj, BASIC_STYLE* style, ParentInfo* key)
	{
		IntPtr created = Host.Alloc(64, null);
		foreach (KeyValuePair<string, object> value in Host.FieldsOf(style))
			Host.SetField((void*)created, value.Key, value.Value);
		Host.SetField(obj, "style", created);
		return (BASIC_STYLE*)created;
	}

	/// <summary>A valid style gives 0, a released one -1.</summary>
	internal static int pot(BASIC_STYLE* style) { return Host.IsBlock(style) ? 0 : -1; }

	/// <summary>A property value in the document's units: the stand-in keeps values in the units they were given in.</summary>
	internal static double pmf(double value, tftypes.Unit* unit, CTFObject* obj, CTfw32Doc* doc) { return value; }

	/// <summary>The technical requirements text of a page, or null.</summary>
	internal static TFParagraphText* pak(CTfw32Doc* doc, int pageIndex)
	{
		List<IntPtr> pages = Host.Objects(doc, ObjectType.Page);
		return pageIndex >= 0 && pageIndex < pages.Count ? (TFParagraphText*)Host.Obj((void*)pages[pageIndex]).Get("TechNotes", IntPtr.Zero) : null;
	}

	internal static void muu(tfaux.RealParameter* parameter, double value, int varIndex, tftypes.Unit* unit, bool a, bool b)
	{
		parameter->Value = value;
		parameter->VarIndex = varIndex;
	}

	/// <summary>The page's number among the document's pages.</summary>
	internal static int pal(STATUS* page) { return NativeMethods.GetPageRank(page); }

	/// <summary>The page's link to the fragment that new pages are made from, made on first request.</summary>
	internal static FileLinkRef* pqf(STATUS* page)
	{
		HostObj o = Host.Obj(page);
		IntPtr link = o.Get("FragmentForNewPage", IntPtr.Zero);
		if (link == IntPtr.Zero)
			o.Values["FragmentForNewPage"] = link = (IntPtr)NativeMethods.NewFileLink((CTfw32Doc*)o.Doc, null);
		return (FileLinkRef*)link;
	}

	internal static bool pqe(STATUS* page) { return Host.Obj(page).Get("SelectedForPrinting", false); }

	internal static void pqd(STATUS* page, bool value) { Host.Obj(page).Values["SelectedForPrinting"] = value; }

	internal static bool pqc(STATUS* page) { return Host.Obj(page).Get("SelectedForExporting", false); }

	internal static void pqb(STATUS* page, bool value) { Host.Obj(page).Values["SelectedForExporting"] = value; }

	/// <summary>Sets a graphics context up for drawing on the page: nothing is drawn in the stand-in.</summary>
	internal static void ppy(STATUS* page, NativeGraphicsContext* gc) { }

	/// <summary>Recomputes which objects of the page are visible: the kernel's work, none here.</summary>
	internal static void ppu(STATUS* page) { }
}

internal static unsafe partial class rep
{
	internal static NativeHandleBox8* GetName(LAYER* layer) { return Host.AtlString(Host.Obj(layer).Name); }

	internal static bool GetSetLineWidth(LAYER* layer) { return Host.Obj(layer).Get("SetLineWidth", false); }

	internal static void SetSetLineWidth(LAYER* layer, bool value) { Host.Obj(layer).Values["SetLineWidth"] = value; }

	internal static void SetLineWidth(LAYER* layer, double value, short varIndex)
	{
		Host.Obj(layer).Values["LineWidth"] = value;
		Host.Obj(layer).Values["LineWidthVar"] = (int)varIndex;
	}
}

/// <summary>The properties of a document (a block per document; nothing reads its fields).</summary>
internal struct CTFPropertySet { }

internal static unsafe partial class NativeMethods
{
	internal static CTFPropertySet* GetDocumentProperties(CTfw32Doc* doc)
	{
		HostDoc d = Host.Doc(doc);
		object properties;
		if (!d.Values.TryGetValue("Properties", out properties))
			d.Values["Properties"] = properties = Host.Alloc(8, null);
		return (CTFPropertySet*)(IntPtr)properties;
	}

}

internal static unsafe partial class NativeMethods
{
	/// <summary>The attributes of an object or a document, in the order they were first set.</summary>
	static List<KeyValuePair<string, object>> Attributes(void* owner)
	{
		HostObj o = Host.Obj(owner);
		Dictionary<string, object> values = o != null ? o.Values : Host.Doc((CTfw32Doc*)owner).Values;
		object list;
		if (!values.TryGetValue("Attributes", out list))
			values["Attributes"] = list = new List<KeyValuePair<string, object>>();
		return (List<KeyValuePair<string, object>>)list;
	}

	internal static int GetAttributeCount(void* owner) { return Attributes(owner).Count; }

	internal static SelroLia.Model.ModelAttribute GetAttributeAt(void* owner, int index)
	{
		KeyValuePair<string, object> a = Attributes(owner)[index];
		var type = a.Value is double ? SelroLia.Model.AttributeType.Real : a.Value is int ? SelroLia.Model.AttributeType.Int : SelroLia.Model.AttributeType.Text;
		return new SelroLia.Model.ModelAttribute(a.Key, a.Value, type);
	}

	/// <summary>The value of the named attribute, or null.</summary>
	internal static object GetAttribute(void* owner, string name)
	{
		KeyValuePair<string, object> a = Attributes(owner).Find(x => x.Key == name);
		return a.Value;
	}

	internal static void SetAttribute(void* owner, string name, object value)
	{
		List<KeyValuePair<string, object>> list = Attributes(owner);
		int at = list.FindIndex(x => x.Key == name);
		if (at >= 0) list[at] = new KeyValuePair<string, object>(name, value);
		else list.Add(new KeyValuePair<string, object>(name, value));
	}

	internal static void DeleteAttribute(void* owner, string name) { Attributes(owner).RemoveAll(x => x.Key == name); }

	internal static void DeleteAttributes(void* owner) { Attributes(owner).Clear(); }
}
