// Stand-in for the host CAD program's native kernel: documents and the objects they hold.
// A document is a CTfw32Doc block whose side-table data is a HostDoc; an object (page, variable, layer, 2D/3D
// object, ...) is a CTFObject block whose data is a HostObj naming its ObjectType, its document, its name and its
// values. Saving writes a plain text file of the stand-in's own; opening reads it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SelroLia;

/// <summary>What the stand-in keeps for one native document.</summary>
internal sealed class HostDoc
{
	public string FileName = string.Empty;
	public bool Is3D;
	public bool ReadOnly;
	public bool Visible;
	public bool Changed;
	public bool IsFragment;
	/// <summary>Every live object of the document in creation order.</summary>
	public List<IntPtr> Objects = new List<IntPtr>();
	/// <summary>Every object block ever made for the document; a deleted object's block stays until the document
	/// closes, so that undo can bring the object back at its address.</summary>
	public List<IntPtr> Blocks = new List<IntPtr>();
	/// <summary>The holders of the document's plugin objects.</summary>
	public List<IntPtr> ProxyObjects = new List<IntPtr>();
	public uint NextId = 1;
	/// <summary>Nesting level of BeginChanges/EndChanges.</summary>
	public int ChangesLevel;
	/// <summary>The document's state taken when the outermost change block began.</summary>
	public List<HostObj.State> ChangesStart;
	/// <summary>The objects changed since the outermost change block began.</summary>
	public List<IntPtr> ChangedObjects = new List<IntPtr>();
	public List<List<HostObj.State>> UndoStack = new List<List<HostObj.State>>();
	public List<List<HostObj.State>> RedoStack = new List<List<HostObj.State>>();
	public Dictionary<string, object> Values = new Dictionary<string, object>();
}

/// <summary>What the stand-in keeps for one native object.</summary>
internal sealed class HostObj
{
	public ObjectType Type;
	public int SubType;
	public IntPtr Doc;
	public uint Id;
	public string Name = string.Empty;
	public Dictionary<string, object> Values = new Dictionary<string, object>();

	public T Get<T>(string key, T otherwise)
	{
		object value;
		return Values.TryGetValue(key, out value) && value is T ? (T)value : otherwise;
	}

	/// <summary>A copy of an object's data, for undo and for files.</summary>
	internal sealed class State
	{
		public IntPtr Block;
		public ObjectType Type;
		public int SubType;
		public uint Id;
		public string Name;
		public Dictionary<string, object> Values;
	}

	public State Take(IntPtr block)
	{
		return new State { Block = block, Type = Type, SubType = SubType, Id = Id, Name = Name, Values = new Dictionary<string, object>(Values) };
	}
}

/// <summary>Events the stand-in raises as the CAD program would.</summary>
internal enum HostEvent
{
	SessionInitialized,
	NewDocumentCreated,
	DocumentOpened,
	SavingDocument,
	DocumentSaved,
	ClosingDocument,
	DocumentChanged,
	ObjectCreated,
	ObjectChanged,
	DeletingObject,
	ObjectDeleted,
	Idle,
}

internal static unsafe partial class Host
{
	/// <summary>Receives the events the stand-in raises: (event, document block, object block).</summary>
	internal static event Action<HostEvent, IntPtr, IntPtr> EventRaised;

	internal static void Raise(HostEvent ev, void* doc, void* obj)
	{
		var handler = EventRaised;
		if (handler != null)
			handler(ev, (IntPtr)doc, (IntPtr)obj);
	}

	static readonly List<IntPtr> s_documents = new List<IntPtr>();
	static IntPtr s_activeDocument;

	internal static IEnumerable<IntPtr> Documents { get { return s_documents.ToArray(); } }

	internal static CTfw32Doc* ActiveDocument
	{
		get { return IsBlock((void*)s_activeDocument) ? (CTfw32Doc*)s_activeDocument : null; }
		set { s_activeDocument = (IntPtr)value; }
	}

	internal static HostDoc Doc(CTfw32Doc* doc) { return Data<HostDoc>(doc); }

	internal static HostObj Obj(void* obj) { return Data<HostObj>(obj); }

