/*
 * Lists the separators put between the names of compound objects, each with a localized display
 * name from the Resources property named in its DisplayAttribute.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Символьный разделитель, подставляемый между именами составных объектов
    /// </summary>
    public enum SeparatorType
    {
        /// <summary>
        /// Value 0, so an unset field reads as Custom rather than No.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SeparatorType_Custom), ResourceType = typeof(Resources))]
        Custom,

        [Display(Name = nameof(Resources.PD_SeparatorType_No), ResourceType = typeof(Resources))]
        No,

        [Display(Name = nameof(Resources.PD_SeparatorType_SquareBrackets), ResourceType = typeof(Resources))]
        SquareBrackets,

        [Display(Name = nameof(Resources.PD_SeparatorType_CurlyBraces), ResourceType = typeof(Resources))]
        CurlyBraces,

        [Display(Name = nameof(Resources.PD_SeparatorType_RoundBrackets), ResourceType = typeof(Resources))]
        RoundBrackets
    }
}
