/*
 * Turns a parameter control's text into a value: either a document variable bound by its name or a
 * number parsed from the text. The base class hooks the owner's text box so that losing focus,
 * pressing Enter and, optionally, each keystroke call ApplyValue. ApplyValue sets Variable,
 * TextValue and DoubleValue and raises OnValueChanged. InitValue fills the same properties and the
 * owner's text from a stored value without raising. The numeric control adds spinner stepping
 * between two applies, and the other subclasses add nothing.
 */
using System;
using System.Globalization;
using System.Linq;
using SelroLia.CAD.Presentation.PropertiesDialog.UserControls;
using SelroLia.Model;
using Xceed.Wpf.Toolkit;
using ConfigurationInt = SelroLia.Configuration.IntParameter;
using ConfigurationDouble = SelroLia.Configuration.DoubleParameter;
using ConfigurationString = SelroLia.Configuration.StringParameter;
using CompoundStringParameter = SelroLia.Configuration.CompoundStringParameter;

namespace SelroLia.ControlService
{
	/// <summary>
	/// Edit logic of a parameter control's text: a value or the name of a document variable.
	/// ApplyValue reads the text and raises OnValueChanged.
	/// </summary>
	public abstract class BaseEditControl
	{
		protected readonly Document document;
		protected readonly IParameterInterface owner;
		private bool _changeOnEveryKey;

		protected BaseEditControl(Document document, IParameterInterface owner)
		{
			this.document = document;
			this.owner = owner;
			var textBox = owner.GetTextBox();
			if (textBox != null)
			{
				// Each hook passes raise as true, so every one of these events reports
				// OnValueChanged even when the text is unchanged.
				textBox.LostKeyboardFocus += (s, e) => ApplyValue(true);
				// ChangeOnEveryKey starts off, so typing alone applies nothing until focus leaves
				// or Enter is pressed.
				textBox.TextChanged += (s, e) => { if (_changeOnEveryKey) ApplyValue(true); };
				textBox.KeyDown += (s, e) => { if (e.Key == System.Windows.Input.Key.Enter) ApplyValue(true); };
			}
		}

		public event EventHandler OnValueChanged;

		public bool ChangeOnEveryKey
		{
			get { return _changeOnEveryKey; }
			set { _changeOnEveryKey = value; }
		}

		public Variable Variable { get; protected set; }
		public string TextValue { get; protected set; }
		public double DoubleValue { get; protected set; }
		/// <summary>
		/// Math.Round's default rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		public int IntValue => (int)Math.Round(DoubleValue);

		public int SelectionStart => owner.GetTextBox()?.SelectionStart ?? 0;
		public int SelectionLength => owner.GetTextBox()?.SelectionLength ?? 0;

		public void InitValue(ConfigurationInt parameter) => InitValue(null, (double)parameter.Value);
		public void InitValue(ConfigurationDouble parameter) => InitValue(null, parameter.Value);
		public void InitValue(ConfigurationString parameter) => InitValue(null, parameter.Value);
		public void InitValue(CompoundStringParameter parameter) => InitValue(null, parameter.Value);

		public void InitValue(string text) => InitValue(null, text);

		public void InitValue(Variable variable, double value)
		{
			Variable = variable;
			// A bound variable overrides value: the text shows the variable's name and DoubleValue
			// holds its current real value.
			DoubleValue = variable != null ? variable.RealValue : value;
			TextValue = variable != null ? variable.Name : FormatValue(DoubleValue);
			owner.VarEditText = TextValue;
		}

		public void InitValue(Variable variable, string text)
		{
			Variable = variable;
			// Null text becomes empty, and this overload leaves DoubleValue as it was.
			TextValue = variable != null ? variable.Name : text ?? string.Empty;
			owner.VarEditText = TextValue;
		}

		protected virtual string FormatValue(double value) => value.ToString(CultureInfo.CurrentCulture);

		/// <summary>
		/// Reads the text: a document variable's name binds the variable, anything else is the value.
		/// </summary>
		public void ApplyValue(bool raise)
		{
			// The name is matched against the trimmed text, but TextValue keeps it as typed, so "
			// d1 " binds a variable named d1. With a null document no variable binds, and the
			// first of several equal names wins.
			string text = owner.VarEditText ?? string.Empty;
			Variable = document?.GetVariables().FirstOrDefault(v => v.Name == text.Trim());
			TextValue = text;
			// Text that is neither a variable nor a number leaves DoubleValue unchanged: "abc"
			// typed after 3 keeps 3.
			if (Variable != null)
				DoubleValue = Variable.RealValue;
			else if (ParseValue(text, out double value))
				DoubleValue = value;
			if (raise)
				OnValueChanged?.Invoke(this, EventArgs.Empty);
		}

		protected virtual bool ParseValue(string text, out double value)
		{
			// The current culture is tried first, then the invariant one. With a decimal-comma
			// culture, "1,5" reads as 1.5, and "1.5" also reads as 1.5 through the invariant pass.
			return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
				|| double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}
	}

	/// <summary>
	/// Numeric text; the spinner steps the value by Increment within MinValue..MaxValue, or walks
	/// the value list.
	/// </summary>
	public class NumericVariableEditControl : BaseEditControl
	{
		public NumericVariableEditControl(Document document, IParameterInterface owner) : base(document, owner)
		{
			var spinner = owner.SpinnerCtrl;
			if (spinner != null)
				spinner.Spin += (s, e) => Spin(e.Direction == SpinDirection.Increase);
		}

		/// <summary>
		/// The defaults leave the value effectively unclamped until MinValue and MaxValue are set.
		/// </summary>
		public double MinValue { get; set; } = double.MinValue;
		public double MaxValue { get; set; } = double.MaxValue;
		public double DefIncrement { get; set; } = 1;
		public double Increment { get; set; } = 1;
		public DocEditIniFileManager.SpinAction SpinAction { get; set; }

		public void Spin(bool up)
		{
			// Applying without raising makes a typed but not yet applied value the base of the
			// step.
			ApplyValue(false);
			var list = owner.ValueListManager;
			// The value list is used only with the ValueList action and a non-empty list.
			// Otherwise the value steps numerically: 9.5 with Increment 1 and MaxValue 10 gives
			// 10, not 10.5. A numeric step writes a number over a bound variable's name, so the
			// next apply drops the binding.
			if (SpinAction == DocEditIniFileManager.SpinAction.ValueList && list != null && !list.Empty)
				owner.VarEditText = up ? list.Next(TextValue) : list.Prev(TextValue);
			else
				owner.VarEditText = FormatValue(Math.Min(MaxValue, Math.Max(MinValue, DoubleValue + (up ? Increment : -Increment))));
			ApplyValue(true);
		}
	}

	/// <summary>
	/// Font size: numeric text, stepped as any number.
	/// </summary>
	public class FontSizeVariableEditControl : NumericVariableEditControl
	{
		public FontSizeVariableEditControl(Document document, IParameterInterface owner) : base(document, owner)
		{
		}
	}

	/// <summary>
	/// Free text or a text variable's name.
	/// </summary>
	public class StringVariableEditControl : BaseEditControl
	{
		public StringVariableEditControl(Document document, IParameterInterface owner) : base(document, owner)
		{
		}
	}

	/// <summary>
	/// Compound string: text with {variable} references, kept as written.
	/// </summary>
	public class CompoundStringEditControl : BaseEditControl
	{
		public CompoundStringEditControl(Document document, IParameterInterface owner) : base(document, owner)
		{
		}
	}
}
