/*
 * Sets what is shown about workplanes: nothing, the name, the type, or both. They are valued 0 to
 * 3 in that order, with localized names from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Информация о рабочих плоскостях
    /// </summary>
    public enum ShowWokplaneNamesType
    {
        /// <summary>
        /// Value 0, so an unset field reads as None.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ShowWokplaneNamesType_None), ResourceType = typeof(Resources))]
        None,

        [Display(Name = nameof(Resources.PD_ShowWokplaneNamesType_ShowName), ResourceType = typeof(Resources))]
        ShowName,

        [Display(Name = nameof(Resources.PD_ShowWokplaneNamesType_ShowType), ResourceType = typeof(Resources))]
        ShowType,

        [Display(Name = nameof(Resources.PD_ShowWokplaneNamesType_NameAndType), ResourceType = typeof(Resources))]
        NameAndType
    }
}
