using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// The text box of an ObjectSelectControl row (and of its collapsed view): shows the row's
	/// object and, while edited, sends what is typed to the control's suggestion search.
	/// </summary>
	public class SearchBoxControl : UserControl
	{
		public static readonly DependencyProperty ItemProperty = DependencyProperty.Register( "Item", typeof( ObjectSelectControlItem ), typeof( SearchBoxControl ),
			new PropertyMetadata( null, ( d, e ) => ( (SearchBoxControl)d ).OnItemChanged( (ObjectSelectControlItem)e.OldValue, (ObjectSelectControlItem)e.NewValue ) ) );

		private readonly TextBox _textBox;
		private readonly Viewbox _anim;
		private bool _isMultiObjectLink;
		private bool _inEdit;

		public SearchBoxControl()
		{
			_textBox = new TextBox { IsReadOnly = true, BorderThickness = new Thickness( 0 ), VerticalContentAlignment = VerticalAlignment.Center };
			_textBox.TextChanged += TextBox_TextChanged;
			_textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
			_textBox.MouseDoubleClick += ( s, e ) => StartEdit();
			_anim = new Viewbox { Width = 12, Height = 12, Visibility = Visibility.Collapsed, Child = new Ellipse { Width = 10, Height = 10, Fill = Brushes.Gray } };
			DockPanel.SetDock( _anim, Dock.Right );
			var panel = new DockPanel();
			panel.Children.Add( _anim );
			panel.Children.Add( _textBox );
			Content = panel;
		}

		public ObjectSelectControlItem Item
		{
			get => (ObjectSelectControlItem)GetValue( ItemProperty );
			set => SetValue( ItemProperty, value );
		}

		/// <summary>
		/// Set when the control stands for several objects, so no single object is shown.
		/// </summary>
		public bool IsMultiObjectLink
		{
			get => _isMultiObjectLink;
			set
			{
				_isMultiObjectLink = value;
				UpdateText();
			}
		}

		private ObjectSelectControl Owner
		{
			get
			{
				DependencyObject d = this;
				while( d != null && !( d is ObjectSelectControl ) )
					d = VisualTreeHelper.GetParent( d ) ?? LogicalTreeHelper.GetParent( d );
				return (ObjectSelectControl)d;
			}
		}

		private void OnItemChanged( ObjectSelectControlItem oldItem, ObjectSelectControlItem newItem )
		{
			if( oldItem != null )
				oldItem.PropertyChanged -= Item_PropertyChanged;
			if( newItem != null )
				newItem.PropertyChanged += Item_PropertyChanged;
			UpdateText();
		}

		private void Item_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			if( e.PropertyName == nameof( ObjectSelectControlItem.NativeObj ) && !_inEdit )
				UpdateText();
		}

		/// <summary>
		/// Shows the object's text; the text is set with the owner's text-change block on, so it
		/// starts no search.
		/// </summary>
		private void UpdateText()
		{
			ObjectSelectControl owner = Owner;
			if( owner != null )
				owner._blockTextChange++;
			try
			{
				_textBox.Text = _isMultiObjectLink ? string.Empty : Item?.NativeObj?.ToString() ?? string.Empty;
			}
			finally
			{
				if( owner != null )
					owner._blockTextChange--;
			}
		}

		/// <summary>
		/// Makes the box editable and the owner's current search box; does nothing when the
		/// owner disables the search.
		/// </summary>
		public void StartEdit()
		{
			ObjectSelectControl owner = Owner;
			if( owner == null || owner.DisableSearch )
				return;
			if( owner.CurrentSearchBox != null && owner.CurrentSearchBox != this )
				owner.CurrentSearchBox.StopEdit();
			_inEdit = true;
			_textBox.IsReadOnly = false;
			owner.CurrentSearchBox = this;
			owner.SetCurrentSearchBox( _textBox, _anim, this );
			owner.IsInEdit = true;
			Keyboard.Focus( _textBox );
			_textBox.SelectAll();
		}

		/// <summary>
		/// Ends the edit: the search stops and the box shows its object again.
		/// </summary>
		public void StopEdit()
		{
			if( !_inEdit )
				return;
			_inEdit = false;
			_textBox.IsReadOnly = true;
			ObjectSelectControl owner = Owner;
			if( owner != null )
			{
				owner.StopSuggestionTimer();
				if( owner.CurrentSearchBox == this )
				{
					owner.CurrentSearchBox = null;
					owner.IsInEdit = false;
				}
			}
			UpdateText();
		}

		private void TextBox_TextChanged( object sender, TextChangedEventArgs e )
		{
			ObjectSelectControl owner = Owner;
			if( _inEdit && owner != null && owner._blockTextChange == 0 )
				owner.EnqueueUpdateSuggestions( true, false );
		}

		private void TextBox_PreviewKeyDown( object sender, KeyEventArgs e )
		{
			ObjectSelectControl owner = Owner;
			if( owner == null )
				return;
			if( !_inEdit )
			{
				// Typing into a shown box starts the edit; the key then goes to the box.
				if( e.Key == Key.F2 || ( e.Key == Key.Space && e.KeyboardDevice.Modifiers == ModifierKeys.Control ) )
				{
					StartEdit();
					e.Handled = true;
				}
				return;
			}
			if( owner.HandleSearchBoxKeyDown( _textBox, e ) )
			{
				e.Handled = true;
			}
			else if( e.Key == Key.Escape )
			{
				StopEdit();
				e.Handled = true;
			}
		}
	}
}
