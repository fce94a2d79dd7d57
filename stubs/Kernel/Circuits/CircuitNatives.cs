// Stand-in for the host CAD program's native kernel (absent here): the circuit functions Link.cs calls bare. A link is a
// CTFObject block; what it keeps (edit state, groups, text offset, wires, terminals, designations) sits in its HostObj.
using System;
using System.Collections.Generic;

internal static unsafe class CircuitNatives
{
	static HostObj O(void* link) { return Host.Obj(link); }

	static List<IntPtr> List(void* link, string key)
	{
		HostObj o = O(link);
		object list;
		if (!o.Values.TryGetValue(key, out list))
			o.Values[key] = list = new List<IntPtr>();
		return (List<IntPtr>)list;
	}

	static T* Block<T>(void* link, string key) where T : unmanaged
	{
		HostObj o = O(link);
		object block;
		if (!o.Values.TryGetValue(key, out block))
			o.Values[key] = block = Host.Alloc(sizeof(T), null);
		return (T*)(IntPtr)block;
	}

	internal static void m_event_begin_edit(Circuit.Link* link) { O(link).Values["Editing"] = true; }

	internal static void m_event_end_edit(Circuit.Link* link) { O(link).Values["Editing"] = false; }

	internal static void m_update_page(Circuit.Link* link) { }

	/// <summary>The multi-line a link (or bus) is assigned to, or null.</summary>
	internal static Circuit.MultiLink* m_get_multilink(void* link) { return (Circuit.MultiLink*)O(link).Get("MultiLink", IntPtr.Zero); }

	internal static Circuit.LinksGroup* m_get_links_group(Circuit.Link* link) { return (Circuit.LinksGroup*)O(link).Get("LinksGroup", IntPtr.Zero); }

	internal static void m_add_multi_link_wire(Circuit.MultiLink* multi, void* link)
	{
		List(multi, "Links").Add((IntPtr)link);
		O(link).Values["MultiLink"] = (IntPtr)multi;
	}

	internal static void m_remove_multi_link_wire(Circuit.MultiLink* multi, void* link)
	{
		if (List(multi, "Links").Remove((IntPtr)link))
			O(link).Values.Remove("MultiLink");
	}

	/// <summary>Removes a break point of the link; false when the point is none of its breaks.</summary>
	internal static bool m_remove_break(void* link, FIXING_POINT* point) { return List(link, "Breaks").Remove((IntPtr)point); }

	internal static bool getLenChains(Circuit.Link* link) { return O(link).Get("ApplicabilityState", false); }

	internal static void setLenChains(Circuit.Link* link, bool value) { O(link).Values["ApplicabilityState"] = value; }

	internal static ReservedBlockB* m_get_text_offset(void* link) { return Block<ReservedBlockB>(link, "TextOffset"); }

	internal static ReservedBlockC* m_get_number_offset(Circuit.LinksGroup* group) { return Block<ReservedBlockC>(group, "NumberOffset"); }

	internal static TFDocument* parameter_tree_get(void* obj) { return (TFDocument*)Host.DocOf(obj); }

	internal static double parameter_get_value(tfaux.RealParameter* p) { return p->Value; }

	internal static int parameter_get_variable_index(ParameterWithVariable* p) { return p->VarIndex; }

	internal static void parameter_set_value(tfaux.RealParameter* p, double value) { p->Value = value; }

	internal static void parameter_set_variable_index(ParameterWithVariable* p, int varIndex) { p->VarIndex = varIndex; }

	internal static Circuit.LinkBreakNumerationTypes m_get_number_break_type(Circuit.MultiLink* multi) { return O(multi).Get("BreakNumeration", Circuit.LinkBreakNumerationTypes.Letters); }

	internal static void m_set_number_break_type(Circuit.MultiLink* multi, Circuit.LinkBreakNumerationTypes value) { O(multi).Values["BreakNumeration"] = value; }

	internal static Circuit.LinkBreakPageFormats m_get_number_break_page_format(Circuit.MultiLink* multi) { return O(multi).Get("BreakPageFormat", Circuit.LinkBreakPageFormats.Brackets); }

	internal static void m_set_number_break_page_format(Circuit.MultiLink* multi, Circuit.LinkBreakPageFormats value) { O(multi).Values["BreakPageFormat"] = value; }

