// Stand-in for the host CAD program's native kernel (absent here): the 2D model's part of the side table.
// Every value the API sets on a 2D block (node, outline, text, dimension, ...) is kept by name with the block's
// data (the object's HostObj values, or a table of its own for blocks that are not objects) and handed back by the
// matching getter; nothing is computed.
using System;
using System.Collections.Generic;
using SelroLia;

internal static unsafe partial class Host
{
	static readonly Dictionary<IntPtr, Dictionary<string, object>> s_fields = new Dictionary<IntPtr, Dictionary<string, object>>();

	static Dictionary<string, object> Fields(void* block, bool make)
	{
		if (block == null)
			return null;
		HostObj obj = Obj(block);
		if (obj != null)
			return obj.Values;
		Dictionary<string, object> fields;
		lock (s_blocks)
			if (!s_fields.TryGetValue((IntPtr)block, out fields) && make)
				s_fields[(IntPtr)block] = fields = new Dictionary<string, object>();
		return fields;
	}

	/// <summary>The value last set under the name on the block, or the fallback.</summary>
	internal static T Field<T>(void* block, string name, T fallback = default(T))
	{
		Dictionary<string, object> fields = Fields(block, false);
		object value;
		return fields != null && fields.TryGetValue(name, out value) && value is T ? (T)value : fallback;
	}

	internal static void SetField(void* block, string name, object value)
	{
		Dictionary<string, object> fields = Fields(block, true);
		if (fields != null)
			fields[name] = value;
	}

	/// <summary>The values kept on the block.</summary>
	internal static Dictionary<string, object> FieldsOf(void* block) { return Fields(block, true); }

	/// <summary>A list kept under the name on the block, made on first use.</summary>
	internal static List<T> FieldList<T>(void* block, string name)
	{
		List<T> list = Field<List<T>>(block, name);
		if (list == null)
			SetField(block, name, list = new List<T>());
		return list;
	}

	/// <summary>The document block of an object.</summary>
	internal static void* DocOf(void* obj)
	{
		HostObj o = Obj(obj);
		return o != null ? (void*)o.Doc : null;
	}

	/// <summary>The place of an object among its document's objects of its type, or -1.</summary>
	internal static int IndexOf2D(void* obj)
	{
		HostObj o = Obj(obj);
		return o != null ? Objects((CTfw32Doc*)o.Doc, o.Type).IndexOf((IntPtr)obj) : -1;
	}

	/// <summary>The document's object of the type at the index, or null.</summary>
	internal static void* Object2DAt(void* doc, ObjectType type, int index)
	{
		List<IntPtr> list = Objects((CTfw32Doc*)doc, type);
		return index >= 0 && index < list.Count ? (void*)list[index] : null;
	}

	internal static T Data<T>(IntPtr block) where T : class { return Data<T>((void*)block); }
}
