// Stand-in for the host CAD program's native kernel: Module1's natives for documents, their undo manager, object
// walks and the host's message table. The undo manager of a document is the document's own block.
using System;
using System.Collections.Generic;
using SelroLia;

/// <summary>The document's undo manager (the document block seen as such).</summary>
internal struct UndoManager { }

/// <summary>The document seen as the framework's document.</summary>
internal struct CDocument { }

/// <summary>A walk over a document's objects.</summary>
internal sealed class HostObjectWalk
{
	public IntPtr Doc;
	public ObjectType Type;
	public int Position;
}

internal static unsafe partial class Module1
{
	/// <summary>The document of an object.</summary>
	internal static CTfw32Doc* lip(CTFObject* obj) { return (CTfw32Doc*)Host.DocOf(obj); }

	/// <summary>The host's message table: the text of message number id.</summary>
	internal static string gcTFGetMessage(int id) { return "Message " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

	/// <summary>The document's undo manager.</summary>
	internal static UndoManager* lqt(CTfw32Doc* doc, bool create) { return (UndoManager*)doc; }

	/// <summary>A change block is open.</summary>
	internal static bool loh(UndoManager* undoManager) { return Host.Data<HostDoc>(undoManager).ChangesLevel > 0; }

	/// <summary>The open change block touches 2D objects only (then no 3D regeneration is wanted).</summary>
	internal static bool oue(UndoManager* undoManager) { return !Host.Data<HostDoc>(undoManager).Is3D; }

	/// <summary>A command runs in the document.</summary>
	internal static bool pat(CTfw32Doc* doc) { return Host.Doc(doc).Values.ContainsKey("Command"); }

	internal static int ozv(CTfw32Doc* doc) { return Host.Doc(doc).Changed ? 1 : 0; }

	internal static void nqe(CTfw32Doc* doc, int changed) { Host.Doc(doc).Changed = changed != 0; }

	/// <summary>Regenerates the 3D model: the stand-in keeps the model as it is and reports success.</summary>
	internal static int oyq(CTfw32Doc* doc) { return Host.Doc(doc) != null ? 1 : 0; }

	internal static NativeHandleBox8* pbf(CDocument* doc) { return Host.AtlString(Host.Doc((CTfw32Doc*)doc).FileName); }

	/// <summary>The title: the file's name, or a name of its own for a document never saved.</summary>
	internal static NativeHandleBox8* oze(CDocument* doc)
	{
		string fileName = Host.Doc((CTfw32Doc*)doc).FileName;
		return Host.AtlString(string.IsNullOrEmpty(fileName) ? "Document" : System.IO.Path.GetFileName(fileName));
	}

	internal static void delete(void* block, ulong size) { Host.Free(block); }

	internal static TFDocument.GetNextObjectRef* NewNextObjectRef(CTfw32Doc* doc, ObjectType type)
	{
		return (TFDocument.GetNextObjectRef*)Host.Alloc(72, new HostObjectWalk { Doc = (IntPtr)doc, Type = type });
	}

	/// <summary>The next object of the walk, or null at its end.</summary>
	internal static CTFObject* NextObjectRef(TFDocument.GetNextObjectRef* walk)
	{
		HostObjectWalk w = Host.Data<HostObjectWalk>(walk);
		List<IntPtr> objects = Host.Objects((CTfw32Doc*)w.Doc, w.Type);
		return w.Position < objects.Count ? (CTFObject*)objects[w.Position++] : null;
	}

	internal static void ResetNextObjectRef(TFDocument.GetNextObjectRef* walk)
	{
		HostObjectWalk w = Host.Data<HostObjectWalk>(walk);
		if (w != null)
			w.Position = 0;
	}

	internal static void DisposeNextObjectRef(TFDocument.GetNextObjectRef* walk) { }
}

internal static unsafe partial class NativeMethods
{
	/// <summary>After a cancel or undo, the wrappers of objects that left the document are detached.</summary>
	static void Forget(List<IntPtr> left)
	{
		foreach (IntPtr o in left)
			SelroLia.Container.Manager.DestroyObject((CTFObject*)o);
	}

	internal static void BeginUndoBlock(UndoManager* undoManager, string name)
	{
		Host.BeginChanges((CTfw32Doc*)undoManager);
		Host.Data<HostDoc>(undoManager).Values["UndoName"] = name;
	}

	internal static void EndUndoBlock(UndoManager* undoManager, bool unconditionally, bool regenerate, bool merge)
	{
		Host.EndChanges((CTfw32Doc*)undoManager);
	}

	internal static void CancelUndoBlock(UndoManager* undoManager, bool regenerate) { Forget(Host.CancelChanges((CTfw32Doc*)undoManager)); }

	internal static void Undo(UndoManager* undoManager, uint count) { Forget(Host.Undo((CTfw32Doc*)undoManager, count, false)); }

	internal static void Redo(UndoManager* undoManager, uint count) { Forget(Host.Undo((CTfw32Doc*)undoManager, count, true)); }

	/// <summary>Redraws the document's windows: draws each of its views.</summary>
	internal static void UpdateDocument(CTfw32Doc* doc)
	{
		foreach (IntPtr view in Host.Views(doc))
			Host.DrawView(doc, (CTFView*)view);
	}

	/// <summary>The 3D page: the document's page of the 3D kind, made on first request.</summary>
	internal static CTFObject* GetPage3D(CTfw32Doc* doc)
	{
		foreach (IntPtr page in Host.Objects(doc, ObjectType.Page))
			if (Host.Obj((void*)page).Get("Is3D", false))
				return (CTFObject*)page;
		CTFObject* page3D = Host.NewObject(doc, ObjectType.Page, 0);
		Host.Obj(page3D).Name = "3D";
		Host.Obj(page3D).Values["Is3D"] = true;
		return page3D;
	}

	internal static bool GetDocumentFlag(CTfw32Doc* doc, string flag)
	{
		object value;
		return Host.Doc(doc).Values.TryGetValue(flag, out value) && (bool)value;
	}

	internal static void SetDocumentFlag(CTfw32Doc* doc, string flag, bool value) { Host.Doc(doc).Values[flag] = value; }
}

internal static unsafe partial class NativeApi
{
	internal static bool IsObjectValid(CTFObject* obj) { return Host.IsLive(obj); }
}
