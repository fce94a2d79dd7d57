// Stand-in for the host CAD program's native kernel: walking a document's views. A position is opaque: the
// stand-in keeps in it the place (from 1) of the next view among the document's views.
using System;
using System.Collections.Generic;

internal struct __POSITION { }

internal static unsafe partial class Host
{
	/// <summary>The views of a document.</summary>
	internal static List<IntPtr> Views(CTfw32Doc* doc)
	{
		var views = new List<IntPtr>();
		lock (s_blocks)
			foreach (KeyValuePair<IntPtr, object> block in s_blocks)
			{
				HostView view = block.Value as HostView;
				if (view != null && view.Doc == (IntPtr)doc)
					views.Add(block.Key);
			}
		return views;
	}
}

internal static unsafe partial class NativeMethods
{
	internal static __POSITION* GetFirstViewPosition(CTfw32Doc* doc)
	{
		return Host.Views(doc).Count > 0 ? (__POSITION*)1 : null;
	}

	/// <summary>The view at the position; moves the position on, to null after the last view.</summary>
	internal static CTFView* GetNextView(CTfw32Doc* doc, ref __POSITION* position)
	{
		List<IntPtr> views = Host.Views(doc);
		int index = (int)(long)position - 1;
		position = index + 1 < views.Count ? (__POSITION*)(index + 2) : null;
		return index < views.Count ? (CTFView*)views[index] : null;
	}

	/// <summary>A view shows the 3D model when its document is a 3D document.</summary>
	internal static bool IsView3D(CTFView* view)
	{
		HostDoc doc = Host.Doc((CTfw32Doc*)Host.View(view).Doc);
		return doc != null && doc.Is3D;
	}
}
