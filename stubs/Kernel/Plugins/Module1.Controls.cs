// Stand-in for the host CAD program's native kernel: the native views behind the WinForms controls (the
// file preview and the variables window). A view is a block kept beside the control's window handle;
// what it draws is not rebuilt: zooming keeps the view as it is.
using System;

/// <summary>The host's file preview view.</summary>
internal struct CFilePreview { }

/// <summary>The file preview view the control owns (a CFilePreview).</summary>
internal struct CFilePreviewEx { }

/// <summary>The host's variables window of a fragment.</summary>
internal struct VariablesWndProxy { }

/// <summary>What the stand-in keeps for a file preview.</summary>
internal sealed class HostFilePreview
{
	public IntPtr Parent;
	public int AutoPreview = 1;
}

/// <summary>What the stand-in keeps for a variables window.</summary>
internal sealed class HostVariablesWindow
{
	public IntPtr Parent;
	public IntPtr Fragment;
}

internal static unsafe partial class Module1
{
	internal static CFilePreviewEx* CreateFilePreview(HWND__* parent)
	{
		return (CFilePreviewEx*)Host.Alloc(8, new HostFilePreview { Parent = (IntPtr)parent });
	}

	internal static void DeleteFilePreview(CFilePreviewEx* preview) { Host.Free(preview); }

	internal static int GetAutoPreview(CFilePreview* preview) { return Host.Data<HostFilePreview>(preview).AutoPreview; }

	internal static void SetAutoPreview(CFilePreview* preview, int autoPreview) { Host.Data<HostFilePreview>(preview).AutoPreview = autoPreview; }

	internal static void ZoomAll(CFilePreview* preview) { }

	/// <summary>A variables window of the fragment as a child of the parent window.</summary>
	internal static VariablesWndProxy* CreateVariablesWindow(HWND__* parent, CTFObject* fragment)
	{
		return (VariablesWndProxy*)Host.Alloc(8, new HostVariablesWindow { Parent = (IntPtr)parent, Fragment = (IntPtr)fragment });
	}

	internal static void DeleteVariablesWindow(VariablesWndProxy* window)
	{
		Host.Windows.Remove((IntPtr)window);
		Host.Free(window);
	}

	internal static int MoveWindow(NativeWindow* window, int x, int y, int width, int height, int repaint)
	{
		return NativeMethods.MoveWindow(NativeMethods.GetWindowHandle(window), x, y, width, height, repaint);
	}
}
