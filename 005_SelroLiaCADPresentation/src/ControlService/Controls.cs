using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using SelroLia.CAD.Presentation.PropertiesDialog.UserControls;
using SelroLia.Configuration;
using SelroLia.Model;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Image = System.Windows.Controls.Image;

namespace SelroLia.ControlService
{
	/// <summary>
	/// Text box of a compound string; its tool tip shows the string as the drawing shows it.
	/// </summary>
	public class CompoundStringControl : ContentControl
	{
		private PropertyItem _propertyItem;

		public CompoundStringControl()
		{
			TargetEdit = new TextBox { BorderThickness = new Thickness(0), VerticalContentAlignment = VerticalAlignment.Center };
			TargetEdit.ToolTipOpening += (s, e) =>
			{
				var parameter = _propertyItem?.Value as CompoundStringParameter;
				TargetEdit.ToolTip = GetExplodedContentImage(parameter != null ? parameter.Document : Document, TargetEdit.Text, true);
			};
			TargetEdit.ToolTip = string.Empty;
			Content = TargetEdit;
		}

		public TextBox TargetEdit { get; private set; }

		/// <summary>
		/// Document the string's variables belong to, where no property item gives one.
		/// </summary>
		public Document Document { get; set; }

		public void ResolveEditor(PropertyItem propertyItem)
		{
			_propertyItem = propertyItem;
		}

		public void HideToolTip()
		{
			if (TargetEdit.ToolTip is ToolTip toolTip)
				toolTip.IsOpen = false;
		}

		/// <summary>
		/// The string drawn as the document draws compound text, or null when it gives no picture.
		/// </summary>
		public static Image GetExplodedContentImage(Document document, string str, bool stretch)
		{
			if (string.IsNullOrEmpty(str))
				return null;
			using (System.Drawing.Image picture = CompoundStringParameter.GetExplodedImage(document, str))
			{
				if (picture == null)
					return null;
				var bitmap = new BitmapImage();
				using (var stream = new MemoryStream())
				{
					picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
					stream.Position = 0;
					bitmap.BeginInit();
					bitmap.CacheOption = BitmapCacheOption.OnLoad;
					bitmap.StreamSource = stream;
					bitmap.EndInit();
				}
				return new Image { Source = bitmap, Stretch = stretch ? System.Windows.Media.Stretch.Uniform : System.Windows.Media.Stretch.None };
			}
		}
	}

	/// <summary>
	/// Path of a file link parameter, edited as text, with a button that picks the file.
	/// </summary>
	public class EmbeddedFileLinkControl : DockPanel
	{
		public EmbeddedFileLinkControl()
		{
			var browse = new Button { Content = "...", Width = 16 };
			browse.Click += (s, e) =>
			{
				var dialog = new Microsoft.Win32.OpenFileDialog { FileName = TargetEdit.Text };
				if (dialog.ShowDialog() == true)
					TargetEdit.Text = dialog.FileName;
			};
			SetDock(browse, Dock.Right);
			Children.Add(browse);
			TargetEdit = new TextBox { BorderThickness = new Thickness(0), VerticalContentAlignment = VerticalAlignment.Center };
			Children.Add(TargetEdit);
		}

		public TextBox TargetEdit { get; private set; }

		public void ResolveEditor(PropertyItem propertyItem)
		{
			var binding = new Binding("Value.FilePath") { Source = propertyItem, Mode = propertyItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay };
			BindingOperations.SetBinding(TargetEdit, TextBox.TextProperty, binding);
		}
	}

	/// <summary>
	/// Drop-down list of the document's variables; a click puts the name into the parameter control.
	/// </summary>
	public class VariableListControl : ListBox
	{
		private ParameterControl _parameterControl;

		public ParameterControl ParameterControl
		{
			get { return _parameterControl; }
			set
			{
				_parameterControl = value;
				ItemsSource = value?.Document?.GetVariables().Select(v => v.Name).ToList();
			}
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			if (SelectedItem is string name && _parameterControl != null)
			{
				_parameterControl.VarEditText = name;
				_parameterControl.Control?.ApplyValue(true);
				_parameterControl.PopupCtrl.IsOpen = false;
			}
		}
	}
}
