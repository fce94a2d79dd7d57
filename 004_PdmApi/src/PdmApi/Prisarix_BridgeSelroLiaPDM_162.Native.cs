using System;
using System.Runtime.InteropServices;

namespace MailNotification
{

    internal sealed partial class EventHandler
    {
        private void OnVisibleStateChanged(object sender, SelroLia.PdmFramework.Mail.VisibleNotificationControlArgs args)
        {
            this.m_show = args.Visible;
            this.UpdateState();
        }

        /// <summary>
        /// Shows the window while the notification control asks for it and a main frame is set;
        /// clears the pending change.
        /// </summary>
        private unsafe void UpdateState()
        {
            this.m_dirtyState = false;
            this.Visible = this.m_show && this.m_mainFrame != null;
        }
    }
}
namespace NomenclatureSelection
{

    internal sealed partial class TFNomenclatureSelectionHandler
    {
        /// <summary>
        /// Frees the native handler this object owns. The control belongs to the host.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (this.m_pHandler != null)
            {
                Marshal.FreeHGlobal((IntPtr)this.m_pHandler);
                this.m_pHandler = null;
            }
        }
    }
}
