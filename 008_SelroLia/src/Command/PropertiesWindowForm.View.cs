using System;

namespace SelroLia.Command
{
    public partial class PropertiesWindowForm
    {
        /// <summary>
        /// The panel's view is the hosted control's window, made on first use; no control gives no view.
        /// </summary>
        internal override IntPtr GenerateFormView()
        {
            IntPtr view = repControl != null ? repControl.Handle : IntPtr.Zero;
            GC.KeepAlive(this);
            return view;
        }
    }
}