	/// <summary>A new empty document with its first page.</summary>
	internal static CTfw32Doc* NewDocument(bool is3D, bool visible)
	{
		var data = new HostDoc { Is3D = is3D, Visible = visible };
		var doc = (CTfw32Doc*)Alloc(64, data);
		s_documents.Add((IntPtr)doc);
		s_activeDocument = (IntPtr)doc;
		var page = NewObject(doc, ObjectType.Page, 0);
		Obj(page).Name = "Page 1";
		return doc;
	}

	/// <summary>A new object of the given type, appended to the document.</summary>
	internal static CTFObject* NewObject(CTfw32Doc* doc, ObjectType type, int subType)
	{
		HostDoc d = Doc(doc);
		var data = new HostObj { Type = type, SubType = subType, Doc = (IntPtr)doc, Id = d != null ? d.NextId++ : 0 };
		var obj = (CTFObject*)Alloc(64, data);
		if (d != null)
		{
			d.Objects.Add((IntPtr)obj);
			d.Blocks.Add((IntPtr)obj);
			d.Changed = true;
		}
		Raise(HostEvent.ObjectCreated, doc, obj);
		return obj;
	}

	internal static void DeleteObject(CTFObject* obj)
	{
		HostObj o = Obj(obj);
		if (o == null)
			return;
		Raise(HostEvent.DeletingObject, (void*)o.Doc, obj);
		HostDoc d = Doc((CTfw32Doc*)o.Doc);
		if (d != null)
		{
			d.Objects.Remove((IntPtr)obj);
			d.Changed = true;
		}
		Raise(HostEvent.ObjectDeleted, (void*)o.Doc, null);
	}

	/// <summary>The document's objects of one type (Undefined: all; RealNode3D: the 3D nodes), in creation order.</summary>
	internal static List<IntPtr> Objects(CTfw32Doc* doc, ObjectType type)
	{
		var result = new List<IntPtr>();
		HostDoc d = Doc(doc);
		if (d != null)
			foreach (IntPtr o in d.Objects)
				if (type == ObjectType.Undefined || Obj((void*)o).Type == (type == ObjectType.RealNode3D ? ObjectType.Node3D : type))
					result.Add(o);
		return result;
	}

	internal static CTFObject* FindObject(CTfw32Doc* doc, ObjectType type, string name)
	{
		foreach (IntPtr o in Objects(doc, type))
			if (string.Equals(Obj((void*)o).Name, name, StringComparison.Ordinal))
				return (CTFObject*)o;
		return null;
	}

	internal static CTFObject* FindObject(CTfw32Doc* doc, uint id)
	{
		foreach (IntPtr o in Objects(doc, ObjectType.Undefined))
			if (Obj((void*)o).Id == id)
				return (CTFObject*)o;
		return null;
	}

	internal static void CloseDocument(CTfw32Doc* doc)
	{
		HostDoc d = Doc(doc);
		if (d == null)
			return;
		Raise(HostEvent.ClosingDocument, doc, null);
		foreach (IntPtr o in d.Blocks)
			FreeKept(Obj((void*)o).Values);
		FreeKept(d.Values);
		foreach (IntPtr o in d.Blocks)
			Free((void*)o);
		foreach (IntPtr block in FileLinks(doc).Concat(Views(doc)))
			Free((void*)block);
		NativeApi.FreeFragments(doc);
		s_documents.Remove((IntPtr)doc);
		if (s_activeDocument == (IntPtr)doc)
			s_activeDocument = s_documents.Count > 0 ? s_documents[s_documents.Count - 1] : IntPtr.Zero;
		Free(doc);
	}

	/// <summary>Frees the blocks kept in values, but not objects and documents, freed by their own owners, nor the host's
	/// units, which outlive the documents.</summary>
	static void FreeKept(Dictionary<string, object> values)
	{
		foreach (object value in values.Values)
			if (value is IntPtr && !(Data<object>((IntPtr)value) is HostObj) && !(Data<object>((IntPtr)value) is HostDoc) && !(Data<object>((IntPtr)value) is HostUnit))
				Free((void*)(IntPtr)value);
	}

	#region Changes and undo

