using System;
using System.Windows.Interop;

namespace SelroLia.Command
{
    public partial class PropertiesWindowWpfForm
    {
        private const int WM_GETDLGCODE = 0x0087;
        private const int DLGC_WANTALLKEYS = 0x0004;
        private const int DLGC_WANTARROWS = 0x0001;
        private const int DLGC_WANTTAB = 0x0002;
        private const int DLGC_WANTCHARS = 0x0080;

        /// <summary>
        /// The panel's view is a window source hosting the element, made once; its hook asks the
        /// host's window for every key, so that the element gets arrows, tabs and characters.
        /// </summary>
        internal override IntPtr GenerateFormView()
        {
            if (_hwndSource == null && repElement != null)
            {
                _hwndSource = new HwndSource(new HwndSourceParameters(repCaption ?? string.Empty));
                _hwndSource.RootVisual = repElement;
                _keyboardInputHook = KeyboardInputHook;
                _hwndSource.AddHook(_keyboardInputHook);
            }
            IntPtr view = _hwndSource != null ? _hwndSource.Handle : IntPtr.Zero;
            GC.KeepAlive(this);
            return view;
        }

        private IntPtr KeyboardInputHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg != WM_GETDLGCODE)
                return IntPtr.Zero;
            handled = true;
            return new IntPtr(DLGC_WANTALLKEYS | DLGC_WANTARROWS | DLGC_WANTTAB | DLGC_WANTCHARS);
        }
    }
}
