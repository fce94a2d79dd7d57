using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Единицы измерения по умолчанию
    /// </summary>
    public enum Units
    {
        /// <summary>
        /// Values are explicit and not in declaration order: Inches is 1 although it is listed
        /// fourth, so code must compare by member rather than by position.
        /// </summary>
        [Display(Name = nameof(Resources.PD_Units_Millimeters), ResourceType = typeof(Resources))]
        Millimeters = 0,

        [Display(Name = nameof(Resources.PD_Units_Centimeters), ResourceType = typeof(Resources))]
        Centimeters = 2,

        [Display(Name = nameof(Resources.PD_Units_Meters), ResourceType = typeof(Resources))]
        Meters = 3,

        [Display(Name = nameof(Resources.PD_Units_Inches), ResourceType = typeof(Resources))]
        Inches = 1,

        [Display(Name = nameof(Resources.PD_Units_Feet), ResourceType = typeof(Resources))]
        Feet = 4,

        /// <summary>
        /// Undefined is 9, leaving a gap after Feet at 4, so a cast from the range 5 to 8 gives a
        /// value outside the declared members.
        /// </summary>
        [Display(Name = nameof(Resources.PD_Units_Undefined), ResourceType = typeof(Resources))]
        Undefined = 9,

        /// <summary>
        /// The length unit of the page being edited (the options dialog stores its increments under it).
        /// </summary>
        Length
    }
}
