// Stand-in for the host CAD program's native kernel: the helper window that carries assembly tree
// notifications. A window is a block; a notification is kept as the window's data and nothing more.
using System;

internal static unsafe class NativeHelpers
{
    internal static HWND__* CreateHelperWindow()
    {
        return (HWND__*)NativeBlocks.Allocate(sizeof(HWND__), null);
    }

    internal static void DestroyHelperWindow(HWND__* window)
    {
        NativeBlocks.Free((IntPtr)window);
    }

    internal static void NotifyAssemblyTreeChanged(HWND__* window, SelroLia.EventHandling.AssemblyTreeChangedArgs* args)
    {
        NativeBlocks.Set((IntPtr)window, (IntPtr)args);
    }
}
