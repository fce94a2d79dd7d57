using System.ComponentModel.DataAnnotations;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Действие после двойного щелчка мыши на объекте на рабочем поле 3D-модели
    /// </summary>
    public enum ObjectDoubleClickAction
    {
        /// <summary>
        /// Implicit values give EditProperties 0, so it is what a default-initialized field holds.
        /// </summary>
        [Display(Name = nameof(Resources.PD_EditProperties), ResourceType = typeof(Resources))]
        EditProperties,

        /// <summary>
        /// This display name uses a shared resource key without the enum prefix, so editing that
        /// text may change other places that use it.
        /// </summary>
        [Display(Name = nameof(Resources.PD_EditObjectDefinition), ResourceType = typeof(Resources))]
        EditObjectDefinition
    }
}
