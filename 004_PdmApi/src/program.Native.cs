using System;
using System.Runtime.InteropServices;
using SelroLia.PdmFramework.Repository;

sealed partial class TFExplorerCommandDelegateHandler
{
    /// <summary>
    /// Frees the native handler this object owns. The control belongs to the host.
    /// </summary>
    unsafe void ReleaseNativeHandler()
    {
        if (m_pHandler != null)
        {
            Marshal.FreeHGlobal((IntPtr)m_pHandler);
            m_pHandler = null;
        }
    }
};

partial class TFPDMFileReader
{
    /// <summary>
    /// Reads the document's title and file links once. A reader made for a file opens the file
    /// through the host and closes it again; a missing file fails to load.
    /// </summary>
    protected unsafe bool Load()
    {
        if (m_bLoaded)
            return true;

        CTfw32Doc* pDocument = (CTfw32Doc*)m_pDocument;
        bool opened = pDocument == null;
        if (opened)
            pDocument = Module1.OpenDocument(m_strFileName, m_bLoadLibrary);
        if (pDocument == null)
            return false;

        m_strName = Module1.GetDocumentTitle(pDocument);
        foreach (string link in Module1.GetDocumentFileLinks(pDocument))
            m_aAbsolutePaths.Add(new AbsolutePath(link));

        if (opened)
            Module1.CloseDocument(pDocument);
        m_bLoaded = true;
        return true;
    }
}
