// Stand-in for the host CAD program's native kernel (absent here): the container of diagnostic messages keeps the
// messages the kernel records, in order, with their ids; grouping only counts its nesting.
using System;
using System.Collections.Generic;

/// <summary>A native container of diagnostic messages.</summary>
internal struct ContainerErrors { }

namespace NativeCpp
{
	/// <summary>An iterator over ContainerErrors: the index of the next message.</summary>
	internal struct FixedBlock8Part34 { }
}

internal static unsafe partial class Host
{
	internal sealed class Errors
	{
		internal sealed class Entry
		{
			internal int Id;
			internal int Type;
			internal string Text;
			internal IntPtr Object;
		}

		internal readonly List<Entry> Entries = new List<Entry>();
		internal int NextId;
		internal int GroupLevel;
		internal bool Disabled;
	}

	internal static ContainerErrors* NewContainerErrors() { return (ContainerErrors*)Alloc(8, new Errors()); }

	/// <summary>Records a message as the kernel does while it works; returns its id, or -1 while collection is off.</summary>
	internal static int AddError(ContainerErrors* container, int type, string text, CTFObject* obj)
	{
		Errors errors = Data<Errors>(container);
		if (errors.Disabled)
			return -1;
		var entry = new Errors.Entry { Id = errors.NextId++, Type = type, Text = text, Object = (IntPtr)obj };
		errors.Entries.Add(entry);
		return entry.Id;
	}
}

internal static unsafe partial class Module1
{
	internal static void ContainerErrors_ClearAllErrors(ContainerErrors* container) { Host.Data<Host.Errors>(container).Entries.Clear(); }

	internal static void ContainerErrors_BeginGroupErrors(ContainerErrors* container) { Host.Data<Host.Errors>(container).GroupLevel++; }

	internal static void ContainerErrors_EndGroupErrors(ContainerErrors* container) { Host.Data<Host.Errors>(container).GroupLevel--; }

	/// <summary>Sets the disabled state and reports it.</summary>
	internal static bool ContainerErrors_Disable(ContainerErrors* container, bool disable)
	{
		return Host.Data<Host.Errors>(container).Disabled = disable;
	}

	internal static bool ContainerErrors_TryRemove(ContainerErrors* container, int id, bool notify)
	{
		return Host.Data<Host.Errors>(container).Entries.RemoveAll(e => e.Id == id) > 0;
	}

	internal static NativeCpp.FixedBlock8Part34* ContainerErrors_Begin(ContainerErrors* container)
	{
		return (NativeCpp.FixedBlock8Part34*)Host.Alloc(8, null);
	}

	/// <summary>Reads the message at the iterator and moves it on; false past the last one.</summary>
	internal static bool ContainerErrors_Next(ContainerErrors* container, NativeCpp.FixedBlock8Part34* iterator, out int id, out int type, out string text, out CTFObject* obj)
	{
		List<Host.Errors.Entry> entries = Host.Data<Host.Errors>(container).Entries;
		int index = *(int*)iterator;
		id = type = 0;
		text = null;
		obj = null;
		if (index >= entries.Count)
			return false;
		Host.Errors.Entry entry = entries[index];
		*(int*)iterator = index + 1;
		id = entry.Id;
		type = entry.Type;
		text = entry.Text;
		obj = (CTFObject*)entry.Object;
		return true;
	}
}
