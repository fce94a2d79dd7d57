// Stand-in for the maker's PDM framework (not served here), written from its callers in 004_PdmApi.
using System;
using System.Windows.Forms;

namespace SelroLia.PdmFramework.Mail
{
    /// <summary>
    /// The PDM's mail notification panel, shown by the CAD side in a window of its own.
    /// </summary>
    public interface IMailNotificationControl
    {
        Control Control { get; }

        event EventHandler<VisibleNotificationControlArgs> VisibleStateChanged;
    }

    public class VisibleNotificationControlArgs : EventArgs
    {
        public VisibleNotificationControlArgs(bool visible)
        {
            Visible = visible;
        }

        public bool Visible { get; }
    }
}
