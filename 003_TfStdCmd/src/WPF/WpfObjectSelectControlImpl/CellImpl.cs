/*
 * A list-view cell that stores a raw pointer to its owning control and the item it belongs to,
 * both set in the constructor and returned by the getters. A change to its checked state is
 * reported to VoidController before the property-change notification is raised.
 */
using TfStdCmd.WPF;
using SelroLia.CAD.Presentation.StdCmd;

namespace TfStdCmd.WPF.WpfObjectSelectControlImpl
{
    internal class CellImpl : global::SelroLia.CAD.Presentation.StdCmd.CustomListViewSingleCell
    {
        private unsafe WpfObjectSelectControl* _owner = null;
        private global::SelroLia.CAD.Presentation.StdCmd.ObjectSelectControlItem _ownerItem = null;

        public unsafe CellImpl(
            WpfObjectSelectControl* owner, 
            global::SelroLia.CAD.Presentation.StdCmd.ObjectSelectControlItem ownerItem)
        {
            this._owner = owner;
            this._ownerItem = ownerItem;
        }

        public void InvalidateData()
        {
        }

        public unsafe WpfObjectSelectControl* GetOwner()
        {
            return _owner;
        }

        public global::SelroLia.CAD.Presentation.StdCmd.ObjectSelectControlItem GetOwnerItem()
        {
            return _ownerItem;
        }

        /// <summary>
        /// Reads the cell's position through the ICollectionIndexed interface rather than keeping
        /// its own copy.
        /// </summary>
        public int ColumnIndex { get => ((ICollectionIndexed)this).CollectionIndex; }

        protected override unsafe void IsCheckedChanged(string prop)
        {
            // Runs before the notification, so listeners react only after the controller has been
            // told.
            VoidController.CountControllerChanged(GetOwner(), this);
            base.NotifyPropertyChangedImpl(prop);
        }
    }
}