	static List<HostObj.State> TakeState(HostDoc d)
	{
		var state = new List<HostObj.State>();
		foreach (IntPtr o in d.Objects)
			state.Add(Obj((void*)o).Take(o));
		return state;
	}

	/// <summary>An object is live while it is among its document's objects.</summary>
	internal static bool IsLive(void* obj)
	{
		HostObj o = Obj(obj);
		HostDoc d = o != null ? Doc((CTfw32Doc*)o.Doc) : null;
		return d != null && d.Objects.Contains((IntPtr)obj);
	}

	/// <summary>Puts the document back into a taken state; objects made since leave the document, deleted ones come
	/// back at their addresses. Returns the objects that left.</summary>
	static List<IntPtr> RestoreState(CTfw32Doc* doc, HostDoc d, List<HostObj.State> state)
	{
		var left = new List<IntPtr>();
		foreach (IntPtr o in d.Objects)
			if (!state.Exists(s => s.Block == o))
				left.Add(o);
		d.Objects.Clear();
		foreach (HostObj.State s in state)
		{
			HostObj o = Obj((void*)s.Block);
			o.Type = s.Type; o.SubType = s.SubType; o.Id = s.Id; o.Name = s.Name;
			o.Values = new Dictionary<string, object>(s.Values);
			d.Objects.Add(s.Block);
		}
		return left;
	}

	internal static void BeginChanges(CTfw32Doc* doc)
	{
		HostDoc d = Doc(doc);
		if (d.ChangesLevel++ == 0)
		{
			d.ChangesStart = TakeState(d);
			d.ChangedObjects.Clear();
		}
	}

	/// <summary>Ends one level; the outermost end first ends the changes of each object changed in the block (those
	/// it changes in turn included), then keeps the start state for undo. Returns the new level.</summary>
	internal static int EndChanges(CTfw32Doc* doc)
	{
		HostDoc d = Doc(doc);
		for (int i = 0; d.ChangesLevel == 1 && i < d.ChangedObjects.Count; i++)
			if (IsLive((void*)d.ChangedObjects[i]))
				SelroLia.Container.Manager.GetObject((CTFObject*)d.ChangedObjects[i])?.OnEndChangesInternal();
		if (d.ChangesLevel > 0 && --d.ChangesLevel == 0)
		{
			d.UndoStack.Add(d.ChangesStart);
			d.RedoStack.Clear();
			d.ChangesStart = null;
			d.Changed = true;
			Raise(HostEvent.DocumentChanged, doc, null);
		}
		return d.ChangesLevel;
	}

	/// <summary>Drops the open change block, putting the document back as it was; returns the objects that left.</summary>
	internal static List<IntPtr> CancelChanges(CTfw32Doc* doc)
	{
		HostDoc d = Doc(doc);
		if (d.ChangesLevel == 0)
			return new List<IntPtr>();
		List<IntPtr> left = RestoreState(doc, d, d.ChangesStart);
		d.ChangesLevel = 0;
		d.ChangesStart = null;
		return left;
	}

	/// <summary>Steps back (undo) or forth (redo) up to count recorded changes; gives the objects that left.</summary>
	internal static List<IntPtr> Undo(CTfw32Doc* doc, uint count, bool redo)
	{
		HostDoc d = Doc(doc);
		List<List<HostObj.State>> from = redo ? d.RedoStack : d.UndoStack;
		List<List<HostObj.State>> to = redo ? d.UndoStack : d.RedoStack;
		var left = new List<IntPtr>();
		for (uint done = 0; done < count && from.Count > 0; done++)
		{
			to.Add(TakeState(d));
			left.AddRange(RestoreState(doc, d, from[from.Count - 1]));
			from.RemoveAt(from.Count - 1);
			d.Changed = true;
		}
		return left;
	}

	#endregion

	#region Files

