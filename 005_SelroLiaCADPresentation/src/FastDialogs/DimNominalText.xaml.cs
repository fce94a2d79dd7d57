/*
 * A fast dialog for editing the text placed before, after and under a dimension. Three text
 * controls are each initialised against the view model's document with a property name, and
 * unloading reports the dialog's ID as destroyed through the view model's callbacks.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Interaction logic for DimNominalText.xaml
    /// </summary>
    public partial class DimNominalText : UserControl, IFastDialog
    {
        private int _dialogID;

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

        public DimNominalText(DimDialogsVM vm, int dialogID)
        {
            InitializeComponent();
            _dialogID = dialogID;
            ViewModel = vm;
            // Each Init call passes the same document, native ID and view model and differs only
            // in the property name: TextBefore, TextAfter or TextUnder. Only the text under is
            // made multiline.
            textBefore.Init(vm.Dim.Document, NativeID.Get(NativeDialogID.IDD_DIMARROWS_NM, NativeDialogID.ID_EDESIZE), vm, "TextBefore");
            textBefore.Width = 60;
            textAfter.Init(vm.Dim.Document, NativeID.Get(NativeDialogID.IDD_DIMARROWS_NM, NativeDialogID.ID_EDESIZE), vm, "TextAfter");
            textAfter.Width = 60;
            textUnder.Init(vm.Dim.Document, NativeID.Get(NativeDialogID.IDD_DIMARROWS_NM, NativeDialogID.ID_EDESIZE), vm, "TextUnder");
            textUnder.SetMultiline(true);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel.Callbacks.OnDestroyFastDialogCallback(_dialogID);
        }

        public void UpdateProperties()
        {
        }
    }
}
