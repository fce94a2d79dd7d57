/*
 * Chooses whether links are updated when documents are opened, left as they are, or the user is
 * asked. The values are fixed at 0 to 2.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Вариант обновления при открытии документов со ссылками
    /// </summary>
    public enum UpdateLinks
    {
        /// <summary>
        /// Zero, the default value.
        /// </summary>
        [Display(Name = nameof(Resources.PD_UpdateLinks_Update), ResourceType = typeof(Resources))]
        Update = 0,

        [Display(Name = nameof(Resources.PD_UpdateLinks_DontUpdate), ResourceType = typeof(Resources))]
        DontUpdate = 1,

        [Display(Name = nameof(Resources.PD_UpdateLinks_Ask), ResourceType = typeof(Resources))]
        Ask = 2
    }
}
