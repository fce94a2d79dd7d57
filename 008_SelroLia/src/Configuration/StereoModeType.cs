/*
 * Lists the stereoscopic output modes: quad buffer, vertical or horizontal. They are numbered 0 to
 * 2 in declaration order, with display names from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Режим стереоскопического вывода изображения
    /// </summary>
    public enum StereoModeType
    {
        /// <summary>
        /// Value 0, so an unset field reads as QuadBuffer.
        /// </summary>
        [Display(Name = nameof(Resources.PD_StereoModeType_QuadBuffer), ResourceType = typeof(Resources))]
        QuadBuffer,

        [Display(Name = nameof(Resources.PD_StereoModeType_Vertical), ResourceType = typeof(Resources))]
        Vertical,

        [Display(Name = nameof(Resources.PD_StereoModeType_Horizontal), ResourceType = typeof(Resources))]
        Horizontal,
    }
}
