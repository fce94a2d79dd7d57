// Stand-in for the third-party WPF toolkit (not served by the package registry here): only the members this program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
	public delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);

	public class PropertyValueChangedEventArgs : RoutedEventArgs
	{
		public PropertyValueChangedEventArgs(RoutedEvent routedEvent, object source, object oldValue, object newValue)
			: base(routedEvent, source)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}

	/// <summary>
	/// Row of the grid that edits one property of the selected object.
	/// </summary>
	public class CustomPropertyItem : ContentControl
	{
		public object Value { get; set; }
		public bool IsReadOnly { get; set; }
	}

	public class PropertyItem : CustomPropertyItem
	{
		public PropertyItem(object instance, PropertyDescriptor descriptor)
		{
			Instance = instance;
			PropertyDescriptor = descriptor;
			IsReadOnly = descriptor.IsReadOnly;
			Value = descriptor.GetValue(instance);
		}
		public object Instance { get; private set; }
		public PropertyDescriptor PropertyDescriptor { get; private set; }
	}

	/// <summary>
	/// Lists the browsable properties of SelectedObject, each with the editor its EditorAttribute
	/// names (an ITypeEditor), and raises PropertyValueChangedEvent when an editor reports a change.
	/// </summary>
	public class PropertyGrid : ItemsControl
	{
		public static readonly RoutedEvent PropertyValueChangedEvent = EventManager.RegisterRoutedEvent(
			"PropertyValueChanged", RoutingStrategy.Bubble, typeof(PropertyValueChangedEventHandler), typeof(PropertyGrid));

		public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
			nameof(SelectedObject), typeof(object), typeof(PropertyGrid), new PropertyMetadata(null, (d, e) => ((PropertyGrid)d).Update()));

		public event PropertyValueChangedEventHandler PropertyValueChanged
		{
			add { AddHandler(PropertyValueChangedEvent, value); }
			remove { RemoveHandler(PropertyValueChangedEvent, value); }
		}

		public object SelectedObject
		{
			get { return GetValue(SelectedObjectProperty); }
			set { SetValue(SelectedObjectProperty, value); }
		}

		public List<PropertyItem> Properties { get; } = new List<PropertyItem>();

		/// <summary>
		/// Rebuilds the rows from SelectedObject.
		/// </summary>
		public void Update()
		{
			Properties.Clear();
			Items.Clear();
			if (SelectedObject == null)
				return;
			foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(SelectedObject))
			{
				if (!pd.IsBrowsable)
					continue;
				var item = new PropertyItem(SelectedObject, pd);
				var editor = pd.GetEditor(typeof(ITypeEditor)) as ITypeEditor;
				if (editor == null)
				{
					var attr = pd.Attributes[typeof(EditorAttribute)] as EditorAttribute;
					var type = attr != null ? Type.GetType(attr.EditorTypeName) : null;
					if (type != null)
						editor = Activator.CreateInstance(type) as ITypeEditor;
				}
				item.Content = editor != null ? editor.ResolveEditor(item) : (object)new TextBlock { Text = Convert.ToString(item.Value) };
				Properties.Add(item);
				Items.Add(item);
			}
		}
	}
}

namespace Xceed.Wpf.Toolkit.PropertyGrid.Editors
{
	/// <summary>
	/// Builds the control that edits one property item.
	/// </summary>
	public interface ITypeEditor
	{
		FrameworkElement ResolveEditor(PropertyItem propertyItem);
	}
}
