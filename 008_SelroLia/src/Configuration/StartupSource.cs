/*
 * Chooses the startup source expected after sign-in: CAD only, documents only, or both. They are
 * valued 0 to 2, so OnlyCad is the default, with display names from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Источник запуска, предполагаемый после входа в систему
    /// </summary>
    public enum StartupSource
    {
        [Display(Name = nameof(Resources.PD_StartupSource_OnlyCad), ResourceType = typeof(Resources))]
        OnlyCad,

        [Display(Name = nameof(Resources.PD_StartupSource_OnlyDocs), ResourceType = typeof(Resources))]
        OnlyDocs,

        [Display(Name = nameof(Resources.PD_StartupSource_Both), ResourceType = typeof(Resources))]
        Both
    }
}
