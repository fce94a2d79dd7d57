using System.Windows;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Settings dialog: the tree of settings groups on the left, the selected group's page on the
    /// right. OK applies the edited values.
    /// </summary>
    public partial class PropertiesWindow : Window
    {
        private BasePropertiesVM _viewModel;

        public PropertiesWindow()
        {
            InitializeComponent();
        }

        public BasePropertiesVM ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                DataContext = value;
                page.DataContext = value?.SelectedNode;
            }
        }

        protected override void OnSourceInitialized(System.EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        private void tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            page.DataContext = e.NewValue;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.Apply();
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }

    /// <summary>
    /// Page settings dialog of a document.
    /// </summary>
    public class StatusPropertiesWindow : PropertiesWindow
    {
        public new StatusPropertiesVM ViewModel
        {
            get { return base.ViewModel as StatusPropertiesVM; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// True when the dialog was closed with OK.
        /// </summary>
        public bool Result { get; private set; }

        public void ShowModal(System.Windows.Interop.IWin32Window owner)
        {
            Result = ShowDialog() == true;
        }
    }

    /// <summary>
    /// Dialog for a display-options block handed over by the host.
    /// </summary>
    public class AbstractPropertiesWindow : PropertiesWindow
    {
    }
}
