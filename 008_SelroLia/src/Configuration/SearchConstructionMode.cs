using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Режим отображения образующей поверхности при поиске проекций в чертеже
    /// </summary>
    public enum SearchConstructionMode
    {
        /// <summary>
        /// InLimits is 0, so an unset value keeps the bounded mode rather than Infinite.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SearchConstructionMode_InLimits), ResourceType = typeof(Resources))]
        InLimits,

        [Display(Name = nameof(Resources.PD_SearchConstructionMode_Infinite), ResourceType = typeof(Resources))]
        Infinite
    }
}
