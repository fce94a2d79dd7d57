using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Способ отображения соединительных линий в дереве объектов управления
    /// </summary>
    public enum ReportControlTreeStyle
    {
        /// <summary>
        /// Values are explicit from 0 to 2, so stored integers map back to the same members
        /// regardless of declaration order.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ReportControlTreeStyle_None), ResourceType = typeof(Resources))]
        None = 0, // Соединительные линии не выводятся

        [Display(Name = nameof(Resources.PD_ReportControlTreeStyle_Solid), ResourceType = typeof(Resources))]
        Solid = 1, // Соединительные линии выводятся сплошным контуром

        [Display(Name = nameof(Resources.PD_ReportControlTreeStyle_Dots), ResourceType = typeof(Resources))]
        Dots = 2, // Соединительные линии выводятся пунктиром
    }
}
