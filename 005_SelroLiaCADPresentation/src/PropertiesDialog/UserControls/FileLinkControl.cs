/*
 * Property grid editor that shows an EmbeddedFileLinkControl in place of the plain value box,
 * forwarding the grid item to it and then running the shared value-list and spinner setup.
 */
using System.Windows;
using SelroLia.Configuration;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using SelroLia.ControlService;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
	public class FileLinkControl : ParameterControl, ITypeEditor
	{
		private PropertyItem _propertyItem;

		protected EmbeddedFileLinkControl linkControl;

		public override string VarEditText
		{
			get => linkControl.TargetEdit.Text;
			set => linkControl.TargetEdit.Text = value;
		}

		public FileLinkControl()
		{
			linkControl = new EmbeddedFileLinkControl();
			frameworkElementControl = linkControl;
			InitFrameworkElementControl();
		}

		/// <summary>
		/// Left empty: value-change notifications from the edit control cause no action here.
		/// </summary>
		protected override void OnChange(BaseEditControl changedControl)
		{
			
		}

		public FrameworkElement ResolveEditor(PropertyItem propertyItem)
		{
			_propertyItem = propertyItem;
			linkControl.ResolveEditor(propertyItem);
			InitControl();
			return this;
		}

		/// <summary>
		/// Same key format as the compound string editor, available only after ResolveEditor.
		/// </summary>
		protected override string PropertyID => _propertyItem.PropertyDescriptor.ComponentType.Name + "_" + _propertyItem.PropertyDescriptor.Name;
    }
}
