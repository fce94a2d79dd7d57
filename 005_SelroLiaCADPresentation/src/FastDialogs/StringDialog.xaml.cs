/*
 * A fast dialog that edits one string property of the view model's object in a single-line or
 * multiline text control. The constructor ties the text control to the named field. Previewed keys
 * apply the edit on Return or cancel on Escape, and the OK and Cancel buttons do the same.
 * Applying goes through the view model's callbacks, and closing goes through the optional host
 * container. Unloading hides any tooltips and reports the dialog ID as destroyed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Interaction logic for StringDialog.xaml
    /// </summary>
    public partial class StringDialog : UserControl, IFastDialog
    {
        private string PropName = "";
        private int _dialogID;
        private FastControlContainer ParentContainer;
        private bool Multiline;
        private Popup m_Tooltip = null;

        public BaseVM ViewModel
        {
            get { return this.DataContext as BaseVM; }
            set { this.DataContext = value; }
        }

        public StringDialog(FastControlContainer parentContainer, BaseVM vm, int dialogID, string nativeID, string fieldName, bool multiline)
        {
            InitializeComponent();

            // The preview event tunnels, so Return and Escape reach this handler before the text
            // control's own KeyDown handling.
            this.PreviewKeyDown += KeyPreview;

            ParentContainer = parentContainer;
            _dialogID = dialogID;
            ViewModel = vm;
            textString.Init(vm.Object.Document, nativeID, vm, fieldName);
            textString.SetMultiline(multiline);
            Multiline = multiline;
            PropName = fieldName;
        }

        private void KeyPreview(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape restores the text and closes the dialog; it does not apply the edit.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                textString.UndoString();
                if (ParentContainer != null)
                    ParentContainer.DoClose();
            }

            // In single-line mode, a plain Return applies the edit. In multiline mode, plain
            // Return is left to the text control, and the edit is applied only when Control is the
            // sole modifier, so Ctrl+Shift+Return does not apply.
            if (!Multiline)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    ViewModel.Callbacks.ApplyEditingObjectCallback(_dialogID);
                }
            }
            else
            {
                if (e.Key == System.Windows.Input.Key.Return && e.KeyboardDevice.Modifiers == System.Windows.Input.ModifierKeys.Control)
                {
                    ViewModel.Callbacks.ApplyEditingObjectCallback(_dialogID);
                }
            }
        }

        public void SetDefaultFocus()
        {
            textString.SetFocus();
        }

        public void Detach()
        {
        }

        public void OnMove()
        {
            textString.HideToolTip();
        }

        public void UpdateProperties()
        {
            ViewModel.UpdateProperty(PropName);
        }

        /// <summary>
        /// Creates and opens the gray popup below this control on the first call only; later calls
        /// just refresh its layout.
        /// </summary>
        public void UpdateTooltipPosition()
        {
            if(m_Tooltip == null)
            { 
                m_Tooltip = new Popup();
                var txt = new TextBlock();
                txt.Text = Properties.Resources.FD_TextBefore;
                m_Tooltip.Child = txt;
                m_Tooltip.PlacementTarget = this;
                txt.Background = new SolidColorBrush(Color.FromRgb(100,100,100));
                m_Tooltip.Placement = PlacementMode.Bottom;
                m_Tooltip.IsOpen = true;
            }
            m_Tooltip.UpdateLayout();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            textString.SetFocus();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Closes both the text control's tooltip and the popup so neither stays open after the
            // dialog leaves the tree, then reports the dialog as destroyed.
            if(textString.ToolTip is ToolTip)
                (textString.ToolTip as ToolTip).IsOpen = false;
            if (m_Tooltip != null)
            {
                m_Tooltip.IsOpen = false;
                m_Tooltip = null;
            }
            ViewModel.Callbacks.OnDestroyFastDialogCallback(_dialogID);
        }

        void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Callbacks.ApplyEditingObjectCallback(_dialogID);

            if (ParentContainer != null)
                ParentContainer.DoClose();
        }

        void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel restores the text, lets the view model cancel, and then closes. The container
            // may be null, in which case closing is skipped.
            textString.UndoString();
            ViewModel.OnCancel();

            if (ParentContainer != null)
                ParentContainer.DoClose();
        }


    }
}