	/// <summary>Writes the document as the stand-in's own plain file: one line per object, tab-separated.</summary>
	internal static bool SaveDocument(CTfw32Doc* doc, string fileName)
	{
		HostDoc d = Doc(doc);
		Raise(HostEvent.SavingDocument, doc, null);
		var text = new StringBuilder();
		text.Append("document\t").Append(d.Is3D ? "3d" : "2d").Append('\n');
		foreach (IntPtr block in d.Objects)
		{
			HostObj o = Obj((void*)block);
			text.Append((int)o.Type).Append('\t').Append(o.SubType).Append('\t').Append(o.Id).Append('\t').Append(Escape(o.Name));
			foreach (KeyValuePair<string, object> v in o.Values)
			{
				string value = Encode(v.Value);
				if (value != null)
					text.Append('\t').Append(Escape(v.Key)).Append('=').Append(value);
			}
			text.Append('\n');
		}
		try
		{
			File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
		}
		catch (IOException) { return false; }
		catch (UnauthorizedAccessException) { return false; }
		d.FileName = fileName;
		d.Changed = false;
		Raise(HostEvent.DocumentSaved, doc, null);
		return true;
	}

	/// <summary>Reads a file written by SaveDocument; null when it is missing or not such a file. A new document made
	/// from a prototype file is not opened (raises no DocumentOpened).</summary>
	internal static CTfw32Doc* OpenDocument(string fileName, bool readOnly, bool visible, bool opened = true)
	{
		if (!File.Exists(fileName))
			return null;
		string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
		if (lines.Length == 0 || !lines[0].StartsWith("document\t", StringComparison.Ordinal))
			return null;
		var data = new HostDoc { FileName = fileName, ReadOnly = readOnly, Visible = visible, Is3D = lines[0].EndsWith("3d", StringComparison.Ordinal) };
		var doc = (CTfw32Doc*)Alloc(64, data);
		for (int i = 1; i < lines.Length; i++)
		{
			string[] f = lines[i].Split('\t');
			if (f.Length < 4)
				continue;
			var o = new HostObj
			{
				Type = (ObjectType)int.Parse(f[0], CultureInfo.InvariantCulture),
				SubType = int.Parse(f[1], CultureInfo.InvariantCulture),
				Id = uint.Parse(f[2], CultureInfo.InvariantCulture),
				Name = Unescape(f[3]),
				Doc = (IntPtr)doc,
			};
			for (int j = 4; j < f.Length; j++)
			{
				int eq = f[j].IndexOf('=');
				o.Values[Unescape(f[j].Substring(0, eq))] = Decode(f[j].Substring(eq + 1));
			}
			IntPtr block = Alloc(64, o);
			data.Objects.Add(block);
			data.Blocks.Add(block);
			data.NextId = Math.Max(data.NextId, o.Id + 1);
		}
		s_documents.Add((IntPtr)doc);
		s_activeDocument = (IntPtr)doc;
		if (opened)
			Raise(HostEvent.DocumentOpened, doc, null);
		return doc;
	}

	static string Escape(string s)
	{
		return (s ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("=", "\\e");
	}

	static string Unescape(string s)
	{
		var sb = new StringBuilder();
		for (int i = 0; i < s.Length; i++)
		{
			if (s[i] == '\\' && i + 1 < s.Length)
			{
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'e' ? '=' : c);
			}
			else
				sb.Append(s[i]);
		}
		return sb.ToString();
	}

	/// <summary>Values of the plain kinds are written; pointers to other blocks are not kept in a file.</summary>
	static string Encode(object value)
	{
		if (value is string) return "s:" + Escape((string)value);
		if (value is double) return "d:" + ((double)value).ToString("R", CultureInfo.InvariantCulture);
		if (value is int) return "i:" + ((int)value).ToString(CultureInfo.InvariantCulture);
		if (value is uint) return "u:" + ((uint)value).ToString(CultureInfo.InvariantCulture);
		if (value is bool) return "b:" + ((bool)value ? "1" : "0");
		return null;
	}

	static object Decode(string text)
	{
		string v = text.Substring(2);
		switch (text[0])
		{
		case 's': return Unescape(v);
		case 'd': return double.Parse(v, CultureInfo.InvariantCulture);
		case 'i': return int.Parse(v, CultureInfo.InvariantCulture);
		case 'u': return uint.Parse(v, CultureInfo.InvariantCulture);
		default: return v == "1";
		}
	}

	#endregion
}
