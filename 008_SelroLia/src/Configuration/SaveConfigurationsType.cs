using System.ComponentModel.DataAnnotations;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Форматов файлов сохранения конфигураций.
    /// </summary>
    public enum SaveConfigurationsType
    {
        /// <summary>
        /// Всегда сохраняем.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SaveConfigurationsType_Always), ResourceType = typeof(Resources))]
        Always = 0,

        /// <summary>
        /// Спрашиваем.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SaveConfigurationsType_AskAbout), ResourceType = typeof(Resources))]
        AskAbout = 1,

        /// <summary>
        /// Не сохраняем.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SaveConfigurationsType_DontSave), ResourceType = typeof(Resources))]
        DontSave = 2,
    }
}
