using System.ComponentModel.DataAnnotations;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Выбранные способ продления контуров видов на чертеже.
    /// </summary>
    public enum ViewConstructionMode
    {
        /// <summary>
        /// The two Default modes are 0 and 1, and the All modes are 2 and 3; each pair lists
        /// truncated before infinite.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ViewConstructionMode_DefaultTruncated), ResourceType = typeof(Resources))]
        DefaultTruncated = 0, // Режим по умолчанию -> Режим усеченных контуров
        [Display(Name = nameof(Resources.PD_ViewConstructionMode_DefaultInfinite), ResourceType = typeof(Resources))]
        DefaultInfinite = 1, // Режим по умолчанию -> Режим бесконечных контуров
        [Display(Name = nameof(Resources.PD_ViewConstructionMode_AllTruncated), ResourceType = typeof(Resources))]
        AllTruncated = 2, // Режим усеченных контуров
        [Display(Name = nameof(Resources.PD_ViewConstructionMode_AllInfinite), ResourceType = typeof(Resources))]
        AllInfinite = 3, // Режим бесконечных контуров
    }
}
