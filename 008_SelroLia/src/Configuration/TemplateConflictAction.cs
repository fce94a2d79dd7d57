/*
 * Chooses what to do when an application template and a user template collide: keep both, or keep
 * only one of them, with display names from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Столкновение между шаблонами приложения и пользователя.
    /// </summary>
    public enum TemplateConflictAction
    {
        /// <summary>
        /// Value 0, so an unset field reads as KeepBoth.
        /// </summary>
        [Display(Name = nameof(Resources.PD_TemplateConflictAction_KeepBoth), ResourceType = typeof(Resources))]
        KeepBoth,

        [Display(Name = nameof(Resources.PD_TemplateConflictAction_KeepApplicationTemplate), ResourceType = typeof(Resources))]
        KeepApplicationTemplate,

        [Display(Name = nameof(Resources.PD_TemplateConflictAction_KeepUserTemplate), ResourceType = typeof(Resources))]
        KeepUserTemplate
    }
}
