/*
 * A properties-window form that holds a WPF element and a caption, plus an HwndSource and a
 * keyboard hook. On disposal, the hook is removed from the source and the source is disposed. The
 * element itself is not disposed here.
 */
using System;

namespace SelroLia.Command
{
    public partial class PropertiesWindowWpfForm : PropertiesWindowFormBase, IDisposable
    {
        private System.Windows.Interop.HwndSource _hwndSource;
        private System.Windows.Interop.HwndSourceHook _keyboardInputHook;
        private System.Windows.UIElement repElement;
        private string repCaption;

        public string Caption
        {
            get
            {
                return repCaption;
            }
            set
            {
                repCaption = value;
            }
        }

        public System.Windows.UIElement Element
        {
            get
            {
                return repElement;
            }
            set
            {
                repElement = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseHwndSource();
            }
        }

        /// <summary>
        /// Does nothing when no source is set. Otherwise the hook, if any, is removed while the
        /// source is still alive, and then the source is disposed. Clearing _hwndSource means a
        /// second Dispose finds nothing to release. _keyboardInputHook is left as it was.
        /// </summary>
        private void ReleaseHwndSource()
        {
            System.Windows.Interop.HwndSource hwndSource;
            System.Windows.Interop.HwndSourceHook hwndSourceHook;
            System.Windows.Interop.HwndSource hwndSource2 = _hwndSource;
            if (hwndSource2 != null)
            {
                hwndSourceHook = _keyboardInputHook;
                if (hwndSourceHook != null)
                {
                    hwndSource2.RemoveHook(hwndSourceHook);
                }
                hwndSource = _hwndSource;
                if (hwndSource != null)
                {
                    hwndSource.Dispose();
                }
                _hwndSource = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
