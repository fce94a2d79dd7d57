/*
 * A fast dialog for choosing the tolerance type. Its combo box is bound in code, two-way, to the
 * view model's TolerType and updates on every change. As in the prefix dialog, closing the
 * drop-down after a recorded change applies the edit and closes the host container, and unloading
 * reports the dialog as destroyed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Interaction logic for TolerType.xaml
    /// </summary>
    public partial class TolerType : UserControl, IFastDialog
    {
        private int _dialogID;
        private FastControlContainer _parentContainer;

        public BaseVM ViewModel
        {
            get { return this.DataContext as BaseVM; }
            set { this.DataContext = value; }
        }

        public void Detach()
        {
        }

        public void OnMove()
        {
            cbType.IsDropDownOpen = false;
        }

        private int OldSelection = -1;

        public TolerType(FastControlContainer parentContainer, BaseVM vm, int dialogID)
        {
            InitializeComponent();
            _parentContainer = parentContainer;
            _dialogID = dialogID;

            // The binding is made before DataContext is set, and its path resolves once ViewModel
            // is assigned below, so the view model has to expose TolerType.
            Binding dataBinding = new Binding();
            dataBinding.Path = new PropertyPath("TolerType");
            dataBinding.Mode = BindingMode.TwoWay;
            dataBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            cbType.SetBinding(Selector.SelectedIndexProperty, dataBinding);

            ViewModel = vm;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel.Callbacks.OnDestroyFastDialogCallback(_dialogID);
        }

        void OnCloseCombo(object sender, EventArgs args)
        {
            // Applies after any recorded change, without comparing indexes, and keeps the record,
            // so a later close applies the edit again.
            if (OldSelection != -1)
            {
                ViewModel.Callbacks.ApplyEditingObjectCallback(_dialogID);
                _parentContainer.DoClose();
            }
        }

        void OnChangeSelection(object sender, EventArgs args)
        {
            if (OldSelection == -1)
                OldSelection = cbType.SelectedIndex;
        }

        public void UpdateProperties()
        {
            ViewModel.UpdateProperty("TolerType");
        }
    }

}
