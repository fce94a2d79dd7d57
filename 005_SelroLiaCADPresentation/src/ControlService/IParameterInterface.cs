using System.Windows.Controls;
using SelroLia.CAD.Presentation.PropertiesDialog.UserControls;
using SelroLia.Model;

namespace SelroLia.ControlService
{
	/// <summary>
	/// The parameter control an edit control works in: its text, document and spinner.
	/// </summary>
	public interface IParameterInterface
	{
		string VarEditText { get; set; }
		Document Document { get; }
		bool IsNumericVar { get; }
		TextBox GetTextBox();
		ButtonSpinnerEx SpinnerCtrl { get; }
		ValueListManager ValueListManager { get; }
	}

	/// <summary>
	/// An object property edited by a ParameterControlForObject.
	/// </summary>
	public interface IObjectParameterInterface
	{
		ModelParameterEx ParameterForControl { get; set; }
	}
}
