/*
 * Routed event arguments carrying three change flags (unit, text, value), set once in the
 * constructor and read-only to handlers.
 */
using System.Windows;

namespace SelroLia.CAD.Presentation.StdCmd
{
    public class CustomTextBoxValueChangedEventArgs : RoutedEventArgs
	{
		/// <summary>
		/// Arguments go in the order unit, text, value, and several flags may be true together.
		/// </summary>
		public CustomTextBoxValueChangedEventArgs( RoutedEvent routedEvent, bool unitChanged, bool textChanged, bool valueChanged ) :
			base(routedEvent)
		{
			UnitChanged = unitChanged;
			ValueChanged = valueChanged;
			TextChanged = textChanged;
		}

		public bool UnitChanged { get; private set; }
		public bool TextChanged { get; private set; }
		public bool ValueChanged { get; private set; }
	}
}
