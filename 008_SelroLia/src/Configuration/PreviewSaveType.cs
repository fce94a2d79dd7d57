/*
 * Lists how an object's image is saved in the database: not at all, automatically or manually,
 * each with a localized display name from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Способ сохранения изображения объекта в базе данных
    /// </summary>
    public enum PreviewSaveType
    {
        /// <summary>
        /// Value 0, so an unset field reads as None.
        /// </summary>
        [Display(Name = nameof(Resources.PD_PreviewSaveType_None), ResourceType = typeof(Resources))]
        None,

        [Display(Name = nameof(Resources.PD_PreviewSaveType_Auto), ResourceType = typeof(Resources))]
        Auto,

        [Display(Name = nameof(Resources.PD_PreviewSaveType_Manual), ResourceType = typeof(Resources))]
        Manual
    }
}
