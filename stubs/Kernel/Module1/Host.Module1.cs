// Stand-in for the host CAD program's native kernel (absent here): the natives of Module1's helpers that a job reaches
// (the command procedure's macro lock, the log, the document's page kinds, plugin objects, native strings).
using System;
using System.Globalization;
using SelroLia;
using SelroLia.Model;

internal static unsafe partial class Host
{
	/// <summary>How many command procedures hold the running-macro lock.</summary>
	internal static int RunningMacroLocks;
}

internal static unsafe partial class Module1
{
	/// <summary>Takes (true) or gives back (false) the host's running-macro lock around a command message.</summary>
	internal static void LockRunningMacro(bool lockMacro)
	{
		if (lockMacro)
			Host.RunningMacroLocks++;
		else if (Host.RunningMacroLocks > 0)
			Host.RunningMacroLocks--;
	}

	/// <summary>The stand-in's log writes every severity.</summary>
	internal static bool TFLog_IsSeverityEnabled(TFLogSeverity severity) { return true; }

	internal static void TFLog_ForceWrite(TFLogSeverity severity, string message) { __Interop.Global.TFLog(severity, message); }

	/// <summary>The kinds of the document's pages as a mask: bit (kind - 1) for Workplane through Circuit.</summary>
	internal static uint ncx(CTfw32Doc* doc)
	{
		uint mask = 0;
		foreach (IntPtr page in Host.Objects(doc, ObjectType.Page))
		{
			int kind = Host.Obj((void*)page).SubType;
			if (kind >= (int)PageType.Workplane && kind <= (int)PageType.Circuit)
				mask |= 1u << (kind - 1);
		}
		return mask;
	}

	/// <summary>The plugin object a holder of the host keeps, or null for an object that is none.</summary>
	internal static ProxyObject jmo(CTFObject* obj)
	{
		return obj != null && Host.IsBlock(obj) && Host.Obj(obj) == null
			? ProxyObjectContainer.Instance.GetProxyObject(((CTFProxyHolder*)obj)->TypeID)
			: null;
	}

	/// <summary>The interface language the host's settings name.</summary>
	internal static char* oam() { return (char*)Host.AtlString(CultureInfo.CurrentUICulture.Name); }

	/// <summary>A native string is empty.</summary>
	internal static bool mmf(NativeCharBuffer* str) { return mmn(str) == 0; }

	/// <summary>The character of a native string at an index.</summary>
	internal static char nmt(NativeCharBuffer* str, int index) { return mmo(str)[index]; }

	internal static Guid iij(_GUID* id) { return id != null ? id->Value : Guid.Empty; }

	internal static _GUID* ojv(UniqueIdentifier* id) { return null; }

	internal static UniqueIdentifier* oqz(int index) { return null; }

	internal static ulong iiv(WeakTFObjectReference** key) { return (ulong)(IntPtr)(*key); }

	internal static void jmu(u.ProxyDescriptorDocumentIntGetter* getter, NativeCpp.NativeBlob24Slot038* result, TFDocument* doc, GRTypes kind, int value) { }

	internal static object kvo(DocumentsMenu.IApiWrappable* wrappable, bool release) { return null; }

	internal static void* nht(TFDocument* doc, GRTypes type) { return null; }

	internal static CTFObject* nhu(void* objects, int index) { return null; }

	/// <summary>The application's string list: the stand-in keeps none for an application.</summary>
	internal static NativeCpp.NativeValueBlock* obo(CTFBaseApplication* app) { return null; }

	internal static bool ohn(NativeCpp.NativeValueBlock* list) { return list == null; }

	internal static ulong nzc(NativeCpp.NativeValueBlock* list) { return 0; }

	internal static NativeHandleBox8* ohm(NativeCpp.NativeValueBlock* list, ulong index) { return null; }
}

internal static unsafe partial class NativeApi
{
	/// <summary>The marker geometry of a view: the stand-in draws no markers.</summary>
	internal static bool GetMarkGeom(CTFView* view, MarkGeomDataHolder* geom) { return false; }

	/// <summary>The kind of a view's selection filter: a view of the stand-in filters the plain way.</summary>
	internal static CTFFilterType GetFilterType(CTFView* view) { return CTFFilterType.CTF_FILTERTYPE_DEFAULT; }
}
