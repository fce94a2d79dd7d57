// Stand-in for the host CAD program's native kernel: dimensions. A dimension is an object block of type Dimension whose
// sub-type is the native dimension kind (1-based); its align code is a field of the block, and its flags, mode,
// values (with their variable indexes), texts, arrows and fixing nodes sit in the side table. Placing and drawing a
// dimension is the kernel's work: a rebuild keeps what was set.
using System;
using SelroLia;

/// <summary>Flags of a dimension (bits of a 64-bit word).</summary>
[Flags]
internal enum DimFlag : ulong
{
}

internal unsafe partial struct DIMENSION
{
	internal enum NodesMode
	{
		NODES_MODE_BASE,
		NODES_MODE_FIX_DIM_LINE,
		NODES_MODE_ON_SHELF,
		NODES_MODE_FREE
	}

	internal enum ShelfType
	{
	}

	/// <summary>The align code: the linear kind (4 horizontal, 5 vertical, 7 parallel shift) or the circular kind (10-12).</summary>
	internal byte Align;

	/// <summary>What the dimension's end (1 or 2) is attached to.</summary>
	internal DimAttachObjectInfo* Attach(int index)
	{
		fixed (DIMENSION* self = &this)
		{
			IntPtr info = Host.Field<IntPtr>(self, "attach" + index);
			if (info == IntPtr.Zero)
				Host.SetField(self, "attach" + index, info = Host.Alloc(8, null));
			return (DimAttachObjectInfo*)info;
		}
	}

	internal void SetParentObject(DIMENSION* parent) { fixed (DIMENSION* self = &this) Host.SetField(self, "parent", (IntPtr)parent); }
}

/// <summary>An attachment of a dimension: the object (node, construction or outline) it is attached to.</summary>
internal unsafe partial struct DimAttachObjectInfo
{
	ObjectType Kind { get { fixed (DimAttachObjectInfo* self = &this) { HostObj o = Host.Obj((void*)Host.Field<IntPtr>(self, "object")); return o != null ? o.Type : ObjectType.Undefined; } } }

	internal bool IsOutlineAttached() { return Kind == ObjectType.Outline; }
	internal bool IsConstructionAttached() { return Kind == ObjectType.Construction; }
	internal bool IsNodeAttached() { return Kind == ObjectType.Node; }
}

internal static unsafe class ModelAPI
{
	internal static bool Dimension_HasFlag(DIMENSION* dim, DimFlag flag) { return (Host.Field<ulong>(dim, "flags") & (ulong)flag) != 0; }

	internal static void Dimension_SetFlag(DIMENSION* dim, DimFlag flag, bool set)
	{
		ulong flags = Host.Field<ulong>(dim, "flags");
		Host.SetField(dim, "flags", set ? flags | (ulong)flag : flags & ~(ulong)flag);
	}

	internal static DIMENSION* Dimension_GetParentDimension(DIMENSION* dim) { return (DIMENSION*)Host.Field<IntPtr>(dim, "parent"); }

	internal static DIMENSION.ShelfType Dimension_GetType(DIMENSION* dim) { return Host.Field<DIMENSION.ShelfType>(dim, "shelf"); }
	internal static void Dimension_SetType(DIMENSION* dim, DIMENSION.ShelfType type) { Host.SetField(dim, "shelf", type); }

	/// <summary>The document the dimension's level is read in.</summary>
	internal static TFDocument* Dimension_GetLevel(CTFObject* obj) { return (TFDocument*)Host.DocOf(obj); }

	internal static int Style_GetLevelCorrection(BASIC_STYLE* style) { return Host.Field<int>(style, "level"); }
	internal static int Style_GetLevelIndex(BASIC_STYLE* style) { return Host.Field<int>(style, "levelVar", -1); }

	internal static void Style_SetLevel(BASIC_STYLE* style, int value, int varIndex)
	{
		Host.SetField(style, "level", value);
		Host.SetField(style, "levelVar", varIndex);
	}

	internal static bool Style_HasFlag(BASIC_STYLE* style, uint flag) { return (Host.Field<uint>(style, "dimFlags") & flag) != 0; }

