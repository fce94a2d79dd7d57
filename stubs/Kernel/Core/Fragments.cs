// Stand-in for the host CAD program's native kernel: the fragment container. A loaded fragment is a FragmentData
// block whose data is the fragment's document, opened read-only and hidden from the file the link or path names.
using System;
using System.Collections.Generic;

internal struct TFragmentContainer { }

internal struct FragmentData { }

/// <summary>How a fragment is loaded (passed through).</summary>
internal enum FragmentDataType { }

/// <summary>A shared path name (data: the path string).</summary>
internal struct SharedPathName { }

internal static unsafe partial class NativeApi
{
	static TFragmentContainer* s_fragmentContainer;

	internal static FileLinkRef* CurrentFragmentFileLink { get; set; }

	internal static FRAGMENT* CurrentEditedFragment { get; set; }

	internal static bool CurrentMoveFragment { get; set; }

	internal static bool FragmentCommandRunning { get; set; }

	internal static TFragmentContainer* GetFragmentContainer()
	{
		if (s_fragmentContainer == null)
			s_fragmentContainer = (TFragmentContainer*)Host.Alloc(8, new List<IntPtr>());
		return s_fragmentContainer;
	}

	internal static FragmentData* LoadFragment(TFragmentContainer* container, FileLinkRef* link, int flags, FragmentDataType type, int options)
	{
		return LoadFragment(container, NativeMethods.OpenFileLinkDocument(link, true, false));
	}

	internal static FragmentData* LoadFragment(TFragmentContainer* container, SharedPathName* pathName, int flags, FragmentDataType type, int options)
	{
		string path = Host.Data<string>(pathName);
		return path != null ? LoadFragment(container, NativeMethods.OpenDocument(path, true, false)) : null;
	}

	static FragmentData* LoadFragment(TFragmentContainer* container, CTfw32Doc* doc)
	{
		if (doc == null)
			return null;
		IntPtr data = Host.Alloc(8, (IntPtr)doc);
		Host.Data<List<IntPtr>>(container).Add(data);
		return (FragmentData*)data;
	}

	/// <summary>Frees the fragments loaded from a closing document.</summary>
	internal static void FreeFragments(CTfw32Doc* doc)
	{
		List<IntPtr> loaded = s_fragmentContainer != null ? Host.Data<List<IntPtr>>(s_fragmentContainer) : new List<IntPtr>();
		foreach (IntPtr data in loaded.ToArray())
			if (GetFragmentDocument(s_fragmentContainer, (FragmentData*)data) == doc)
			{
				loaded.Remove(data);
				Host.Free((void*)data);
			}
	}

	internal static CTfw32Doc* GetFragmentDocument(TFragmentContainer* container, FragmentData* data)
	{
		object doc = Host.Data<object>(data);
		return doc != null ? (CTfw32Doc*)(IntPtr)doc : null;
	}
}
