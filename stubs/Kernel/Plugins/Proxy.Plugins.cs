// Stand-in for the host CAD program's native kernel: the holders of plugin (proxy) objects and the contexts
// the host hands their callbacks. A holder is a block whose slot in the managed proxy object registry is
// kept in its TypeID field.
using System;
using System.Collections.Generic;

/// <summary>The host's object that holds a plugin object.</summary>
internal struct CTFProxyHolder
{
	internal int TypeID;

	internal int GetTypeID() { return TypeID; }
}

/// <summary>
/// The native side of a plugin object's draw: the document's regeneration context, the drawing context, the
/// fragment and drawing view the object is drawn in with the fragment mode, and the assembly context (documents
/// from the highest to the nested one).
/// </summary>
internal unsafe struct DrawProxyObjectContext
{
	internal TFDocRegenContext* context;
	internal NativeGraphicsContext* graphics;
	internal CTFObject* fragment;
	internal int fragmentMode;
	internal CTFObject* drawingView;
	internal CTfw32Doc** documents;
	internal int documentCount;
}

internal struct CParentsArray { }

internal struct ReplaceParentStruct { }

internal struct MapPtr2Ptr { }

internal partial struct PropertyList { }

internal static unsafe partial class Host
{
	/// <summary>
	/// A plugin object of the given type in a document, made by its plugin through the proxy object
	/// registry; null when the plugin makes none.
	/// </summary>
	internal static CTFProxyHolder* NewProxyObject(Guid plugin, CTfw32Doc* doc, int type)
	{
		var holder = (CTFProxyHolder*)Alloc(sizeof(CTFProxyHolder), null);
		var key = new _GUID { Value = plugin };
		int slot = SelroLia.ProxyObjectContainer.Instance.CreateProxyObject(&key, doc, holder, type);
		if (slot < 0)
		{
			Free(holder);
			return null;
		}
		holder->TypeID = slot;
		Doc(doc).ProxyObjects.Add((IntPtr)holder);
		return holder;
	}
}


internal static unsafe partial class NativeApi
{
	internal static void AddRegenDiagnosticsMessage(TFDocRegenContext* context, object message)
	{
		List<object> messages = Host.Data<List<object>>(context);
		if (messages != null)
			messages.Add(message);
	}

	/// <summary>The document's regeneration context (it keeps the regeneration's messages), made on first request and
	/// kept with the document.</summary>
	internal static TFDocRegenContext* GetDocRegenContext(CTfw32Doc* doc)
	{
		Dictionary<string, object> values = Host.Doc(doc).Values;
		if (!values.ContainsKey("RegenContext"))
			values["RegenContext"] = Host.Alloc(64, new List<object>());
		return (TFDocRegenContext*)(IntPtr)values["RegenContext"];
	}

	/// <summary>The view the user works in: the one made last.</summary>
	internal static CTFView* GetActiveView() { return (CTFView*)Host.ActiveView; }

}

/// <summary>The host's manager of constructions being built by a command.</summary>
internal struct BaseConstructManager { }

internal static unsafe partial class NativeApi
{
	/// <summary>Whether a drawing context lives only for one draw; the stand-in makes none that last.</summary>
	internal static bool IsTemporaryGraphics(NativeGraphicsContext* context) { return true; }

	/// <summary>The host keeps no macros application domain: no handle.</summary>
	internal static void* GetMacrosAppDomainHandle() { return null; }
}
