// Stand-in for the host CAD program's native kernel (absent here): measuring computes no geometry (lengths, areas,
// distances are the kernel's own work); the stand-in keeps no measured values, so it reports none.
using System;
using System.Collections.Generic;

internal static unsafe partial class Module1
{
	/// <summary>The measured values as (name, description, text) triples: none kept here.</summary>
	internal static List<string[]> MeasureObjects(List<IntPtr> objects, CTFObject* lcs) { return new List<string[]>(); }

	internal static void CopyNativeBlock16(NativeCpp.NativeBlock16* destination, NativeCpp.NativeBlock16* source)
	{
		*destination = *source;
	}

	internal static void DestroyNativeBlock16(NativeCpp.NativeBlock16* block) { }
}
