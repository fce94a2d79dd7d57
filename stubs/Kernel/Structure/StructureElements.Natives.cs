// Stand-in for the host CAD program's native kernel: structure elements. An element type, an element, a link
// descriptor and an element link are object blocks of their ObjectType. A type keeps its UID, its supertype, its
// parameters and methods (HostStructParameter, HostMethod) and its values; an element keeps its type, its externality and
// its snapshot: an InstanceSnapshot block whose data (HostSnapshot) holds the element's values by parameter ID. A
// value is a tftypes.Value block whose data is a HostValue. An expression over an element's values is evaluated by
// System.Data's expression columns (the kernel's evaluator is not rebuilt). A link descriptor names the element type
// each end takes (fields "left", "right"; none: any object).
using System;
using System.Collections.Generic;
using SelroLia;

namespace tftypes
{
	internal struct DocType { }

	internal struct InstanceSnapshot { }

	/// <summary>Whether an instance comes from outside the document (same numbers as ExternalMode).</summary>
	internal enum Externality { }

	internal unsafe partial struct Value
	{
		internal static bool IsFromStatus(Value* value) { return Host.Data<HostValue>(value).FromStatus; }

		internal static bool IsOverride(Value* value) { return Host.Data<HostValue>(value).Override; }

		/// <summary>The variable attached to the value in the given format.</summary>
		internal static tfmdl.FORMULA* GetAttachVar(Value* value, int formatId) { return (tfmdl.FORMULA*)Host.Data<HostValue>(value).Variable; }

		internal static class Format
		{
			/// <summary>The format of an object: the stand-in keeps one.</summary>
			internal static int GetId(CTFObject* obj) { return 0; }
		}
	}
}

/// <summary>What the stand-in keeps for a value.</summary>
internal sealed class HostValue
{
	public object Value;
	public bool Override;
	public bool FromStatus;
	public IntPtr Variable;
	public IntPtr Unit;
}

internal sealed class HostStructParameter
{
	public Guid Id;
	public string SystemName;
	public string DisplayName;
}

/// <summary>A method of a type: a public static method of a managed assembly.</summary>
internal sealed class HostMethod
{
	public Guid Id;
	public string SystemName;
	public string AssemblyName;
	public string TypeName;
	public string MethodName;
}

/// <summary>An element's values by parameter ID (value blocks).</summary>
internal sealed class HostSnapshot
{
	public Dictionary<Guid, IntPtr> Values = new Dictionary<Guid, IntPtr>();
}

/// <summary>The kernel's conversion of values to managed objects.</summary>
internal static unsafe class MarshalManaged
{
	internal static object convert(tftypes.Value* value) { return value != null ? Host.Data<HostValue>(value).Value : null; }

	/// <summary>The enum value a value names; the stand-in's values name none.</summary>
	internal static SelroLia.Model.Structure.TypeValue convert(tftypes.Value* value, SelroLia.Model.Structure.BaseValue owner, SelroLia.Model.Document document) { return null; }
}

internal static unsafe partial class Host
{
	internal static tftypes.Value* NewValue(object value) { return (tftypes.Value*)Alloc(8, new HostValue { Value = value }); }

	internal static tftypes.DocType* NewElementType(CTfw32Doc* doc, Guid uid, string name, tftypes.DocType* supertype)
	{
		CTFObject* obj = NewObject(doc, ObjectType.StructureElementType, 0);
		Obj(obj).Name = name ?? string.Empty;
		Obj(obj).Values["UID"] = uid.ToString("D");
		SetField(obj, "supertype", (IntPtr)supertype);
		return (tftypes.DocType*)obj;
	}

	internal static tftypes.DocInstance* NewElement(CTfw32Doc* doc, tftypes.DocType* type)
	{
		CTFObject* obj = NewObject(doc, ObjectType.StructureElement, 0);
		SetField(obj, "type", (IntPtr)type);
		SetField(obj, "snapshot", (IntPtr)Module1.CreateSnapshot());
		return (tftypes.DocInstance*)obj;
	}
}

internal static unsafe partial class Module1
{
	internal static List<HostStructParameter> TypeParameters(tftypes.DocType* type) { return Host.FieldList<HostStructParameter>(type, "parameters"); }

	internal static List<HostMethod> TypeMethods(tftypes.DocType* type) { return Host.FieldList<HostMethod>(type, "methods"); }

	internal static Dictionary<Guid, IntPtr> TypeValues(tftypes.DocType* type)
	{
		var values = Host.Field<Dictionary<Guid, IntPtr>>(type, "values");
		if (values == null)
			Host.SetField(type, "values", values = new Dictionary<Guid, IntPtr>());
		return values;
	}

	internal static Guid GetTypeUID(tftypes.DocType* type) { return new Guid(Host.Obj(type).Get("UID", Guid.Empty.ToString("D"))); }

