/*
 * Property grid editor for compound string parameters. ResolveEditor stores the grid item, takes
 * its value as the parameter, hands the item to the embedded compound control and then builds the
 * edit control. Edits come back through OnChange, which writes the edited text into the parameter
 * and raises the grid's value-changed event.
 */
using System.Windows;
using SelroLia.Configuration;
using SelroLia.Model;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using SelroLia.ControlService;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
	public class CompoundStringParameterControl : CompoundStringParameterControlBase, ITypeEditor
    {
        private PropertyItem _propertyItem;

		private CompoundStringParameter CompStrParam => Parameter as CompoundStringParameter;

		public override Document Document => Parameter == null ? null : Parameter.Document;

		public CompoundStringParameterControl()
		{

        }

	    public override void InitControl()
        {
            if (Parameter != null)
            {
                // Only a CompoundStringParameter gets an edit control; other parameters still get
                // the shared value list and spinner setup from the base.
                if (CompStrParam != null)
                {
                    control = new CompoundStringEditControl(Parameter.Document, this);
                    control.InitValue(CompStrParam);
                }
                base.InitControl();
            }
        }

        protected override void OnChange(BaseEditControl changedControl)
        {
            if (Parameter != null && control != null)
            {
                if (CompStrParam != null)
                {
                    CompStrParam.Value = control.TextValue;
                }
                // The old and new value arguments are both the item's current value; the change
                // itself was already written into the parameter just above.
                RaiseEvent(new PropertyValueChangedEventArgs(PropertyGrid.PropertyValueChangedEvent, _propertyItem,
                    ((CustomPropertyItem)_propertyItem).Value, ((CustomPropertyItem)_propertyItem).Value));
            }
        }

        public FrameworkElement ResolveEditor(PropertyItem propertyItem)
        {
            _propertyItem = propertyItem;
            // SetParameter must run before InitControl, which does nothing while Parameter is
            // null; the item must be a CustomPropertyItem or the cast throws.
            SetParameter(((CustomPropertyItem)propertyItem).Value as BaseParameter, propertyItem);
            compoundControl.ResolveEditor(propertyItem);
            InitControl();
            return this;
        }

        /// <summary>
        /// Key for stored value lists and spin settings, e.g. a Line component's Name property
        /// gives "Line_Name"; it reads _propertyItem, so it works only after ResolveEditor.
        /// </summary>
        protected override string PropertyID => _propertyItem.PropertyDescriptor.ComponentType.Name + "_" + _propertyItem.PropertyDescriptor.Name;
    }
}
