// Stand-in for the third-party WPF toolkit (not served by the package registry here): only the members this program uses.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
	public enum SpinDirection
	{
		Increase,
		Decrease
	}

	public class SpinEventArgs : RoutedEventArgs
	{
		public SpinEventArgs(SpinDirection direction)
		{
			Direction = direction;
		}
		public SpinDirection Direction { get; private set; }
	}

	/// <summary>
	/// Content control that spins its content: the Up and Down keys raise Spin.
	/// </summary>
	public class ButtonSpinner : ContentControl
	{
		public static readonly DependencyProperty ShowButtonSpinnerProperty =
			DependencyProperty.Register(nameof(ShowButtonSpinner), typeof(bool), typeof(ButtonSpinner), new PropertyMetadata(true));

		public bool ShowButtonSpinner
		{
			get { return (bool)GetValue(ShowButtonSpinnerProperty); }
			set { SetValue(ShowButtonSpinnerProperty, value); }
		}

		public event EventHandler<SpinEventArgs> Spin;

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (e.Key == Key.Up || e.Key == Key.Down)
			{
				Spin?.Invoke(this, new SpinEventArgs(e.Key == Key.Up ? SpinDirection.Increase : SpinDirection.Decrease));
				e.Handled = true;
			}
		}
	}
}
