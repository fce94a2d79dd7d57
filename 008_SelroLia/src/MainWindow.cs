/*
 * Wraps the native main frame window handle for managed callers and exposes it as an IWin32Window.
 * The handle is read once from the frame at construction. Bounds, Maximized and Close check that
 * the handle is non-null and still a window before calling native window functions, and Detach
 * nulls it along with the bar references. The wait cursor methods replace one shared native object
 * held in NativeMethods.CurrentWaitCursor, so at most one exists at a time across every
 * MainWindow.
 */
using System;
using System.Drawing;

namespace SelroLia
{
    public sealed class MainWindow : System.Windows.Forms.IWin32Window
    {
        public enum InsertMenuPosition
        {
            PluginSamples,
            BeginOfTools,
            EndOfTools
        }

        private unsafe HWND__* m_handle;
        private RibbonBar m_ribbonBar;
        private StatusBar m_statusLine;
        private MessagesBar m_messagesBar;

        /// <summary>
        /// The ribbon and status references start null, and the messages bar is created on first
        /// access.
        /// </summary>
        internal unsafe MainWindow(CFrameWnd* mainFrame)
        {
            m_handle = NativeMethods.GetWindowHandle((NativeWindow*)mainFrame);
            m_ribbonBar = null;
            m_statusLine = null;
        }

        public unsafe IntPtr Handle
        {
            get
            {
                IntPtr handle = new IntPtr(m_handle);
                GC.KeepAlive(this);
                return handle;
            }
        }

        public unsafe System.Drawing.Rectangle Bounds
        {
            set
            {
                HWND__* handle = m_handle;
                if (handle != null && NativeMethods.IsWindow(handle) != 0)
                {
                    // Converts edges to a size. For example, Left 10, Top 20, Right 110 and Bottom
                    // 70 move the window to 10,20 with width 100 and height 50.
                    int h = value.Bottom - value.Top;
                    int righ = value.Right - value.Left;
                    int top = value.Top;
                    int left = value.Left;
                    NativeMethods.MoveWindow(m_handle, left, top, righ, h, 1);
                }

                GC.KeepAlive(this);
            }
        }

        public unsafe bool Maximized
        {
            set
            {
                HWND__* handle = m_handle;
                // Does nothing when the handle is null or no longer a window. Otherwise the show
                // command passed to ShowWindow is chosen from value.
                if (handle != null && NativeMethods.IsWindow(handle) != 0)
                {
                    int show;
                    if (!value)
                    {
                        show = 9;
                    }
                    else
                    {
                        show = 3;
                    }

                    int bMaximize = show;
                    NativeMethods.ShowWindow(m_handle, bMaximize);
                }

                GC.KeepAlive(this);
            }
        }

        public MessagesBar MessagesBar
        {
            get
            {
                // Created on first read and then kept. Detach drops it, so a read after Detach
                // builds a new one.
                if (m_messagesBar == null)
                {
                    m_messagesBar = new MessagesBar();
                }

                return m_messagesBar;
            }
        }

        /// <summary>
        /// Builds and returns a new Menu; caption, position and plugin are not read.
        /// </summary>
        [Obsolete("Use method \"void InsertPluginSubMenu(String caption, SelroLia::Menu menu, InsertMenuPosition position, Plugin plugin)\"")]
        public SelroLia.Menu InsertPluginSubMenu(string caption, InsertMenuPosition position, Plugin plugin)
        {
            return new SelroLia.Menu();
        }

        /// <summary>
        /// Any wait cursor already held is destroyed and freed first, so repeated calls do not
        /// stack cursors. The new one is allocated with NativeMethods.New and constructed in place.
        /// If construction throws, flag is still false, so the finally block frees the raw memory.
        /// A null allocation leaves CurrentWaitCursor null.
        /// </summary>
        public unsafe void StartWaitCursor()
        {
            if (NativeMethods.CurrentWaitCursor != null)
            {
                CWaitCursor* current = NativeMethods.CurrentWaitCursor;
                NativeMethods.DestroyWaitCursor(NativeMethods.CurrentWaitCursor);
                NativeMethods.Delete(current, 1uL);
                NativeMethods.CurrentWaitCursor = null;
            }

            CWaitCursor* ptr = (CWaitCursor*)NativeMethods.New(1uL);
            bool flag = false;
            CWaitCursor* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = NativeMethods.ConstructWaitCursor(ptr);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    NativeMethods.Delete(ptr, 1uL);
                }
            }
            NativeMethods.CurrentWaitCursor = ptr2;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys and frees the shared wait cursor, then clears the pointer. With none active,
        /// only KeepAlive runs.
        /// </summary>
        public unsafe void EndWaitCursor()
        {
            if (NativeMethods.CurrentWaitCursor != null)
            {
                CWaitCursor* current = NativeMethods.CurrentWaitCursor;
                NativeMethods.DestroyWaitCursor(NativeMethods.CurrentWaitCursor);
                NativeMethods.Delete(current, 1uL);
                NativeMethods.CurrentWaitCursor = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sends command as the first message parameter through SelroLiaSafeSendMessage without
        /// checking the handle first. Any nonzero reply gives true and zero gives false.
        /// </summary>
        public unsafe bool ProcessCommand(int command)
        {
            bool rc;
            if (NativeMethods.SelroLiaSafeSendMessage(m_handle, 273u, (ulong)command, 0L) == 0L)
            {
                rc = false;
            }
            else
            {
                rc = true;
            }
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// Posts rather than sends, so it returns without waiting for the window to handle the
        /// message.
        /// </summary>
        public unsafe void Close()
        {
            HWND__* handle = m_handle;
            if (handle != null && NativeMethods.IsWindow(handle) != 0)
            {
                NativeMethods.PostMessageW(m_handle, 16u, 0uL, 0L);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// After this call, Handle returns IntPtr.Zero, and Bounds, Maximized and Close skip their
        /// native calls.
        /// </summary>
        internal unsafe void Detach()
        {
            m_handle = null;
            m_ribbonBar = null;
            m_statusLine = null;
            m_messagesBar = null;
        }
    }
}