	internal static tftypes.DocType* GetSupertype(tftypes.DocType* type) { return (tftypes.DocType*)Host.Field<IntPtr>(type, "supertype"); }

	internal static tftypes.DocType* GetInstanceType(tftypes.DocInstance* inst) { return (tftypes.DocType*)Host.Field<IntPtr>(inst, "type"); }

	internal static tftypes.InstanceSnapshot* GetInstanceSnapshot(tftypes.DocInstance* inst) { return (tftypes.InstanceSnapshot*)Host.Field<IntPtr>(inst, "snapshot"); }

	internal static CTFObject* GetFragmentOfInstance(tftypes.DocInstance* inst) { return (CTFObject*)Host.Field<IntPtr>(inst, "fragment"); }

	internal static tftypes.Externality GetInstanceExternality(tftypes.DocInstance* inst) { return Host.Field(inst, "externality", default(tftypes.Externality)); }

	internal static void SetInstanceExternality(tftypes.DocInstance* inst, tftypes.Externality value) { Host.SetField(inst, "externality", value); }

	internal static tftypes.InstanceSnapshot* CreateSnapshot() { return (tftypes.InstanceSnapshot*)Host.Alloc(120, new HostSnapshot()); }

	internal static HostSnapshot Snapshot(tftypes.InstanceSnapshot* snapshot) { return Host.Data<HostSnapshot>(snapshot); }

	internal static void DestroySnapshot(tftypes.InstanceSnapshot* snapshot)
	{
		foreach (IntPtr value in Snapshot(snapshot).Values.Values)
			Host.Free((void*)value);
		Snapshot(snapshot).Values.Clear();
	}

	internal static tftypes.Value* SnapshotValue(tftypes.InstanceSnapshot* snapshot, Guid id)
	{
		IntPtr value;
		return Snapshot(snapshot).Values.TryGetValue(id, out value) ? (tftypes.Value*)value : null;
	}

	/// <summary>Sets the snapshot's value for the parameter, a copy of the one given (none: removed).</summary>
	internal static void SetSnapshotValue(tftypes.InstanceSnapshot* snapshot, Guid id, tftypes.Value* value)
	{
		tftypes.Value* old = SnapshotValue(snapshot, id);
		Snapshot(snapshot).Values.Remove(id);
		if (value != null)
		{
			HostValue v = Host.Data<HostValue>(value);
			Snapshot(snapshot).Values[id] = (IntPtr)Host.Alloc(8, new HostValue { Value = v.Value, Override = v.Override, FromStatus = v.FromStatus, Variable = v.Variable, Unit = v.Unit });
		}
		Host.Free(old);
	}

	internal static bool SnapshotsEqual(tftypes.InstanceSnapshot* first, tftypes.InstanceSnapshot* second)
	{
		Dictionary<Guid, IntPtr> a = Snapshot(first).Values, b = Snapshot(second).Values;
		if (a.Count != b.Count)
			return false;
		foreach (KeyValuePair<Guid, IntPtr> pair in a)
		{
			IntPtr other;
			if (!b.TryGetValue(pair.Key, out other) || !Equals(Host.Data<HostValue>(pair.Value).Value, Host.Data<HostValue>(other).Value))
				return false;
		}
		return true;
	}

	internal static void CopySnapshot(tftypes.InstanceSnapshot* target, tftypes.InstanceSnapshot* source)
	{
		if (target == source)
			return;
		DestroySnapshot(target);
		foreach (KeyValuePair<Guid, IntPtr> pair in Snapshot(source).Values)
			SetSnapshotValue(target, pair.Key, (tftypes.Value*)pair.Value);
	}

	/// <summary>Takes the source's values the target lacks; with isSourceMain the source's values win. True when the
	/// target changed.</summary>
	internal static bool MergeSnapshots(tftypes.InstanceSnapshot* target, tftypes.InstanceSnapshot* source, bool isSourceMain)
	{
		bool changed = false;
		foreach (KeyValuePair<Guid, IntPtr> pair in new Dictionary<Guid, IntPtr>(Snapshot(source).Values))
			if (isSourceMain || SnapshotValue(target, pair.Key) == null)
			{
				SetSnapshotValue(target, pair.Key, (tftypes.Value*)pair.Value);
				changed = true;
			}
		return changed;
	}

	internal static object TagToObject(tftypes.Value* value) { return MarshalManaged.convert(value); }

	internal static bool ValueIsFromStatus(tftypes.Value* value) { return tftypes.Value.IsFromStatus(value); }

	internal static bool ValueIsOverrideSource(tftypes.Value* value) { return tftypes.Value.IsOverride(value); }

	internal static tfmdl.FORMULA* FormulaFromValue(tftypes.Value* value, CTfw32Doc* doc) { return tftypes.Value.GetAttachVar(value, 0); }

