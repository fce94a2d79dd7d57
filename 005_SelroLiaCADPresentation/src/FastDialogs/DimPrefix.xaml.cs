/*
 * A fast dialog for choosing a dimension prefix from a combo box. The first selection change
 * records the index. Closing the drop-down applies the edit through the view model's callbacks and
 * closes the host container, but only when the index has moved.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Interaction logic for DimPrefix.xaml
    /// </summary>
    public partial class DimPrefix : UserControl, IFastDialog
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

        public DimDialogsVM ViewModel
        {
            get { return this.DataContext as DimDialogsVM; }
            set { this.DataContext = value; }
        }

        public DimPrefix(FastControlContainer parentContainer, DimDialogsVM vm, int dialogID)
        {
            InitializeComponent();
            _dialogID = dialogID;
            ViewModel = vm;
            ParentContainer = parentContainer;
        }

        /// <summary>
        /// The edit is applied only when an index was recorded and it differs from the current one.
        /// For example, if 2 was recorded and the drop-down closes on 2, the record resets to -1,
        /// so the next change records afresh.
        /// </summary>
        void OnCloseCombo(object sender, EventArgs args)
        {
            if (OldSelection != cbPrefix.SelectedIndex && OldSelection != -1)
            {
                ViewModel.Callbacks.ApplyEditingObjectCallback(_dialogID);
                ParentContainer.DoClose();
            }
            else
                OldSelection = -1;
        }

        void OnChangePrefix(object sender, EventArgs args)
        {
            if (OldSelection == -1)
                OldSelection = cbPrefix.SelectedIndex;
        }

        public void UpdateProperties()
        {
            ViewModel.UpdateProperty("Prefix");
        }
    }
}
