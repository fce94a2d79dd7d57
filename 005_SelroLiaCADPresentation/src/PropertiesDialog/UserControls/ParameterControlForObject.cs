/*
 * Edits the ParameterForControl of an IObjectParameterInterface through an embedded text box. Init
 * stores the document and the text-mode flag, and that flag chooses between a string and a numeric
 * edit control. Setting the ObjectParameter dependency property triggers Reinit, which builds the
 * control if needed and pushes the parameter's Variable, Text and Value into it. OnChange copies
 * the control's variable, number and text back and then reassigns ParameterForControl, so the
 * owning object's setter sees the edit. Init must run before the control is built, because the
 * edit-control constructors take this Document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using SelroLia.Configuration;
using SelroLia.ControlService;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
  public class ParameterControlForObject : ParameterControl
  {
    /// <summary>
    /// The change callback makes any new ObjectParameter value reload the edit control through
    /// Reinit.
    /// </summary>
    public static readonly DependencyProperty ObjectParameterProperty = DependencyProperty.Register("ObjectParameter", typeof(IObjectParameterInterface), typeof(ParameterControlForObject), new PropertyMetadata(new PropertyChangedCallback(ObjectParameterChanged)));
    private List<SelroLia.ControlService.MenuItem> _overrideMenuItems;
    /// <summary>
    /// The spinner shows by default and is hidden only after SetVisibleSpinner(false).
    /// </summary>
    private bool _visibleSpinner = true;
    private Document _document;
    private TextBox textBoxControl;
    /// <summary>
    /// This flag selects a StringVariableEditControl when true and a NumericVariableEditControl
    /// when false, and IsNumericVar reports its inverse.
    /// </summary>
    private bool _textMode;

    public IObjectParameterInterface ObjectParameter
    {
      get
      {
        return this.GetValue(ParameterControlForObject.ObjectParameterProperty) as IObjectParameterInterface;
      }
    }

    private static void ObjectParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // Dependency objects of any other type are ignored.
      if (!(d is ParameterControlForObject controlForObject))
        return;
      controlForObject.Reinit();
    }

    public override string VarEditText
    {
      get => this.textBoxControl.Text;
      set
      {
        this.textBoxControl.Text = value;
        // The caret moves to the end so typing continues after the assigned text.
        this.SetLastCaretIndex();
      }
    }

    public override void VarEditFocus() => this.textBoxControl.Focus();

    public override void SetLastCaretIndex()
    {
      this.textBoxControl.CaretIndex = this.textBoxControl.Text.Length;
    }

    /// <summary>
    /// Clears the edit control to no variable and 0.0, and expects a control to exist already.
    /// </summary>
    public void Deactivate() => this.control.InitValue((Variable) null, 0.0);

    public ParameterControlForObject()
    {
      this.textBoxControl = new TextBox();
      this.textBoxControl.VerticalContentAlignment = VerticalAlignment.Center;
      this.textBoxControl.BorderThickness = new Thickness(0.0);
      this.textBoxControl.Padding = new Thickness(2.0, 0.0, 0.0, 0.0);
      // The text box has to become the framework element before InitFrameworkElementControl runs
      // on it.
      this.frameworkElementControl = (FrameworkElement) this.textBoxControl;
      this.InitFrameworkElementControl();
    }

    public override Document Document => this._document;

    public override bool IsNumericVar => !this._textMode;

    public override bool VisibleSpinner => this._visibleSpinner;

    public void SetVisibleSpinner(bool visible)
    {
      this._visibleSpinner = visible;
    }

    protected override List<SelroLia.ControlService.MenuItem> GetValueListMenu()
    {
      // A list set through SetValueListMenuItems replaces the base value menu, and until then the
      // base list is used.
      return this._overrideMenuItems != null ? this._overrideMenuItems : base.GetValueListMenu();
    }

    public void SetValueListMenuItems(IEnumerable<string> values)
    {
      // Null removes the override, and otherwise each string becomes one Value-type menu item.
      if (values == null)
        this._overrideMenuItems = (List<SelroLia.ControlService.MenuItem>) null;
      else
        this._overrideMenuItems = new List<SelroLia.ControlService.MenuItem>(values.Select<string, SelroLia.ControlService.MenuItem>((Func<string, SelroLia.ControlService.MenuItem>) (v => new SelroLia.ControlService.MenuItem(v, SelroLia.ControlService.MenuItem.MenuType.Value))));
    }

    public void Init(Document document, bool textMode, string propID)
    {
      // Document and mode are stored before InitControl, because the control constructors read
      // Document and InitControl branches on _textMode.
      this._document = document;
      this.propertyID = propID;
      this._textMode = textMode;
      this.InitControl();
    }

    private void Reinit()
    {
      // InitControl returns early while ObjectParameter is null, so control can still be null
      // here, which is why it is checked again below.
      if (this.control == null)
        this.InitControl();
      if (this.ObjectParameter == null)
        return;
      ModelParameterEx parameterForControl = this.ObjectParameter.ParameterForControl;
      if (parameterForControl == null || this.control == null)
        return;
      // The text form is passed first and the numeric form second, whatever the text mode.
      this.control.InitValue(parameterForControl.Variable, parameterForControl.Text);
      this.control.InitValue(parameterForControl.Variable, parameterForControl.Value);
    }

    public void CreateNumericVariableControl()
    {
      // An existing numeric control is kept, so repeated InitControl calls reuse the same instance
      // instead of rebuilding it.
      if (this.control is NumericVariableEditControl)
        return;
      this.control = (BaseEditControl) new NumericVariableEditControl(this.Document, (ParameterControl) this);
      base.InitControl();
    }

    public void CreateTextControl()
    {
      if (this.control is StringVariableEditControl)
        return;
      this.control = (BaseEditControl) new StringVariableEditControl(this.Document, (ParameterControl) this);
      base.InitControl();
    }

    public override void InitControl()
    {
      if (this.ObjectParameter == null)
        return;
      // Text mode reads the Text of the parameter, and numeric mode reads its Value through a cast
      // to Model.Parameter.
      if (this._textMode)
      {
        ModelParameterEx parameterForControl = this.ObjectParameter.ParameterForControl;
        if (parameterForControl == null)
          return;
        this.CreateTextControl();
        this.control.InitValue(parameterForControl.Variable, parameterForControl.Text);
        base.InitControl();
      }
      else
      {
        SelroLia.Model.Parameter parameterForControl = (SelroLia.Model.Parameter) this.ObjectParameter.ParameterForControl;
        if (parameterForControl == null)
          return;
        this.CreateNumericVariableControl();
        this.control.InitValue(parameterForControl.Variable, parameterForControl.Value);
        base.InitControl();
      }
    }

    protected override void OnChange(BaseEditControl changedControl)
    {
      if (this.ObjectParameter == null)
        return;
      ModelParameterEx controlForControl = this.ObjectParameter.ParameterForControl;
      // ParameterForControl is read before this check, and the method does nothing when no edit
      // control exists.
      if (this.control == null)
        return;
      if (controlForControl != null)
      {
        // All three fields are copied whatever the mode, so the parameter keeps the variable, the
        // number and the text together.
        controlForControl.Variable = this.control.Variable;
        controlForControl.Value = this.control.DoubleValue;
        controlForControl.Text = this.control.TextValue;
      }
      // Reassigning the property runs the owner's setter even when the same object comes back.
      this.ObjectParameter.ParameterForControl = controlForControl;
    }
  }
}
