using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia.Command
{
	/// This class is used in the <see cref="SelroLia.Command.SelectionFilterButton.Click"/> event.
	public sealed class SelectionFilterButtonClickEventArgs : EventArgs
	{
		private SelectionFilterButtonType _type;
		private SelectionFilterButton _button;
		private ObjectType _objectType;
		private bool _handled;
		private bool _isDoubleClick;

		/// Returns the type of a clicked button.
		public SelectionFilterButtonType ButtonType { get { return _type; } }
		
		/// Returns the clicked button which defines current filtering conditions.
		public SelectionFilterButton Button { get { return _button; } }

		/// Returns the type of clicked button (if it is object type button, or zero otherwise).
		public ObjectType ObjectType { get { return _objectType; } }

		/// If you specify this property value to true, the filter button state will not be changed automatically.
		/// Otherwise, the button will be "pressed" when pushed and vice versa. 
		/// Default value is false.
		public bool Handled { [return: MarshalAs(UnmanagedType.U1)] get { return _handled; } [param: MarshalAs(UnmanagedType.U1)] set { _handled = value; } }

		/// True if the event have fired twice: when user just click and again after double click detected.
		/// In most cases it is not interesting information, but it can be used to
		/// make it possible to turn all type of objects on/off by one click.
		public bool IsDoubleClick { [return: MarshalAs(UnmanagedType.U1)] get { return _isDoubleClick; } [param: MarshalAs(UnmanagedType.U1)] internal set { _isDoubleClick = value; } }
		
		internal SelectionFilterButtonClickEventArgs(SelectionFilterButtonType type, SelectionFilterButton button, ObjectType objectType)
		{
			_type = type;
			_button = button;
			_objectType = objectType;
			// Handled starts false, so the button toggles automatically unless a handler sets it.
			// IsDoubleClick can be set only inside this assembly, after a double click is
			// detected.
			_handled = false;
			_isDoubleClick = false;
		}
	}
}
