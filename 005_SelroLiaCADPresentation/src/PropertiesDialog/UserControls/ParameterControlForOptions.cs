/*
 * Serves as the Xceed property-grid type editor for VarParameter values in the options dialog.
 * ResolveEditor stores the PropertyItem, binds the parameter and calls InitControl, which picks an
 * int, double or string edit control from the parameter's runtime type. Numeric controls take
 * their range from a custom range attribute on the property descriptor, and their increment and
 * spin action from DocEditIniFileManager, keyed by PropertyID and the page unit. OnChange writes
 * the edited value and variable back and raises the grid's PropertyValueChanged event. A stored
 * spin action of 10 or more hides the spinner and keeps the action value minus 10.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;
using SelroLia.ControlService;
using SelroLia.Model;
using IntParameter = SelroLia.Configuration.IntParameter;
using StringParameter = SelroLia.Configuration.StringParameter;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
  public class ParameterControlForOptions : ParameterControl, ITypeEditor
  {
    /// <summary>
    /// ResolveEditor sets this, and PageUnit, PropertyID and InitControl all dereference it, so
    /// ResolveEditor must run before them.
    /// </summary>
    private PropertyItem _propertyItem;
    /// <summary>
    /// InitControl sets this before calling CreateEditControl, which reads it through IsNumericVar.
    /// </summary>
    private bool _isNumericVar;
    protected TextBox textBoxControl;

    private IntParameter AsInt => this.Parameter as IntParameter;

    private DoubleParameter AsDouble => this.Parameter as DoubleParameter;

    private StringParameter AsString => this.Parameter as StringParameter;

    public override Document Document => this.Parameter?.Document;

    public override bool IsNumericVar => this._isNumericVar;

    /// <summary>
    /// The spinner is hidden when the stored spin action is 10 or more, using the encoding decoded
    /// in InitControl.
    /// </summary>
    public override bool VisibleSpinner => this._spinAction < 10;

    public override string VarEditText
    {
      get => this.textBoxControl.Text;
      set
      {
        this.textBoxControl.Text = value;
        this.SetLastCaretIndex();
      }
    }

    public override void VarEditFocus() => this.textBoxControl.Focus();

    public override void SetLastCaretIndex()
    {
      this.textBoxControl.CaretIndex = this.textBoxControl.Text.Length;
    }

    public ParameterControlForOptions()
    {
      this.textBoxControl = new TextBox();
      this.textBoxControl.VerticalContentAlignment = VerticalAlignment.Center;
      this.textBoxControl.BorderThickness = new Thickness(0.0);
      this.textBoxControl.Padding = new Thickness(2.0, 0.0, 0.0, 0.0);
      this.frameworkElementControl = (FrameworkElement) this.textBoxControl;
      this.InitFrameworkElementControl();
    }

    protected virtual BaseEditControl CreateEditControl()
    {
      // For numeric parameters InitControl casts the result to NumericVariableEditControl, so an
      // override must return a control of that type in that case.
      return !this.IsNumericVar ? (BaseEditControl) new StringVariableEditControl(this.Parameter.Document, (ParameterControl) this) : (BaseEditControl) new NumericVariableEditControl(this.Parameter.Document, (ParameterControl) this);
    }

    public override void InitControl()
    {
      NumericVariableEditControl variableEditControl = (NumericVariableEditControl) null;
      if (this.Parameter == null)
        return;
      // If the parameter is none of the three types, the control is left as it was and
      // base.InitControl still runs.
      if (this.AsInt != null)
      {
        // This is set before CreateEditControl because that method chooses the control type from
        // IsNumericVar.
        this._isNumericVar = true;
        variableEditControl = (NumericVariableEditControl) this.CreateEditControl();
        // The range attribute is optional, and without it MaxValue, MinValue and DefIncrement keep
        // the control's defaults.
        CustomIntRangeAttribute intRangeAttribute = this._propertyItem.PropertyDescriptor.Attributes.OfType<CustomIntRangeAttribute>().FirstOrDefault<CustomIntRangeAttribute>();
        if (intRangeAttribute != null)
        {
          variableEditControl.MaxValue = (double) intRangeAttribute.Max;
          variableEditControl.MinValue = (double) intRangeAttribute.Min;
          variableEditControl.DefIncrement = (double) intRangeAttribute.Step;
        }
        // The increment is read after the attribute is applied, so the attribute's Step becomes
        // the fallback when no value is stored for this property and unit.
        variableEditControl.Increment = DocEditIniFileManager.ReadIncrement(this.PropertyID, variableEditControl.DefIncrement, this.PageUnit);
        this._spinAction = (int) DocEditIniFileManager.ReadSpinAction(this.PropertyID, (int) variableEditControl.SpinAction, this.PageUnit);
        // For example, a stored 12 hides the spinner and sets SpinAction 2, while a stored 2 shows
        // the spinner with the same SpinAction 2.
        if (this._spinAction >= 10)
          variableEditControl.SpinAction = (DocEditIniFileManager.SpinAction) (this._spinAction - 10);
        else
          variableEditControl.SpinAction = (DocEditIniFileManager.SpinAction) this._spinAction;
        this.control = (BaseEditControl) variableEditControl;
        this.control.InitValue(this.AsInt);
      }
      else if (this.AsDouble != null)
      {
        this._isNumericVar = true;
        variableEditControl = (NumericVariableEditControl) this.CreateEditControl();
        // This branch follows the same steps as the int branch, except that the attribute bounds
        // are already doubles.
        CustomDoubleRangeAttribute doubleRangeAttribute = this._propertyItem.PropertyDescriptor.Attributes.OfType<CustomDoubleRangeAttribute>().FirstOrDefault<CustomDoubleRangeAttribute>();
        if (doubleRangeAttribute != null)
        {
          variableEditControl.MaxValue = doubleRangeAttribute.Max;
          variableEditControl.MinValue = doubleRangeAttribute.Min;
          variableEditControl.DefIncrement = doubleRangeAttribute.Step;
        }
        variableEditControl.Increment = DocEditIniFileManager.ReadIncrement(this.PropertyID, variableEditControl.DefIncrement, this.PageUnit);
        this._spinAction = (int) DocEditIniFileManager.ReadSpinAction(this.PropertyID, (int) variableEditControl.SpinAction, this.PageUnit);
        if (this._spinAction >= 10)
          variableEditControl.SpinAction = (DocEditIniFileManager.SpinAction) (this._spinAction - 10);
        else
          variableEditControl.SpinAction = (DocEditIniFileManager.SpinAction) this._spinAction;
        this.control = (BaseEditControl) variableEditControl;
        this.control.InitValue(this.AsDouble);
      }
      else if (this.AsString != null)
      {
        this._isNumericVar = false;
        // String parameters get no range, increment or spin settings.
        this.control = (BaseEditControl) (StringVariableEditControl) this.CreateEditControl();
        this.control.InitValue(this.AsString);
      }
      base.InitControl();
    }

    protected override void OnChange(BaseEditControl changedControl)
    {
      // Nothing is written until ResolveEditor has bound a parameter and InitControl has built a
      // control.
      if (this.Parameter == null || this.control == null)
        return;
      if (this.AsInt != null)
        this.AsInt.Value = this.control.IntValue;
      else if (this.AsDouble != null)
        this.AsDouble.Value = this.control.DoubleValue;
      else if (this.AsString != null)
        this.AsString.Value = this.control.TextValue;
      (this.Parameter as VarParameter).Variable = this.control.Variable;
      // The current item value is passed as both the old and the new value, so listeners learn
      // that the property changed but cannot compare the two values.
      this.RaiseEvent((RoutedEventArgs) new PropertyValueChangedEventArgs(PropertyGrid.PropertyValueChangedEvent, (object) this._propertyItem, (object) ((CustomPropertyItem) this._propertyItem).Value, (object) ((CustomPropertyItem) this._propertyItem).Value));
    }

    public FrameworkElement ResolveEditor(PropertyItem propertyItem)
    {
      // The item is stored first because the InitControl call below reads its descriptor.
      this._propertyItem = propertyItem;
      // A value that is not a VarParameter becomes null here, and InitControl then returns without
      // building a control.
      this.SetParameter(((CustomPropertyItem) propertyItem).Value as VarParameter, propertyItem);
      this.InitControl();
      return (FrameworkElement) this;
    }

    protected override SelroLia.Configuration.Units PageUnit
    {
      get
      {
        // Walks up from the property item to the StatusPropertiesWindow and takes the paper
        // measure of the edited properties, falling back to Undefined when the window or the
        // properties are missing.
        StatusPropertiesWindow parent = Utils.FindParent<StatusPropertiesWindow>(this._propertyItem);
        return parent != null ? parent.ViewModel.GetEditPropertis()?.Paper.Measure ?? SelroLia.Configuration.Units.Undefined : SelroLia.Configuration.Units.Undefined;
      }
    }

    /// <summary>
    /// The key joins the component type name and the property name, so a type Grid with property
    /// Width gives "Grid_Width".
    /// </summary>
    protected override string PropertyID => this._propertyItem.PropertyDescriptor.ComponentType.Name + "_" + this._propertyItem.PropertyDescriptor.Name;
  }
}
