using System;
using SelroLia.Model;

namespace SelroLia.Command
{
    /// <summary>
    /// The state of a plugin command in the host's menus and toolbars; the plugin sets it in
    /// OnUpdateCommand.
    /// </summary>
    public sealed class CommandUI
    {
        private unsafe CCmdUI* repCmdUI;
        private Document repDocument;
        private int repCommandID;

        internal unsafe CommandUI(CCmdUI* cmdUI, Document document, int id)
        {
            repCmdUI = cmdUI;
            repDocument = document;
            repCommandID = id;
        }

        public int CommandID
        {
            get { return repCommandID; }
        }

        public Document Document
        {
            get { return repDocument; }
        }

        public unsafe void Enable(bool enable)
        {
            NativeMethods.SetCommandUIEnabled(repCmdUI, enable);
            GC.KeepAlive(this);
        }

        public unsafe void SetCheck(bool check)
        {
            NativeMethods.SetCommandUIChecked(repCmdUI, check);
            GC.KeepAlive(this);
        }
    }
}
