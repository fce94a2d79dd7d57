/*
 * Edits coordinate pairs in the property grid, where property names containing XL/YL mark low ends
 * and XH/YH mark high ends. Changing a low end moves its high partner by the same amount, so the
 * extent stays the same. A high end with no variable is shown and entered as a length, meaning
 * high minus low, and is stored again by adding the low end. Partner values are found by scanning
 * the PropertyGridSearch's selected object for a property whose name contains the partner tag.
 * After each change the grid's Update refreshes the other rows, and UpdateParameterSource re-reads
 * the shown value.
 */
using System;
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

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
  public class ParameterControlSizeForOptions : ParameterControl, ITypeEditor
  {
    /// <summary>
    /// ResolveEditor sets this once from the property name, before InitControl, because init and
    /// apply switch on it.
    /// </summary>
    private ParameterControlSizeForOptions.ParamType paramType;
    protected TextBox textBoxControl;
    private PropertyItem _propertyItem;

    protected override SelroLia.Configuration.Units PageUnit
    {
      get
      {
        StatusPropertiesWindow parent = Utils.FindParent<StatusPropertiesWindow>(this._propertyItem);
        return parent != null ? parent.ViewModel.GetEditPropertis()?.Paper.Measure ?? SelroLia.Configuration.Units.Undefined : SelroLia.Configuration.Units.Undefined;
      }
    }

    private DoubleParameter AsDouble => this.Parameter as DoubleParameter;

    public override Document Document => this.Parameter?.Document;

    public override bool IsNumericVar => true;

    /// <summary>
    /// Uses the same encoding as the options editor, where a stored spin action of 10 or more hides
    /// the spinner.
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

    public ParameterControlSizeForOptions()
    {
      this.textBoxControl = new TextBox();
      this.textBoxControl.VerticalContentAlignment = VerticalAlignment.Center;
      this.textBoxControl.BorderThickness = new Thickness(0.0);
      this.textBoxControl.Padding = new Thickness(2.0, 0.0, 0.0, 0.0);
      this.frameworkElementControl = (FrameworkElement) this.textBoxControl;
      this.InitFrameworkElementControl();
    }

    /// <summary>
    /// Returns the first property of the selected object, in TypeDescriptor order, whose name
    /// contains the tag, or null when there is no grid, no selection, no match, or the value is not
    /// a DoubleParameter; callers read .Value directly.
    /// </summary>
    private DoubleParameter GetParameter(ParameterControlSizeForOptions.ParamType param)
    {
      PropertyGridSearch parent = Utils.FindParent<PropertyGridSearch>(this._propertyItem);
      if (parent != null)
      {
        object selectedObject = parent.SelectedObject;
        if (selectedObject != null)
        {
          foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(selectedObject))
          {
            if (property.Name.IndexOf(param.ToString()) >= 0)
              return property.GetValue(selectedObject) as DoubleParameter;
          }
        }
      }
      return (DoubleParameter) null;
    }

    /// <summary>
    /// Tags are tried in enum order, starting with NONE, and the first one contained in the
    /// property name wins, so "AreaXH" gives XH.
    /// </summary>
    private ParameterControlSizeForOptions.ParamType GetCurentParameterType()
    {
      foreach (object obj in Enum.GetValues(typeof (ParameterControlSizeForOptions.ParamType)))
      {
        if (this._propertyItem.PropertyDescriptor.Name.IndexOf(obj.ToString()) >= 0)
          return (ParameterControlSizeForOptions.ParamType) obj;
      }
      return ParameterControlSizeForOptions.ParamType.NONE;
    }

    public override void InitControl()
    {
      if (this.Parameter == null)
        return;
      // Only double parameters get an edit control, and otherwise control stays null and OnChange
      // does nothing.
      if (this.AsDouble != null)
      {
        NumericVariableEditControl variableEditControl = new NumericVariableEditControl(this.Parameter.Document, (ParameterControl) this);
        CustomDoubleRangeAttribute doubleRangeAttribute = this._propertyItem.PropertyDescriptor.Attributes.OfType<CustomDoubleRangeAttribute>().FirstOrDefault<CustomDoubleRangeAttribute>();
        if (doubleRangeAttribute != null)
        {
          variableEditControl.MaxValue = doubleRangeAttribute.Max;
          variableEditControl.MinValue = doubleRangeAttribute.Min;
          variableEditControl.DefIncrement = doubleRangeAttribute.Step;
        }
        variableEditControl.Increment = DocEditIniFileManager.ReadIncrement(this.PropertyID, variableEditControl.DefIncrement, this.PageUnit);
        this._spinAction = (int) DocEditIniFileManager.ReadSpinAction(this.PropertyID, (int) variableEditControl.SpinAction, this.PageUnit);
        // A stored 12, for example, hides the spinner and sets SpinAction 2.
        if (this._spinAction >= 10)
          variableEditControl.SpinAction = (DocEditIniFileManager.SpinAction) (this._spinAction - 10);
        else
          variableEditControl.SpinAction = (DocEditIniFileManager.SpinAction) this._spinAction;
        this.control = (BaseEditControl) variableEditControl;
        // init needs the control assigned above, because it writes the displayed value into it.
        this.init();
      }
      base.InitControl();
    }

    protected override void OnChange(BaseEditControl changedControl)
    {
      if (this.Parameter == null || this.control == null)
        return;
      // apply runs before the variable is stored, while the control still holds the freshly
      // entered number.
      if (this.AsDouble != null)
        this.apply();
      ((Parameter as VarParameter)).Variable = this.control.Variable;
      // Update lets the grid redisplay the partner row that apply may have changed.
      PropertyGridSearch parent = Utils.FindParent<PropertyGridSearch>(this._propertyItem);
      if (parent == null)
        return;
      parent.Update();
    }

    /// <summary>
    /// Re-reads the shown value, for example to refresh a high end's length after its low partner
    /// has changed.
    /// </summary>
    public void UpdateParameterSource()
    {
      if (this.Parameter == null || this.AsDouble == null)
        return;
      this.init();
    }

    public FrameworkElement ResolveEditor(PropertyItem propertyItem)
    {
      this._propertyItem = propertyItem;
      this.paramType = this.GetCurentParameterType();
      this.SetParameter(((CustomPropertyItem) propertyItem).Value as VarParameter, propertyItem);
      this.InitControl();
      return (FrameworkElement) this;
    }

    private void apply()
    {
      // Partners cannot be looked up without the grid, so nothing is written in that case.
      if (Utils.FindParent<PropertyGridSearch>(this._propertyItem) == null)
        return;
      switch (this.paramType)
      {
        case ParameterControlSizeForOptions.ParamType.XL:
          // The partner is read before the low end is overwritten, which preserves the extent:
          // with XL 10, XH 50 and a new value of 15, XH becomes 50 - 10 + 15 = 55 and XL becomes
          // 15, so the length stays 40.
          this.GetParameter(ParameterControlSizeForOptions.ParamType.XH).Value = this.GetParameter(ParameterControlSizeForOptions.ParamType.XH).Value - this.AsDouble.Value + this.control.DoubleValue;
          this.AsDouble.Value = this.control.DoubleValue;
          break;
        case ParameterControlSizeForOptions.ParamType.YL:
          this.GetParameter(ParameterControlSizeForOptions.ParamType.YH).Value = this.GetParameter(ParameterControlSizeForOptions.ParamType.YH).Value - this.AsDouble.Value + this.control.DoubleValue;
          this.AsDouble.Value = this.control.DoubleValue;
          break;
        case ParameterControlSizeForOptions.ParamType.XH:
          // A high end bound to a variable is stored as entered, and otherwise the entered length
          // plus the low end is stored: XL 15 and an entered 40 store XH 55.
          if (this.control.Variable != null)
          {
            this.AsDouble.Value = this.control.DoubleValue;
            break;
          }
          this.AsDouble.Value = this.control.DoubleValue + this.GetParameter(ParameterControlSizeForOptions.ParamType.XL).Value;
          break;
        case ParameterControlSizeForOptions.ParamType.YH:
          // The Y high end follows the same rule against YL.
          if (this.control.Variable != null)
          {
            this.AsDouble.Value = this.control.DoubleValue;
            break;
          }
          this.AsDouble.Value = this.control.DoubleValue + this.GetParameter(ParameterControlSizeForOptions.ParamType.YL).Value;
          break;
      }
    }

    private void init()
    {
      // Low ends and variable-bound high ends show their raw value, and a plain high end shows its
      // length, so XH 55 with XL 15 shows 40.
      switch (this.paramType)
      {
        case ParameterControlSizeForOptions.ParamType.XL:
        case ParameterControlSizeForOptions.ParamType.YL:
          this.control.InitValue(this.AsDouble);
          break;
        case ParameterControlSizeForOptions.ParamType.XH:
          double num = this.GetParameter(ParameterControlSizeForOptions.ParamType.XL).Value;
          if ((this.AsDouble as VarParameter).Variable == null)
          {
            this.control.InitValue((Variable) null, this.AsDouble.Value - this.GetParameter(ParameterControlSizeForOptions.ParamType.XL).Value);
            break;
          }
          this.control.InitValue(this.AsDouble);
          break;
        case ParameterControlSizeForOptions.ParamType.YH:
          if ((this.AsDouble as VarParameter).Variable == null)
          {
            this.control.InitValue((Variable) null, this.AsDouble.Value - this.GetParameter(ParameterControlSizeForOptions.ParamType.YL).Value);
            break;
          }
          this.control.InitValue(this.AsDouble);
          break;
      }
    }

    protected override string PropertyID => this._propertyItem.PropertyDescriptor.ComponentType.Name + "_" + this._propertyItem.PropertyDescriptor.Name;

    /// <summary>
    /// The declaration order decides which tag GetCurentParameterType tries first, and NONE is the
    /// result when no tag matches.
    /// </summary>
    private enum ParamType
    {
      NONE,
      XL,
      YL,
      XH,
      YH,
    }
  }
}
