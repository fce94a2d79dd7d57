// Stand-in for the host CAD program's native kernel: the native types that every part of the API passes around.
// They are opaque blocks made by Host.Alloc; what the kernel keeps for them sits in Host's side table.

internal partial struct CTFObject { }

internal struct CTfw32Doc { }

/// <summary>The main frame window of the host.</summary>
internal struct CFrameWnd { }

/// <summary>A native object identifier.</summary>
internal struct TFObjectID { internal ulong Value; }

internal struct AnnotationItem { internal const int Size = 16; }

internal partial struct TFDocument
{
	/// <summary>A position while walking a document's objects.</summary>
	internal struct GetNextObjectRef { }
}

internal struct HINSTANCE__ { }

/// <summary>A link to a file (data: HostFileLink).</summary>
internal struct FileLinkRef { }