	/// <summary>An element link's ends (fields "left", "right"), its descriptor and its order.</summary>
	internal static CTFObject* GetLinkEnd(tftypes.DocLinkInstance* link, bool left) { return (CTFObject*)Host.Field<IntPtr>(link, left ? "left" : "right"); }

	internal static tftypes.DocLink* GetLinkDescriptor(tftypes.DocLinkInstance* link) { return (tftypes.DocLink*)Host.Field<IntPtr>(link, "descriptor"); }

	internal static int? GetLinkOrder(tftypes.DocLinkInstance* link) { return Host.Field<int?>(link, "order"); }

	internal static void SetLinkOrder(tftypes.DocLinkInstance* link, int? order) { Host.SetField(link, "order", order); }

	/// <summary>True when the descriptor's ends take the two objects, left and right.</summary>
	internal static bool CanLink(tftypes.DocLink* link, CTFObject* left, CTFObject* right) { return EndTakes(link, "left", left) && EndTakes(link, "right", right); }

	/// <summary>An end with no type takes any object; one with a type takes an element of that type or a subtype.</summary>
	static bool EndTakes(tftypes.DocLink* link, string end, CTFObject* obj)
	{
		tftypes.DocType* type = (tftypes.DocType*)Host.Field<IntPtr>(link, end);
		if (type == null)
			return true;
		if (Host.Obj(obj).Type != ObjectType.StructureElement)
			return false;
		for (tftypes.DocType* t = GetInstanceType((tftypes.DocInstance*)obj); t != null; t = GetSupertype(t))
			if (t == type)
				return true;
		return false;
	}

	/// <summary>The expression evaluated over the snapshot's values, each named as the document's element types name its
	/// parameter; an expression that System.Data cannot evaluate comes back as given.</summary>
	internal static string GetExpressionResult(tftypes.InstanceSnapshot* snapshot, CTfw32Doc* doc, string expression)
	{
		var table = new System.Data.DataTable();
		var values = new List<object>();
		if (doc != null)
			foreach (IntPtr type in Host.Objects(doc, ObjectType.StructureElementType))
				foreach (HostStructParameter parameter in TypeParameters((tftypes.DocType*)type))
				{
					object value = MarshalManaged.convert(SnapshotValue(snapshot, parameter.Id));
					if (value != null && !table.Columns.Contains(parameter.SystemName))
					{
						table.Columns.Add(parameter.SystemName, value.GetType());
						values.Add(value);
					}
				}
		table.Rows.Add(values.ToArray());
		try
		{
			return SelroLia.Model.Structure.ElementValue.ValueToString(table.Rows[0][table.Columns.Add(null, typeof(object), expression)]);
		}
		catch (System.Data.InvalidExpressionException)
		{
			return expression;
		}
	}

	internal static tftypes.Unit* GetValueUnit(tftypes.Value* value) { return (tftypes.Unit*)Host.Data<HostValue>(value).Unit; }

	/// <summary>A source file (library) is a domain block whose data maps prototype IDs to snapshots.</summary>
	internal static tftypes.InstanceSnapshot* FindPrototypeSnapshot(tftypes.Domain* domain, Guid id)
	{
		Dictionary<Guid, IntPtr> prototypes = Host.Data<Dictionary<Guid, IntPtr>>(domain);
		IntPtr snapshot;
		return prototypes != null && prototypes.TryGetValue(id, out snapshot) ? (tftypes.InstanceSnapshot*)snapshot : null;
	}

	internal static void ReleaseDomain(tftypes.Domain* domain) { Host.Free(domain); }

	/// <summary>Reads a snapshot written as the stand-in's XML: &lt;Snapshot&gt;&lt;Value ID="..."&gt;text&lt;/Value&gt;...; false when
	/// the text is no such XML.</summary>
	internal static bool ParseSnapshotXml(tftypes.InstanceSnapshot* snapshot, string xml)
	{
		var document = new System.Xml.XmlDocument();
		try
		{
			document.LoadXml(xml);
		}
		catch (System.Xml.XmlException)
		{
			return false;
		}
		foreach (System.Xml.XmlElement value in document.DocumentElement.SelectNodes("Value"))
		{
			Guid id;
			if (!Guid.TryParse(value.GetAttribute("ID"), out id))
				return false;
			tftypes.Value* v = Host.NewValue(value.InnerText);
			SetSnapshotValue(snapshot, id, v);
			Host.Free(v);
		}
		return true;
	}

	/// <summary>Structure elements are read from a fragment's file by the kernel; the stand-in's fragments carry
	/// none, so nothing is loaded.</summary>
	internal static bool LoadStructureElements(FRAGMENT* fragment, int what, void* filter) { return false; }
}
