using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// A colour input: the text box takes an index or "R,G,B"; the button beside it opens the
	/// ColorListPopup with the owner's colours, or the default and custom colours.
	/// </summary>
	public class InputControl : UserControl
	{
		internal readonly TextBox textBox;
		private readonly ColorListPopup _popup;

		public InputControl()
		{
			textBox = new TextBox();
			var button = new Button { Content = "\u25BC", Width = 16 };
			DockPanel.SetDock( button, Dock.Right );
			_popup = new ColorListPopup( this ) { PlacementTarget = this };
			button.Click += ( s, e ) =>
			{
				_popup.colorList.ItemsSource = ColorList;
				_popup.ColorButton_Click( s, e );
			};
			var panel = new DockPanel();
			panel.Children.Add( button );
			panel.Children.Add( textBox );
			Content = panel;
		}

		/// <summary>
		/// The colours to offer; when empty the popup offers the default and custom colours.
		/// </summary>
		public IEnumerable<IColorEntry> ColorList { get; set; }

		public Color SelectedColor { get; set; }
	}

	/// <summary>
	/// Resources shared by the popups of the input controls: a colour list shows a swatch and the
	/// colour's text.
	/// </summary>
	public static class InputControlStyle
	{
		private static ResourceDictionary s_shared;

		public static ResourceDictionary Shared
		{
			get
			{
				if( s_shared == null )
				{
					var swatch = new FrameworkElementFactory( typeof( Rectangle ) );
					swatch.SetValue( FrameworkElement.WidthProperty, 16.0 );
					swatch.SetValue( FrameworkElement.HeightProperty, 12.0 );
					swatch.SetValue( FrameworkElement.MarginProperty, new Thickness( 0, 0, 4, 0 ) );
					swatch.SetBinding( Shape.FillProperty, new Binding( "Color" ) { Converter = new ColorToBrushConverter() } );
					var text = new FrameworkElementFactory( typeof( TextBlock ) );
					text.SetBinding( TextBlock.TextProperty, new Binding( "Value" ) );
					var panel = new FrameworkElementFactory( typeof( StackPanel ) );
					panel.SetValue( StackPanel.OrientationProperty, Orientation.Horizontal );
					panel.AppendChild( swatch );
					panel.AppendChild( text );
					var listStyle = new Style( typeof( ListBox ) );
					listStyle.Setters.Add( new Setter( ItemsControl.ItemTemplateProperty, new DataTemplate { VisualTree = panel } ) );
					s_shared = new ResourceDictionary();
					s_shared[typeof( ListBox )] = listStyle;
				}
				return s_shared;
			}
		}

		private sealed class ColorToBrushConverter : IValueConverter
		{
			public object Convert( object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture )
			{
				return value is Color c ? new SolidColorBrush( c ) : null;
			}

			public object ConvertBack( object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture )
			{
				return ( value as SolidColorBrush )?.Color;
			}
		}
	}

	/// <summary>
	/// A colour of the host's colour table, written as its index.
	/// </summary>
	public class ColorEntry : IColorEntry
	{
		public Color Color { get; set; }

		public string Value { get; set; }
	}

	/// <summary>
	/// The default panel of ColorListPopup: the host's standard colours and the custom colours
	/// of the colour dialog, which are kept for the next time the panel opens.
	/// </summary>
	public class DefaultColorsVM : SimpleNotifyPropertyChanged
	{
		/// <summary>The number of standard colours offered (the first entries of the host's colour table).</summary>
		private const int DefaultColorCount = 16;

		private static int[] s_customColors = new int[0];
		private int[] _customColors = s_customColors;

		public Color CurrentColor { get; set; }

		public List<IColorEntry> DefaultColors => Enumerable.Range( 0, DefaultColorCount ).Select( i =>
		{
			System.Drawing.Color c = SelroLia.Drawing.StandardColors.ColorFromIndex( i );
			return (IColorEntry)new ColorEntry { Color = Color.FromRgb( c.R, c.G, c.B ), Value = i.ToString() };
		} ).ToList();

		/// <summary>
		/// The colour dialog's custom colours (0x00BBGGRR each).
		/// </summary>
		public int[] CustomColors
		{
			get => _customColors;
			set
			{
				if( ChangeAndRaise( ref _customColors, value ?? new int[0] ) )
					NotifyPropertyChanged( nameof( CustomColorEntries ) );
			}
		}

		public List<IColorEntry> CustomColorEntries => _customColors.Where( c => c != 0xFFFFFF ).Select( c =>
		{
			var color = Color.FromRgb( (byte)c, (byte)( c >> 8 ), (byte)( c >> 16 ) );
			return (IColorEntry)new ColorEntry { Color = color, Value = string.Format( "{0},{1},{2}", color.R, color.G, color.B ) };
		} ).ToList();

		/// <summary>
		/// Keeps the custom colours for the next panel.
		/// </summary>
		public void SaveState()
		{
			s_customColors = _customColors;
		}
	}
}
