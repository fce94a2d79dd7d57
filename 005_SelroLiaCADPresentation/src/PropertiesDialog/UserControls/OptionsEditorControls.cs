using System.Linq;
using System.Windows.Controls;
using SelroLia.Configuration;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
    /// <summary>
    /// Parameter editor of a value that a flag property (CustomDisabledByAttribute) turns on and off.
    /// </summary>
    public class CheckEditParameterControlForOptions : ParameterControlForOptions
    {
    }

    /// <summary>
    /// Font size editor of a value that a flag property turns on and off.
    /// </summary>
    public class CheckEditParameterControlFontSizeForOptions : ParameterControlFontSizeForOptions
    {
    }

    /// <summary>
    /// Parameter editor whose values are picked from the property's value list.
    /// </summary>
    public class ComboParameterControl : ParameterControlForOptions
    {
    }

    /// <summary>
    /// Page of the document settings that lists the document's variables.
    /// </summary>
    public class VariableEditorControl : DataGrid
    {
        public VariableEditorControl()
        {
            IsReadOnly = true;
            DataContextChanged += (s, e) =>
            {
                var group = (DataContext as BaseTreeNodeVM)?.Content as SettingsGroup;
                Document document = group?.Context?.Document;
                ItemsSource = document?.GetVariables().Select(v => new { v.Name, v.Expression, v.Comment }).ToList();
            };
        }
    }
}
