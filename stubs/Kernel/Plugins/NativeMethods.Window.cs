// Stand-in for the host CAD program's native kernel: its main window, the wait cursor, selection filter
// buttons and the views' drawing and picking. The main window is the frame block of the main application;
// its window state is kept beside it. Picking computes no geometry: it gives the object the host has
// under the cursor (HostView.SelectedObject). Drawing renders nothing: a view drawn gets a drawing context
// that keeps the calls it is given.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia;
using SelroLia.Command;

internal struct NativeWindow { }

internal struct CWaitCursor { }

/// <summary>What the stand-in keeps for a window.</summary>
internal sealed class HostWindow
{
	public int Left, Top, Width, Height;
	public int Show;
	public bool Closed;
	public List<uint> Commands = new List<uint>();
}

/// <summary>A selection filter button a plugin or command added.</summary>
internal sealed class HostFilterButton
{
	public IFilterOwner Owner;
	public Guid Icon;
	public string ToolTip;
	public int Neighbor;
	public bool Disabled;
}

internal static unsafe partial class Host
{
	internal static readonly Dictionary<IntPtr, HostWindow> Windows = new Dictionary<IntPtr, HostWindow>();
	internal static readonly Dictionary<int, HostFilterButton> FilterButtons = new Dictionary<int, HostFilterButton>();
	internal static int s_nextFilterButton = 3000;

	/// <summary>
	/// Draws a view: for the time it is drawn the view has a drawing context of its own, which the drawing events
	/// carry to the plugins and into which each plugin object of the document draws. The view keeps what was drawn.
	/// </summary>
	internal static void DrawView(CTfw32Doc* doc, CTFView* view)
	{
		HostView v = View(view);
		NativeGraphicsContext* gc = NewGraphicsContext();
		v.Graphics = (IntPtr)gc;
		v.Drawn = CanvasOf(gc);
		SelroLia.Model.View drawn = Container.Manager.GetView(view);
		SelroLia.Drawing.Graphics graphics = drawn.Graphics;
		RaiseEvent(ApplicationEvent.DrawingDocumentNotification, new DrawingDocumentEventArgs(drawn.Document, drawn, graphics, drawn.Page));
		var context = new DrawProxyObjectContext { context = NativeApi.GetDocRegenContext(doc), graphics = gc, documents = &doc, documentCount = 1 };
		foreach (IntPtr holder in Doc(doc).ProxyObjects)
			ProxyObjectContainer.Instance.DrawProxyObject(((CTFProxyHolder*)holder)->TypeID, &context);
		RaiseEvent(ApplicationEvent.DocumentDrawnNotification, new DrawingDocumentEventArgs(drawn.Document, drawn, graphics, drawn.Page));
		v.Graphics = IntPtr.Zero;
		Module1.ContextDelete(gc);
	}
}

internal static unsafe partial class NativeMethods
{
	internal static CWaitCursor* CurrentWaitCursor;

	/// <summary>The window handle of a frame: the frame block itself.</summary>
	internal static HWND__* GetWindowHandle(NativeWindow* window)
	{
		if (window != null && !Host.Windows.ContainsKey((IntPtr)window))
			Host.Windows.Add((IntPtr)window, new HostWindow());
		return (HWND__*)window;
	}

	internal static int IsWindow(HWND__* hwnd)
	{
		HostWindow w;
		return Host.Windows.TryGetValue((IntPtr)hwnd, out w) && !w.Closed ? 1 : 0;
	}

	internal static int MoveWindow(HWND__* hwnd, int x, int y, int width, int height, int repaint)
	{
		HostWindow w = Host.Windows[(IntPtr)hwnd];
		w.Left = x; w.Top = y; w.Width = width; w.Height = height;
		return 1;
	}

	internal static int ShowWindow(HWND__* hwnd, int show)
	{
		Host.Windows[(IntPtr)hwnd].Show = show;
		return 1;
	}

	/// <summary>WM_COMMAND (273) carries a host command: a plugin command goes to its plugin.</summary>
	internal static long SelroLiaSafeSendMessage(HWND__* hwnd, uint message, ulong wParam, long lParam)
	{
		HostWindow w;
		if (message != 273u || !Host.Windows.TryGetValue((IntPtr)hwnd, out w))
			return 0;
		w.Commands.Add((uint)wParam);
		return Host.InvokeCommand((int)wParam, Host.ActiveDocument) ? 1 : 0;
	}

	/// <summary>WM_CLOSE (16) closes the window.</summary>
	internal static int PostMessageW(HWND__* hwnd, uint message, ulong wParam, long lParam)
	{
		HostWindow w;
		if (message == 16u && Host.Windows.TryGetValue((IntPtr)hwnd, out w))
			w.Closed = true;
		return 1;
	}

	internal static void* New(ulong size) { return (void*)Host.Alloc((int)size, null); }

	internal static void Delete(void* block, ulong size) { Module1.delete(block, size); }

	internal static CWaitCursor* ConstructWaitCursor(CWaitCursor* cursor) { return cursor; }

	internal static void DestroyWaitCursor(CWaitCursor* cursor) { }

	internal static int AddSelectionFilterButton(IFilterOwner owner, Guid iconId, string toolTip, int neighborId)
	{
		int id = ++Host.s_nextFilterButton;
		Host.FilterButtons.Add(id, new HostFilterButton { Owner = owner, Icon = iconId, ToolTip = toolTip, Neighbor = neighborId });
		return id;
	}

	internal static bool IsSelectionFilterButtonDisabled(int id)
	{
		HostFilterButton b;
		return Host.FilterButtons.TryGetValue(id, out b) && b.Disabled;
	}

	internal static void SetSelectionFilterButtonDisabled(int id, bool disabled)
	{
		HostFilterButton b;
		if (Host.FilterButtons.TryGetValue(id, out b))
			b.Disabled = disabled;
	}

	internal static void RemoveSelectionFilterButton(int id) { Host.FilterButtons.Remove(id); }
}

internal static unsafe partial class NativeApi
{
	/// <summary>The drawing context of a view: none outside drawing.</summary>
	internal static NativeGraphicsContext* GetViewGraphics(CTFView* view)
	{
		HostView v = Host.View(view);
		return v != null ? (NativeGraphicsContext*)v.Graphics : null;
	}

	internal static CTFObject* SelectObject(CTFView* view, int x, int y, CSearchFilter* filter, bool mark)
	{
		return GetSelectedObject(view);
	}
}
