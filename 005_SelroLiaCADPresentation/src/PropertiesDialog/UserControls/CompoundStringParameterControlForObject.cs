/*
 * Compound string editor bound directly to a view-model property instead of a grid item. Init
 * wires the document, property key and edit control, then binds the text box two-way to the named
 * property and records the starting text so UndoString can restore it. Up and Down keys are kept
 * away from the spinner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using SelroLia.Model;
using TextBox = System.Windows.Controls.TextBox;
using SelroLia.ControlService;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
	public class CompoundStringParameterControlForObject : CompoundStringParameterControlBase
    {
        private string _PropertyID;
        private string _stringForUndo;

        public override Document Document
        {
            get
            {
                if (compoundControl != null)
                {
                    return compoundControl.Document;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Set only by Init; it keys the value list that InitControl loads.
        /// </summary>
        protected override string PropertyID => _PropertyID;

        public CompoundStringParameterControlForObject()
        {
            SpinnerCtrl.MyPreviewKeyDown += SpinnerCtrl_MyPreviewKeyDown;
        }

        private void SpinnerCtrl_MyPreviewKeyDown(object sender, ButtonSpinnerEx.KeyEventArgsEx e)
        {
            // Setting NoDefaultHandling stops the spinner from acting on Up and Down; other keys
            // pass through to it.
            if (e.Original.Key == Key.Up || e.Original.Key == Key.Down)
            {
                e.NoDefaultHandling = true;
            }
        }

        public void SetFocus()
        {
            // Element focus, keyboard focus and the focus scope's focused element are all set, and
            // the whole text is selected so typing replaces it.
            compoundControl.TargetEdit.Focus();
            Keyboard.Focus(compoundControl.TargetEdit);
            FocusManager.SetFocusedElement(compoundControl.TargetEdit, compoundControl.TargetEdit);
            compoundControl.TargetEdit.Select(0, compoundControl.TargetEdit.Text.Length);
        }

        public void SetMultiline(bool val)
        {
            compoundControl.TargetEdit.AcceptsReturn = val;
        }

        public void UndoString()
        {
            // The binding is two-way and updates on every change, so restoring the text also
            // writes it back to the view model.
            compoundControl.TargetEdit.Text = _stringForUndo;
        }

        public void Init(Document doc, string propID, DependencyObject vm, string propName, DependencyProperty finalProp = null)
        {
            compoundControl.Document = doc;
            _PropertyID = propID;
            // The edit control starts from the text box's text as it is before the binding is
            // attached.
            control = new CompoundStringEditControl(doc, this);
            control.InitValue(compoundControl.TargetEdit.Text);
            // Runs after _PropertyID is set because the value list is loaded by PropertyID.
            InitControl();

            Binding stringBinding = new Binding(propName);
            stringBinding.Source = vm;
            stringBinding.ValidatesOnExceptions = true;
            stringBinding.ValidatesOnDataErrors = true;
            stringBinding.Mode = BindingMode.TwoWay;
            stringBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(compoundControl.TargetEdit, TextBox.TextProperty, stringBinding);
            // Read after binding so it holds the view model's value at the time of Init.
            _stringForUndo = compoundControl.TargetEdit.Text;
        }
    }
}
