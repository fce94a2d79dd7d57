using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Режим вывода проводов в сборочный чертеж
    /// </summary>
    public enum WireDrawMode
    {
        /// <summary>
        /// Values are explicit from 0 to 3, with Solid as the default.
        /// </summary>
        [Display(Name = nameof(Resources.PD_WireDrawMode_Solid), ResourceType = typeof(Resources))]
        Solid = 0, // Сплошной линией

        [Display(Name = nameof(Resources.PD_WireDrawMode_Dashed), ResourceType = typeof(Resources))]
        Dashed = 1, // Штриховой линией

        [Display(Name = nameof(Resources.PD_WireDrawMode_Dotted), ResourceType = typeof(Resources))]
        Dotted = 2, // Пунктирной линией

        [Display(Name = nameof(Resources.PD_WireDrawMode_DashDotted), ResourceType = typeof(Resources))]
        DashDotted = 3, // Штрих-пунктирной линией
    }
}
