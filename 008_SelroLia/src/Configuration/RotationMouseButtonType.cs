/*
 * Chooses the mouse button that rotates the 3D model. Members take the values 0, 1 and 2 in order,
 * so Left is the default.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Кнопка мыши для поворота 3D-модели
    /// </summary>
    public enum RotationMouseButtonType
    {
        [Display(Name = nameof(Resources.PD_RotationMouseButtonType_Left), ResourceType = typeof(Resources))]
        Left,

        [Display(Name = nameof(Resources.PD_RotationMouseButtonType_Right), ResourceType = typeof(Resources))]
        Right,

        /// <summary>
        /// Value 2; adding a member before it would change this number.
        /// </summary>
        [Display(Name = nameof(Resources.PD_RotationMouseButtonType_Middle), ResourceType = typeof(Resources))]
        Middle
    }
}
