/*
 * A fast dialog for choosing the tolerance expression prefix from a combo box shown over the view
 * model. The first selection change records an index. Closing the drop-down after that applies the
 * edit and closes the host container.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Interaction logic for TolerPrefix.xaml
    /// </summary>
    public partial class TolerPrefix : UserControl, IFastDialog
    {
        private int OldSelection = -1;
        private int _dialogID;
        private FastControlContainer ParentContainer;

        public void Detach()
        {
        }

        public void OnMove()
        {
            cbPrefix.IsDropDownOpen = false;
        }

        public BaseVM ViewModel
        {
            get { return this.DataContext as BaseVM; }
            set { this.DataContext = value; }
        }

        public TolerPrefix(FastControlContainer parentContainer, BaseVM vm, int dialogID)
        {
            InitializeComponent();
            _dialogID = dialogID;
            ViewModel = vm;
            ParentContainer = parentContainer;
        }

        /// <summary>
        /// Unlike the dimension prefix dialog, this applies whenever a change was recorded, without
        /// comparing indexes, and it never resets the record.
        /// </summary>
        void OnCloseCombo(object sender, EventArgs args)
        {
            if (OldSelection != -1)
            {
                ViewModel.Callbacks.ApplyEditingObjectCallback(_dialogID);
                ParentContainer.DoClose();
            }
        }

        void OnChangeSelection(object sender, EventArgs args)
        {
            if (OldSelection == -1)
                OldSelection = cbPrefix.SelectedIndex;
        }

        public void UpdateProperties()
        {
            // Refreshes TolerPrefix, the view model property this combo shows.
            ViewModel.UpdateProperty("TolerPrefix");
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel.Callbacks.OnDestroyFastDialogCallback(_dialogID);
        }
    }
}
