// Stand-in for the host CAD program's native kernel (absent here): measuring reports what the stand-in keeps, a 2D
// node's coordinates and the distance between two nodes; it computes no other geometry (lengths, areas, ... are the
// kernel's own work).
using System;
using System.Collections.Generic;
using System.Globalization;

internal static unsafe partial class Module1
{
	/// <summary>The measured values as (name, description, text) triples: one node's coordinates, or the distance
	/// between two nodes; nothing for other objects.</summary>
	internal static List<string[]> MeasureObjects(List<IntPtr> objects, CTFObject* lcs)
	{
		var values = new List<string[]>();
		double[] a = objects.Count > 0 ? Host.NodePoint((void*)objects[0]) : null;
		double[] b = objects.Count > 1 ? Host.NodePoint((void*)objects[1]) : null;
		if (objects.Count == 1 && a != null)
		{
			values.Add(new[] { "X", "X coordinate of the node", a[0].ToString(CultureInfo.InvariantCulture) });
			values.Add(new[] { "Y", "Y coordinate of the node", a[1].ToString(CultureInfo.InvariantCulture) });
		}
		else if (objects.Count == 2 && a != null && b != null)
		{
			double distance = hypot(b[0] - a[0], b[1] - a[1]);
			values.Add(new[] { "Distance", "Distance between the nodes", distance.ToString(CultureInfo.InvariantCulture) });
		}
		return values;
	}

	internal static void CopyNativeBlock16(NativeCpp.NativeBlock16* destination, NativeCpp.NativeBlock16* source)
	{
		*destination = *source;
	}

	internal static void DestroyNativeBlock16(NativeCpp.NativeBlock16* block) { }
}
