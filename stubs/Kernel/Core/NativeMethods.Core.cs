// Stand-in for the host CAD program's native kernel: the session, documents and objects as NativeMethods offers them.
// The main application, its frame and its documents are blocks made by Host.Alloc; licence answers always refuse.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia;

/// <summary>What the stand-in keeps for the main application.</summary>
internal sealed unsafe class HostApplication
{
	public string SystemPath;
	public bool ReadOnly;
	public bool Enable3D;
	public bool EnableMacros;
	public bool PromptToSave;
	public CFrameWnd* Frame;
	public int IdleCount;
}

internal static unsafe partial class NativeMethods
{
	static string s_systemPath;
	static int* s_country;
	static byte* s_metricSystem;
	static bool s_criticalErrorSilent;
	static bool s_blockReportSaveLoadException;
	static bool s_disableSubstituteFont;

	/// <summary>The host's main application; null outside a session.</summary>
	internal static void* MainApplication { get; private set; }

	internal static HostApplication App { get { return Host.Data<HostApplication>(MainApplication); } }

	internal static void SetSystemPath(string path) { s_systemPath = path; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CreateMainApplication(bool readOnly, bool enable3D, bool enableMacros, bool promptToSave)
	{
		var app = new HostApplication { SystemPath = s_systemPath, ReadOnly = readOnly, Enable3D = enable3D, EnableMacros = enableMacros, PromptToSave = promptToSave };
		MainApplication = (void*)Host.Alloc(64, app);
		app.Frame = (CFrameWnd*)Host.Alloc(64, app);
		Host.LoadPlugins();
		return true;
	}

	/// <summary>Closes every document and releases the main application.</summary>
	internal static void DestroyMainApplication()
	{
		foreach (IntPtr doc in Host.Documents)
			Host.CloseDocument((CTfw32Doc*)doc);
		HostApplication app = App;
		if (app != null)
			Host.Free(app.Frame);
		Host.Free(MainApplication);
		MainApplication = null;
	}

	internal static void SessionInitialized() { Host.Raise(HostEvent.SessionInitialized, null, null); }

	internal static void IdleSession()
	{
		App.IdleCount++;
		Host.Raise(HostEvent.Idle, null, null);
	}

	internal static CFrameWnd* GetActiveFrame()
	{
		HostApplication app = App;
		return app != null ? app.Frame : null;
	}

	/// <summary>The document shown in the frame: the active document when it was opened visible.</summary>
	internal static CTfw32Doc* GetFrameDocument(CFrameWnd* frame)
	{
		CTfw32Doc* doc = Host.ActiveDocument;
		return frame != null && doc != null && Host.Doc(doc).Visible ? doc : null;
	}

	internal static CTfw32Doc* TFGetActiveDoc(void* view) { return Host.ActiveDocument; }

	/// <summary>
	/// The edition is the licence server's answer, and the stand-in licences nothing: it reports the viewer
	/// (Application.ProductType.Viewer).
	/// </summary>
	internal static int GetProductType() { return 6; }

	internal static void* Country
	{
		get
		{
			if (s_country == null) s_country = (int*)Host.Alloc(sizeof(int), null);
			return s_country;
		}
	}

	/// <summary>A non-zero byte: metric.</summary>
	internal static void* MetricSystem
	{
		get
		{
			if (s_metricSystem == null) { s_metricSystem = (byte*)Host.Alloc(1, null); *s_metricSystem = 1; }
			return s_metricSystem;
		}
	}

	#region Licence (the licence server's answers: no licence, nothing allowed)

	internal static void* GetProtection() { return null; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsMacrosAllowed(void* protection) { return false; }

	internal static void* GetDOCsLicense() { return null; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDOCsAllowed(void* license) { return false; }

	#endregion

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCriticalErrorSilent() { return s_criticalErrorSilent; }

	internal static void SetCriticalErrorSilent(bool value) { s_criticalErrorSilent = value; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isBlockReportSaveLoadException() { return s_blockReportSaveLoadException; }

	internal static void setBlockReportSaveLoadException(bool value) { s_blockReportSaveLoadException = value; }

	/// <summary>Sets the flag and gives back the one it replaces.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DisableSubstituteFont(bool value)
	{
		bool old = s_disableSubstituteFont;
		s_disableSubstituteFont = value;
		return old;
	}

	#region Documents

	/// <summary>A new document, or a copy of the prototype file's content when one is given.</summary>
	internal static CTfw32Doc* NewDocument(string prototype, bool is3D, bool visible)
	{
		if (!string.IsNullOrEmpty(prototype))
		{
			CTfw32Doc* doc = Host.OpenDocument(prototype, false, visible, false);
			if (doc != null)
			{
				HostDoc d = Host.Doc(doc);
				d.FileName = string.Empty;
				d.Changed = false;
				Host.Raise(HostEvent.NewDocumentCreated, doc, null);
			}
			return doc;
		}
		CTfw32Doc* created = Host.NewDocument(is3D, visible);
		Host.Raise(HostEvent.NewDocumentCreated, created, null);
		return created;
	}

	internal static CTfw32Doc* OpenDocument(string fileName, bool readOnly, bool visible)
	{
		return Host.OpenDocument(System.IO.Path.GetFullPath(fileName), readOnly, visible);
	}

	internal static CTfw32Doc* FindDocument(string fileName)
	{
		string full = System.IO.Path.GetFullPath(fileName);
		foreach (IntPtr doc in Host.Documents)
			if (string.Equals(Host.Doc((CTfw32Doc*)doc).FileName, full, StringComparison.OrdinalIgnoreCase))
				return (CTfw32Doc*)doc;
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SaveDocument(CTfw32Doc* doc, string fileName)
	{
		return Host.SaveDocument(doc, System.IO.Path.GetFullPath(fileName));
	}

	/// <summary>Closes the document; the manager forgets its wrappers first.</summary>
	internal static void CloseDocument(CTfw32Doc* doc)
	{
		SelroLia.Container.Manager.DestroyDocument(doc);
		Host.CloseDocument(doc);
	}

	internal static int GetDocumentCount() { return new List<IntPtr>(Host.Documents).Count; }

	internal static CTfw32Doc* GetDocumentAt(int index) { return (CTfw32Doc*)new List<IntPtr>(Host.Documents)[index]; }

	internal static string GetDocumentFileName(CTfw32Doc* doc) { return Host.Doc(doc).FileName; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDocumentChanged(CTfw32Doc* doc) { return Host.Doc(doc).Changed; }

	internal static void SetDocumentChanged(CTfw32Doc* doc, bool changed) { Host.Doc(doc).Changed = changed; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Is3DDocument(CTfw32Doc* doc) { return Host.Doc(doc).Is3D; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsReadOnlyDocument(CTfw32Doc* doc) { return Host.Doc(doc).ReadOnly; }

	#endregion

	#region Objects

	internal static CTFObject* NewObject(CTfw32Doc* doc, ObjectType type) { return Host.NewObject(doc, type, 0); }

	internal static ObjectType GetObjectType(CTFObject* obj) { return Host.Obj(obj).Type; }

	internal static int GetObjectSubType(CTFObject* obj) { return Host.Obj(obj).SubType; }

	internal static void SetObjectSubType(CTFObject* obj, int subType) { Host.Obj(obj).SubType = subType; }

	internal static TFObjectID GetObjectId(CTFObject* obj) { return new TFObjectID { Value = Host.Obj(obj).Id }; }

	internal static CTFObject* FindObjectById(CTfw32Doc* doc, TFObjectID id) { return Host.FindObject(doc, (uint)id.Value); }

	internal static string GetObjectName(CTFObject* obj) { return Host.Obj(obj).Name; }

	internal static void SetObjectName(CTFObject* obj, string name) { Host.Obj(obj).Name = name ?? string.Empty; }

	/// <summary>The document learns that the object is about to change.</summary>
	internal static void ObjectChanging(CTFObject* obj)
	{
		HostObj o = Host.Obj(obj);
		if (o == null)
			return;
		HostDoc d = Host.Doc((CTfw32Doc*)o.Doc);
		if (d != null)
			d.Changed = true;
		if (d != null && d.ChangesLevel > 0 && !d.ChangedObjects.Contains((IntPtr)obj))
			d.ChangedObjects.Add((IntPtr)obj);
		Host.Raise(HostEvent.ObjectChanged, (void*)o.Doc, obj);
	}

	internal static CTFObject* GetObjectPage(CTFObject* obj)
	{
		HostObj o = Host.Obj(obj);
		if (o.Type == ObjectType.Page)
			return null;
		object page;
		if (o.Values.TryGetValue("Page", out page) && Host.IsBlock((void*)(IntPtr)page))
			return (CTFObject*)(IntPtr)page;
		List<IntPtr> pages = Host.Objects((CTfw32Doc*)o.Doc, ObjectType.Page);
		return pages.Count > 0 ? (CTFObject*)pages[0] : null;
	}

	internal static void SetObjectPage(CTFObject* obj, CTFObject* page) { Host.Obj(obj).Values["Page"] = (IntPtr)page; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetObjectFlag(CTFObject* obj, string flag) { return Host.Obj(obj).Get(flag, false); }

	internal static void SetObjectFlag(CTFObject* obj, string flag, bool value) { Host.Obj(obj).Values[flag] = value; }

	/// <summary>The place of the object among its document's objects of its type.</summary>
	internal static int GetObjectIndex(CTFObject* obj) { return Host.IndexOf2D(obj); }

	internal static int GetObjectColor(CTFObject* obj) { return Host.Obj(obj).Get("Color", 0); }

	internal static void SetObjectColor(CTFObject* obj, int color) { Host.Obj(obj).Values["Color"] = color; }

	/// <summary>A new object of the same type, name and values in the same document.</summary>
	internal static CTFObject* CloneObject(CTFObject* obj)
	{
		HostObj o = Host.Obj(obj);
		CTFObject* copy = Host.NewObject((CTfw32Doc*)o.Doc, o.Type, o.SubType);
		HostObj c = Host.Obj(copy);
		c.Name = o.Name;
		c.Values = new Dictionary<string, object>(o.Values);
		return copy;
	}

	internal static void DeleteObject(CTFObject* obj)
	{
		SelroLia.Container.Manager.DestroyObject(obj);
		Host.DeleteObject(obj);
	}

	#endregion

	#region Annotations

	internal static AnnotationItem* NewAnnotationItem() { return (AnnotationItem*)Host.Alloc(AnnotationItem.Size, new Dictionary<string, object>()); }

	internal static void DeleteAnnotationItem(AnnotationItem* item, int flags) { Host.Free(item); }

	internal static void AddAnnotation(CTfw32Doc* doc, AnnotationItem* item)
	{
		CTFObject* obj = Host.NewObject(doc, ObjectType.Undefined, 0);
		HostObj o = Host.Obj(obj);
		foreach (KeyValuePair<string, object> v in Host.Data<Dictionary<string, object>>(item))
			o.Values["Annotation." + v.Key] = v.Value;
	}

	static Dictionary<string, object> Item(AnnotationItem* item) { return Host.Data<Dictionary<string, object>>(item); }

	internal static NativeHandleBox8* GetAnnotationComment(AnnotationItem* item)
	{
		object comment;
		Item(item).TryGetValue("Comment", out comment);
		return Host.AtlString((string)comment);
	}

	internal static NativeHandleBox8* GetAnnotationUserName(AnnotationItem* item)
	{
		object name;
		return Host.AtlString(Item(item).TryGetValue("UserName", out name) ? (string)name : Environment.UserName);
	}

	internal static uint GetAnnotationVersion(AnnotationItem* item)
	{
		object version;
		return Item(item).TryGetValue("Version", out version) ? (uint)version : 0u;
	}

	internal static void SetAnnotationVersion(AnnotationItem* item, uint version) { Item(item)["Version"] = version; }

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAnnotationVisible(AnnotationItem* item)
	{
		object visible;
		return Item(item).TryGetValue("Visible", out visible) && (bool)visible;
	}

	internal static void SetAnnotationVisible(AnnotationItem* item, bool visible) { Item(item)["Visible"] = visible; }

	#endregion
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The number of the document's objects of the type (Undefined: all). The 2D/3D flag names the part of
	/// the document asked about; the stand-in keeps one list, and the type already tells them apart.</summary>
	internal static int GetObjectCount(CTfw32Doc* doc, ObjectType type, bool from2d) { return Host.Objects(doc, type).Count; }

	internal static CTFObject* GetObjectAt(CTfw32Doc* doc, ObjectType type, bool from2d, int index)
	{
		List<IntPtr> objects = Host.Objects(doc, type);
		return index >= 0 && index < objects.Count ? (CTFObject*)objects[index] : null;
	}

	/// <summary>Asks the user for a point; the stand-in has no user, so the pick is always cancelled.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool PickPoint(CTfw32Doc* doc, SelroLia.PickPointResult result) { return false; }
}
