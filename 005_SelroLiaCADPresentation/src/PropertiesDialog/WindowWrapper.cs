/*
 * Wraps a native window handle as an IWin32Window, which DialogStarter passes to ShowModal as the
 * parent of the status dialog.
 */
using System;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class WindowWrapper : System.Windows.Interop.IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
