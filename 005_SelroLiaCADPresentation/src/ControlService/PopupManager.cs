using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SelroLia.Model;

namespace SelroLia.ControlService
{
	/// <summary>
	/// Modal pop-up lists shown at a control's screen rectangle.
	/// </summary>
	public static class PopupManager
	{
		/// <summary>
		/// The value chosen from the list, or null when the list is closed without a choice.
		/// </summary>
		public static MenuItem ShowEditListPopup(EditListPopupProperties data)
		{
			var list = new ListBox { ItemsSource = data.Items.Where(i => i.Type != MenuItem.MenuType.Separator), DisplayMemberPath = nameof(MenuItem.Header) };
			var window = new Window
			{
				WindowStyle = WindowStyle.None,
				ResizeMode = ResizeMode.NoResize,
				ShowInTaskbar = false,
				SizeToContent = SizeToContent.WidthAndHeight,
				WindowStartupLocation = WindowStartupLocation.Manual,
				Left = data.ControlRectangle.Left,
				Top = data.ControlRectangle.Bottom,
				MinWidth = data.ControlRectangle.Width,
				Content = list
			};
			MenuItem result = null;
			list.MouseUp += (s, e) => { result = list.SelectedItem as MenuItem; window.Close(); };
			window.Deactivated += (s, e) => { if (window.IsVisible) window.Close(); };
			window.ShowDialog();
			return result;
		}

		/// <summary>
		/// The host's material library pop-up; true when a material was chosen into data.Material.
		/// </summary>
		public static bool ShowMaterialSelectPopup(MaterialPopupProperties data)
		{
			string material = data.Material;
			bool chosen = NativePresentation.ShowMaterialSelectPopup(data.ParentHWND, data.ControlRectangle, (int)data.SelectMode, ref material);
			if (chosen)
				data.Material = material;
			return chosen;
		}
	}

	public class EditListPopupProperties
	{
		public List<MenuItem> Items { get; set; }
		public System.Drawing.Rectangle ControlRectangle { get; set; }
	}

	public enum MaterialSelectMode
	{
		All,
		Document,
		Library
	}

	public class MaterialPopupProperties
	{
		public Document Document { get; set; }
		public System.Drawing.Rectangle ControlRectangle { get; set; }
		public string Material { get; set; }
		public IntPtr ParentHWND { get; set; }
		public MaterialSelectMode SelectMode { get; set; }
	}
}
