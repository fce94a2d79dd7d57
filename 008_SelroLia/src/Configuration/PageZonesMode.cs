/*
 * Lists how zones are shown on part image layouts, with localized names taken from the Resources
 * properties named in each DisplayAttribute.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Способ отображения зон на макетах изображения детали
    /// </summary>
    public enum PageZonesMode
    {
        /// <summary>
        /// Value 0, so an unset field reads as None.
        /// </summary>
        [Display(Name = nameof(Resources.PD_PageZonesMode_None), ResourceType = typeof(Resources))]
        None,

        [Display(Name = nameof(Resources.PD_PageZonesMode_OnePage), ResourceType = typeof(Resources))]
        OnePage,

        [Display(Name = nameof(Resources.PD_PageZonesMode_AllPages), ResourceType = typeof(Resources))]
        AllPages
    }
}
