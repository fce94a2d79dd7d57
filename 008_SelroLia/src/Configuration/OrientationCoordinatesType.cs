/*
 * Offers two orientation coordinate conventions, each with a localized display name from
 * Resources: Ansi is 0 and so the default, and Iso is 1.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Режимы координатной системы ориентации
    /// </summary>
    public enum OrientationCoordinatesType
    {
        [Display(Name = nameof(Resources.PD_OrientationCoordinatesType_ANSI), ResourceType = typeof(Resources))]
        Ansi,

        [Display(Name = nameof(Resources.PD_OrientationCoordinatesType_ISO), ResourceType = typeof(Resources))]
        Iso,
    }
}
