/*
 * Lists the forms for showing the variables of parametric expressions: standard, external or
 * dialog. They are valued 0 to 2, each with a display name from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Формы представления перечня переменных параметрических выражений
    /// </summary>
    public enum VariableEditorType
    {
        /// <summary>
        /// Value 0, the default.
        /// </summary>
        [Display(Name = nameof(Resources.PD_VariableEditorType_Standard), ResourceType = typeof(Resources))]
        Standard,

        [Display(Name = nameof(Resources.PD_VariableEditorType_External), ResourceType = typeof(Resources))]
        External,

        [Display(Name = nameof(Resources.PD_VariableEditorType_Dialog), ResourceType = typeof(Resources))]
        Dialog
    }
}
