/*
 * Chooses whether selection takes all elements or only the visible ones; All is 0 and so the
 * default, with display names from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Режим выбора элементов
    /// </summary>
    public enum SelectionModeElements
    {
        [Display(Name = nameof(Resources.PD_SelectionModeElements_All), ResourceType = typeof(Resources))]
        All,

        [Display(Name = nameof(Resources.PD_SelectionModeElements_VisibleOnly), ResourceType = typeof(Resources))]
        VisibleOnly
    }
}
