// Stand-in for the host CAD program's native kernel: its native objects are blocks allocated here; the
// managed data of a block sits in one side table keyed by the block's address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static class NativeBlocks
{
    private static readonly Dictionary<IntPtr, object> s_data = new Dictionary<IntPtr, object>();

    internal static IntPtr Allocate(int size, object data)
    {
        IntPtr block = Marshal.AllocHGlobal(size);
        s_data[block] = data;
        return block;
    }

    internal static object Get(IntPtr block)
    {
        return s_data[block];
    }

    internal static void Set(IntPtr block, object data)
    {
        s_data[block] = data;
    }

    internal static void Free(IntPtr block)
    {
        s_data.Remove(block);
        Marshal.FreeHGlobal(block);
    }
}
