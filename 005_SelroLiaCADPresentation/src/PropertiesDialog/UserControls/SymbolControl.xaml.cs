/*
 * Edits a symbol code in the property grid through a text box bound to the item's Value, accepting
 * only integers from 0 to 255. A button opens InsertSymbolDialog using the font named in a sibling
 * property whose name contains "SpecialFontName", and writes the chosen symbol back through the
 * binding.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
  public class SymbolValidationRule : ValidationRule
  {
    public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
    {
      var s = value != null ? value.ToString() : string.Empty;
      var n = -1;

      // "65" passes, while "256", "-1", text that is not a number, or a null value fails.
      if (int.TryParse(s, out n) && ((n >= 0) && (n < 256)))
        return new ValidationResult(true, null);

      return new ValidationResult(false, "Wrong Symbol Code");
    }
  }

  /// <summary>
  /// Interaction logic for SymbolControl.xaml
  /// </summary>
  public partial class SymbolControl : UserControl, ITypeEditor
  {
    public SymbolControl()
    {
      InitializeComponent();
    }

    private void btnOpen_Click(object sender, RoutedEventArgs e)
    {
      string fontName = string.Empty;

      // The font name stays empty if there is no grid, no selection, no matching property, or the
      // value is not a StringParameter.
      PropertyGridSearch parentP = Utils.FindParent<PropertyGridSearch>(this);
      if (parentP != null)
      {
        object item = parentP.SelectedObject;
        if (item != null)
        {
          foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(item))
          {
            if (prop.Name.IndexOf("SpecialFontName") >= 0)
            {
              StringParameter param = prop.GetValue(item) as StringParameter;
              if (param == null)
                break;
              fontName = param.Value;
              break;
            }
          }
        }
      }

      var dialog = new Model.Model2D.InsertSymbolDialog();

      if (dialog.Show(fontName, Editors.FontComboEditor.GetFontType(fontName)))
      {
        TargetEdit.Text = dialog.Symbol;
        // WPF TextBox bindings normally update on lost focus, so UpdateSource commits the chosen
        // symbol at once and runs validation on it.
        TargetEdit.GetBindingExpression(TextBox.TextProperty).UpdateSource();
      }
    }

    public FrameworkElement ResolveEditor(PropertyItem propertyItem)
    {
      var binding = new Binding("Value");
      binding.Source = propertyItem;
      binding.ValidatesOnExceptions = true;
      binding.ValidatesOnDataErrors = true;
      binding.ValidationRules.Add(new SymbolValidationRule());
      // Read-only items bind one way, so edits in the box never reach the value.
      binding.Mode = propertyItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;
      BindingOperations.SetBinding(TargetEdit, TextBox.TextProperty, binding);
      return this;
    }
  }
}
