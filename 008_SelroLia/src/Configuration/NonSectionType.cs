/*
 * Lists the kinds of not-in-section part: never, origin, the three axes, the three planes and the
 * planes parallel to them. Display names come from the Resources properties named in each
 * DisplayAttribute. No member sets a value, so they run from 0 to 10 in declaration order.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Тип детали типа "Не в сечении"
    /// </summary>
    public enum NonSectionType
    {
        /// <summary>
        /// Value 0, so any unset field of this type reads as Never.
        /// </summary>
        [Display(Name = nameof(Resources.PD_NonSectionType_Never), ResourceType = typeof(Resources))]
        Never,

        [Display(Name = nameof(Resources.PD_NonSectionType_Origin), ResourceType = typeof(Resources))]
        Origin,

        [Display(Name = nameof(Resources.PD_NonSectionType_AxisX), ResourceType = typeof(Resources))]
        AxisX,

        [Display(Name = nameof(Resources.PD_NonSectionType_AxisY), ResourceType = typeof(Resources))]
        AxisY,

        [Display(Name = nameof(Resources.PD_NonSectionType_AxisZ), ResourceType = typeof(Resources))]
        AxisZ,

        [Display(Name = nameof(Resources.PD_NonSectionType_PlaneXY), ResourceType = typeof(Resources))]
        PlaneXY,

        [Display(Name = nameof(Resources.PD_NonSectionType_PlaneYZ), ResourceType = typeof(Resources))]
        PlaneYZ,

        [Display(Name = nameof(Resources.PD_NonSectionType_PlaneZX), ResourceType = typeof(Resources))]
        PlaneZX,

        /// <summary>
        /// Value 8. The parallel planes keep the XY, YZ, ZX order of the base planes, so each is
        /// its base plane plus 3 (PlaneXY 5 gives 8).
        /// </summary>
        [Display(Name = nameof(Resources.PD_NonSectionType_PlaneXYParallel), ResourceType = typeof(Resources))]
        PlaneXYParallel,

        [Display(Name = nameof(Resources.PD_NonSectionType_PlaneYZParallel), ResourceType = typeof(Resources))]
        PlaneYZParallel,

        [Display(Name = nameof(Resources.PD_NonSectionType_PlaneZXParallel), ResourceType = typeof(Resources))]
        PlaneZXParallel
    }
}
