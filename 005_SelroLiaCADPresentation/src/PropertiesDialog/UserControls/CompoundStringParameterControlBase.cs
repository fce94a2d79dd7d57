/*
 * Shared base for compound string editors: it swaps the default value box for an embedded
 * CompoundStringControl and routes text, focus and caret access to that control's TargetEdit.
 */
using System.Windows.Controls;
using SelroLia.ControlService;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
	public class CompoundStringParameterControlBase : ParameterControl
	{
		protected CompoundStringControl compoundControl;
		public override bool IsNumericVar => false;

		public override TextBox TextBoxValue => compoundControl.TargetEdit;
		public override string VarEditText
		{
			get => compoundControl.TargetEdit.Text;
			set
			{
				compoundControl.TargetEdit.Text = value;
                SetLastCaretIndex();
			}
		}

		public override void VarEditFocus()
		{
			compoundControl.TargetEdit.Focus();
		}

		public override void SetLastCaretIndex()
        {
			compoundControl.TargetEdit.CaretIndex = compoundControl.TargetEdit.Text.Length;
		}

		public override TextBox GetTextBox()
		{
			return compoundControl.TargetEdit;
		}

		/// <summary>
		/// A spin action of 10 or more means a hidden spinner, the same offset the ShowButtonSpin
		/// setter writes; since IsNumericVar is false here, GetShowButtonSpinner still returns
		/// false.
		/// </summary>
		public override bool VisibleSpinner => _spinAction < 10;

		public CompoundStringParameterControlBase()
		{
			ValEdit.Visibility = System.Windows.Visibility.Collapsed;
			// compoundControl must exist before InitFrameworkElementControl, which reads
			// TargetEdit through TextBoxValue to register it as "VarEdit".
			compoundControl = new CompoundStringControl();
			frameworkElementControl = compoundControl;
			InitFrameworkElementControl();
		}

		protected override void OnChange(BaseEditControl changedControl)
		{

		}

		public void HideToolTip()
		{
			if (compoundControl != null)
			{
				compoundControl.HideToolTip();
			}
		}
	}
}
