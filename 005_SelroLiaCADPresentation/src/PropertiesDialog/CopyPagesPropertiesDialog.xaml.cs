/*
 * Code-behind of a dialog whose OK button applies a page copy through the StatusPropertiesVM in
 * its DataContext, if there is one, and closes with true. Cancel closes with false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Логика взаимодействия для CopyPagesPropertiesDialog.xaml
    /// </summary>
    public partial class CopyPagesPropertiesDialog : Window
    {
        private StatusPropertiesVM StatusVM => DataContext as StatusPropertiesVM;

        public CopyPagesPropertiesDialog()
        {
            InitializeComponent();
        }
        protected override void OnSourceInitialized(System.EventArgs e)
        {

            // Called once the window has its native handle.
            IconHelper.RemoveIcon(this);

        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (StatusVM != null)
                StatusVM.ApplyCopy();
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
