/*
 * For numeric parameters, this options-grid editor uses a FontSizeVariableEditControl in place of
 * the default numeric edit control, while text parameters keep the base string control.
 */
using SelroLia.Configuration;
using SelroLia.ControlService;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
  public class ParameterControlFontSizeForOptions : ParameterControlForOptions
  {
    protected override BaseEditControl CreateEditControl()
    {
      return !this.IsNumericVar ? base.CreateEditControl() : (BaseEditControl) new FontSizeVariableEditControl(this.Parameter.Document, (ParameterControl) this);
    }
  }
}
