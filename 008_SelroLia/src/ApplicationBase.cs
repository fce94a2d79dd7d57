using SelroLia.Model;

namespace SelroLia
{
    /// <summary>
    /// The running application as the host shows it: its active view.
    /// </summary>
    internal sealed class ApplicationBase
    {
        static readonly ApplicationBase s_instance = new ApplicationBase();

        internal static ApplicationBase Instance
        {
            get { return s_instance; }
        }

        /// <summary> The active MDI view of the main window, or null. </summary>
        internal unsafe View ActiveMdiView
        {
            get { return Container.Manager.GetView(NativeApi.GetActiveView()); }
        }
    }
}
