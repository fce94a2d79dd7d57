/*
 * Chooses the workplane notation system: Ansi is 0 and so the default, and Eskd is 1, each with a
 * display name from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Система обозначений рабочих плоскостей
    /// </summary>
    public enum WorkplaneStandart
    {
        [Display(Name = nameof(Resources.PD_WorkplaneStandart_Ansi), ResourceType = typeof(Resources))]
        Ansi,

        [Display(Name = nameof(Resources.PD_WorkplaneStandart_Eskd), ResourceType = typeof(Resources))]
        Eskd
    }
}