	internal static bool m_get_interpage_order(Circuit.MultiLink* multi) { return O(multi).Get("InterpageOrder", false); }

	internal static void m_set_interpage_order(Circuit.MultiLink* multi, bool value) { O(multi).Values["InterpageOrder"] = value; }

	internal static bool m_get_multi_link_primary_type(Circuit.MultiLink* multi) { return O(multi).Get("UseChainName", false); }

	internal static void m_set_multi_link_primary_type(Circuit.MultiLink* multi, bool value) { O(multi).Values["UseChainName"] = value; }

	/// <summary>The link's wire record at index, or null past the end.</summary>
	internal static Circuit.WireConnectionInfo* wireConnectionInfo_get_wire_info(void* link, int index)
	{
		List<IntPtr> infos = List(link, "WireInfos");
		return index >= 0 && index < infos.Count ? (Circuit.WireConnectionInfo*)infos[index] : null;
	}

	internal static Circuit.WireConnectionData* wireConnectionInfo_get_data(Circuit.WireConnectionInfo* info) { return &info->Data; }

	/// <summary>Appends a wire record to the link.</summary>
	internal static Circuit.WireConnectionInfo* wireConnectionInfo_add(void* link, CTFObject* wire, CTFObject* start, CTFObject* end)
	{
		var info = (Circuit.WireConnectionInfo*)Host.Alloc(40, null);
		info->Data.Wire = wire;
		info->Data.Start = start;
		info->Data.End = end;
		List(link, "WireInfos").Add((IntPtr)info);
		return info;
	}

	/// <summary>The objects and ports the link's ends are snapped to, as the host records them when a link is drawn.</summary>
	internal static List<KeyValuePair<IntPtr, int>> m_get_terminals(void* link) { return O(link).Get("Terminals", new List<KeyValuePair<IntPtr, int>>()); }

	/// <summary>The link's designations, kept as given.</summary>
	internal static List<LinkDesignation> m_get_designations(void* link)
	{
		HostObj o = O(link);
		object list;
		if (!o.Values.TryGetValue("Designations", out list))
			o.Values["Designations"] = list = new List<LinkDesignation>();
		return (List<LinkDesignation>)list;
	}

	internal static void m_set_text_alignment(void* link, string key, int value) { O(link).Values[key] = value; }

	internal static SelroLia.Model.Model2D.FontOptions m_get_font_options(void* link) { return O(link).Get<SelroLia.Model.Model2D.FontOptions>("FontOptions", null); }

	internal static void m_set_font_options(void* link, SelroLia.Model.Model2D.FontOptions options) { O(link).Values["FontOptions"] = options; }

	internal static CTFModelTree* m_new_links_tree(CTfw32Doc* doc) { return (CTFModelTree*)Host.Alloc(232, null); }

	internal static void RemoveLinksChangeActionRep(CTFModelTree* tree) { }
}

internal static unsafe partial class Module1
{
	/// <summary>Puts a link symbol on the page at that index among the document's objects.</summary>
	internal static void mem(Circuit.LinkSymbol* symbol, int pageIndex)
	{
		HostObj o = Host.Obj(symbol);
		o.Values["Page"] = Host.Doc((CTfw32Doc*)o.Doc).Objects[pageIndex];
	}
}

/// <summary>One designation of a link as the host keeps it: the text, where it sits (a snapped object and port, a fixing
/// point, or the link itself when Point is zero), its type and display settings.</summary>
internal sealed class LinkDesignation
{
	public string Expression;
	public IntPtr Point;
	public int Port;
	public double Offset;
	public string Delimiter;
	public int Type;
	public string Annotation;
	public IntPtr Text;
	public bool Shown = true;
}

internal static unsafe partial class Host
{
	/// <summary>Snaps an end of a link to a port of an object, as drawing the link does.</summary>
	internal static void SnapLink(void* link, void* obj, int port)
	{
		HostObj o = Obj(link);
		var terminals = o.Get("Terminals", new List<KeyValuePair<IntPtr, int>>());
		terminals.Add(new KeyValuePair<IntPtr, int>((IntPtr)obj, port));
		o.Values["Terminals"] = terminals;
	}
}
