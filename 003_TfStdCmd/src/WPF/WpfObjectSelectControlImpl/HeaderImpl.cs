/*
 * A list-view header that keeps only a raw pointer to its owning control, which is stored in the
 * constructor.
 */
using System.Windows;

namespace TfStdCmd.WPF.WpfObjectSelectControlImpl
{
    internal class HeaderImpl : global::SelroLia.CAD.Presentation.StdCmd.CustomListViewHeader
    {
        /// <summary>
        /// An unmanaged pointer that is only stored here and never checked or freed.
        /// </summary>
        private unsafe WpfObjectSelectControl* _owner = null;

        public unsafe HeaderImpl(WpfObjectSelectControl* owner)
        {
            this._owner = owner;
        }

        public void InvalidateData()
        {
        }
    }
}
