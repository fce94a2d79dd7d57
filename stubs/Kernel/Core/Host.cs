// Stand-in for the host CAD program's native kernel (absent here): it keeps what the API hands it and gives it back.
// A native document, object, page, variable or settings group is a block allocated with Marshal.AllocHGlobal and freed
// on release; the managed data of a block sits in one side table keyed by the block's address. The API's finalizers
// release blocks on the finalizer thread, so the side tables are used under one lock, as a native heap is thread-safe.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe partial class Host
{
	static readonly Dictionary<IntPtr, object> s_blocks = new Dictionary<IntPtr, object>();

	/// <summary>Allocates a zeroed block of the given size and keeps data beside it.</summary>
	internal static IntPtr Alloc(int size, object data)
	{
		size = Math.Max(size, 8);
		IntPtr block = Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) ((byte*)block)[i] = 0;
		lock (s_blocks)
			s_blocks[block] = data;
		return block;
	}

	internal static void Free(void* block)
	{
		lock (s_blocks)
		{
			s_fields.Remove((IntPtr)block);
			if (block == null || !s_blocks.Remove((IntPtr)block))
				return;
		}
		Marshal.FreeHGlobal((IntPtr)block);
	}

	internal static bool IsBlock(void* block) { lock (s_blocks) return block != null && s_blocks.ContainsKey((IntPtr)block); }

	/// <summary>The data kept beside a block, or null for a null or released block.</summary>
	internal static T Data<T>(void* block) where T : class
	{
		object data;
		lock (s_blocks)
			return block != null && s_blocks.TryGetValue((IntPtr)block, out data) ? data as T : null;
	}
}
