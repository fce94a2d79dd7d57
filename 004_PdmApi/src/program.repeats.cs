/*
 * Holds native pointers for managed code. The nomenclature-selection handler keeps a native
 * handler and control, and both of its disposal paths end in ReleaseNativeHandler. The repository
 * stores an assembly node, its document and a recursion flag. The window wrapper passes a native
 * window pointer where WinForms expects an IWin32Window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelroLia.PdmFramework.Repository;

sealed partial class TFNomenclatureSelectionHandler : IDisposable
{
    internal unsafe NativeSelectionHandle* m_pHandler;
    internal unsafe LongBlock26* m_pControl;

    void DestroyHandler() { ReleaseNativeHandler(); }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandler();
        }
        else
        {
            ReleaseNativeHandler();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The handler is already released, so the runtime is told to skip finalizing this object.
        GC.SuppressFinalize(this);
    }
};

class AssemblyNodeNomenclatureRepository : INomenclatureDataRepository
{
    private unsafe AssemblyInfo.Node* _assemblyNode;
    private unsafe CTfw32Doc* _document;
    private bool _recursive;

    public unsafe AssemblyNodeNomenclatureRepository(AssemblyInfo.Node* assemblyNode, CTfw32Doc* pDocument,
        [MarshalAs(UnmanagedType.U1)] bool recursive)
    {
        _assemblyNode = assemblyNode;
        _recursive = recursive;
        _document = pDocument;
    }
}

internal class WindowWrapper : IWin32Window
{
    private IntPtr m_hWnd;

    public unsafe WindowWrapper(WindowHandle* handle)
    {
        // The pointer's value is used as the window handle itself and is never dereferenced.
        m_hWnd = (IntPtr)handle;
    }

    public virtual IntPtr Handle
    {
        get
        {
            return m_hWnd;
        }
    }
}
