using System;

namespace SelroLia
{
    public unsafe partial class VariablesControl
    {
        /// <summary>
        /// Makes the native variables window of the fragment as a child filling the client area.
        /// </summary>
        void CreateView()
        {
            m_pWnd = Module1.CreateVariablesWindow((HWND__*)Handle, (CTFObject*)m_pFragment.HandleForGet);
            OnResize(EventArgs.Empty);
            GC.KeepAlive(this);
        }

        void DeleteView()
        {
            if (m_pWnd != null)
            {
                Module1.DeleteVariablesWindow(m_pWnd);
                m_pWnd = null;
            }
        }
    }
}
