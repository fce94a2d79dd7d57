/*
 * Picks the corner from which a sheet with zones is offset for output: BottomLeft is 0 and
 * therefore the default, and BottomRight is 1.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Точка смещения листа с зонами для вывода
    /// </summary>
    public enum PageZonesOffsetPoint
    {
        [Display(Name = nameof(Resources.PD_PageZonesOffsetPoint_BottomLeft), ResourceType = typeof(Resources))]
        BottomLeft,

        [Display(Name = nameof(Resources.PD_PageZonesOffsetPoint_BottomRight), ResourceType = typeof(Resources))]
        BottomRight
    }
}
