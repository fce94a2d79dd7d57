/*
 * Sets how the print zone and table of contents show on layouts: hidden, shown, or
 * VisibleWhenEnableZoneSpec, with NotVisible at 0.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Способ отображения зоны для печати и оглавления на макетах
    /// </summary>
    public enum VisibleZoneType
    {
        [Display(Name = nameof(Resources.PD_NotVisible), ResourceType = typeof(Resources))]
        NotVisible,

        [Display(Name = nameof(Resources.PD_Visible), ResourceType = typeof(Resources))]
        Visible,

        /// <summary>
        /// Only this member has a resource key of its own; the other two share theirs with
        /// VisibleGridType.
        /// </summary>
        [Display(Name = nameof(Resources.PD_VisibleWhenEnableZoneSpec), ResourceType = typeof(Resources))]
        VisibleWhenEnableZoneSpec
    }
}
