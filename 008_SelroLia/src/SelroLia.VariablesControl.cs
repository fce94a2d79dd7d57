/*
 * Hosts a native variables window for one 2D fragment. Setting Fragment always deletes the current
 * view first and creates a new one only for a non-null value, so assigning null just tears the
 * view down. Resizing stretches the native window over the client area. Disposal deletes the view
 * before base disposal, which runs in finally even if the deletion throws.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DWORD = System.UInt32;

namespace SelroLia
{
    public unsafe partial class VariablesControl : Control
    {
        Model.Model2D.Fragment m_pFragment;
        VariablesWndProxy* m_pWnd;
        public VariablesControl() 
        {
          m_pFragment = null;
          m_pWnd = null;
        }
        private void DisposeInternal()
        {
            DeleteView();
        }
        public Model.Model2D.Fragment Fragment { set {
            DeleteView();
            m_pFragment = value;
            if (value != null)
                CreateView(); }
            get { return m_pFragment; } }
        public string ProductName { get { return "T-FLEX Variables Control"; } }
        public string ProductVersion { get { return "18" + "." + "0"; } }
        protected override void OnResize(EventArgs e)
        {
            // With no view yet, only Invalidate runs; base.OnResize is not called.
            if (m_pWnd != null)
                Module1.MoveWindow ((NativeWindow*)m_pWnd, ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Width, ClientRectangle.Height, 1);
            Invalidate();
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                try
                {
                    DisposeInternal();
                }
                finally
                {
                    base.Dispose (true);
                }
            else
                base.Dispose (false);
        }
    }
}
