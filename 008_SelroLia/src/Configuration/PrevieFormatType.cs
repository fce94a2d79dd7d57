/*
 * Lists the saved picture formats by object type, numbered 0 to 2 in declaration order, each with
 * a display name looked up from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Формат сохраняемой картинки по типу объекта
    /// </summary>
    public enum PrevieFormatType
    {
        /// <summary>
        /// Value 0, the default.
        /// </summary>
        [Display(Name = nameof(Resources.PD_PrevieFormatType_BMF), ResourceType = typeof(Resources))]
        BMF,

        [Display(Name = nameof(Resources.PD_PrevieFormatType_BMP2D), ResourceType = typeof(Resources))]
        BMP2D,

        [Display(Name = nameof(Resources.PD_PrevieFormatType_BMP3D), ResourceType = typeof(Resources))]
        BMP3D
    }
}