	internal static void Style_SetFlag(BASIC_STYLE* style, uint flag, bool set)
	{
		uint flags = Host.Field<uint>(style, "dimFlags");
		Host.SetField(style, "dimFlags", set ? flags | flag : flags & ~flag);
	}

	internal static DIMENSION.NodesMode Dimension_GetNodesMode(DIMENSION* dim) { return Host.Field<DIMENSION.NodesMode>(dim, "nodesMode"); }
	internal static void Dimension_SetNodesMode(DIMENSION* dim, DIMENSION.NodesMode mode) { Host.SetField(dim, "nodesMode", mode); }

	internal static uint Dimension_GetSubType(DIMENSION* dim) { HostObj o = Host.Obj(dim); return o != null ? (uint)o.SubType : 0; }

	/// <summary>Puts the dimension back to its style's settings: the values set on it are dropped.</summary>
	internal static void Dimension_Reset(DIMENSION* dim)
	{
		HostObj o = Host.Obj(dim);
		foreach (string key in new System.Collections.Generic.List<string>(o.Values.Keys))
			if (key.StartsWith("value.") || key.StartsWith("text."))
				o.Values.Remove(key);
	}

	/// <summary>Rebuilds the dimension's geometry: the kernel's work, none here.</summary>
	internal static void Dimension_RebuildDimension(DIMENSION* dim) { }

	internal static void Dimension_SetDimLines(DIMENSION* dim, byte lines) { Host.SetField(dim, "dimLines", lines); }
	internal static byte Dimension_GetDimLines(DIMENSION* dim) { return Host.Field<byte>(dim, "dimLines"); }

	/// <summary>Whether the leader object is an outline (else a construction).</summary>
	internal static bool OutlineObj_IsOutline(CTFObject* obj) { HostObj o = Host.Obj(obj); return o != null && o.Type == SelroLia.ObjectType.Outline; }

	/// <summary>The object the dimension's leader (1 or 2) is drawn from.</summary>
	internal static CTFObject* Outline_GetLeader(DIMENSION* dim, int index) { return (CTFObject*)Host.Field<IntPtr>(dim->Attach(index), "object"); }

	internal static double Dimension_GetValue(DIMENSION* dim, string name, out int varIndex)
	{
		varIndex = Host.Field<int>(dim, "value." + name + ".var", -1);
		return Host.Field<double>(dim, "value." + name);
	}

	internal static void Dimension_SetValue(DIMENSION* dim, string name, double value, int varIndex)
	{
		Host.SetField(dim, "value." + name, value);
		Host.SetField(dim, "value." + name + ".var", varIndex);
	}

	internal static string Dimension_GetText(DIMENSION* dim, string name) { return Host.Field<string>(dim, "text." + name, string.Empty); }
	internal static void Dimension_SetText(DIMENSION* dim, string name, string value) { Host.SetField(dim, "text." + name, value ?? string.Empty); }

	/// <summary>The measured value as text: measuring is the kernel's work, so the value last given is kept.</summary>
	internal static string Dimension_GetNominalText(DIMENSION* dim) { return Host.Field<string>(dim, "nominal", string.Empty); }

	internal static int Dimension_GetArrowType(DIMENSION* dim, int arrow) { return Host.Field<int>(dim, "arrow" + arrow + "Type"); }
	internal static void Dimension_SetArrowType(DIMENSION* dim, int arrow, int type) { Host.SetField(dim, "arrow" + arrow + "Type", type); }

	internal static int Dimension_GetPrefix(DIMENSION* dim) { return Host.Field<int>(dim, "prefix"); }
	internal static void Dimension_SetPrefix(DIMENSION* dim, int prefix) { Host.SetField(dim, "prefix", prefix); }

	/// <summary>Fixes the dimension's place (0: the leader) at the node with the offsets.</summary>
	internal static void Dimension_SetOffset(DIMENSION* dim, int place, KNOT* node, double offset, double offset2)
	{
		Host.SetField(dim, "fix" + place, Tuple.Create((IntPtr)node, offset, offset2));
	}
}
