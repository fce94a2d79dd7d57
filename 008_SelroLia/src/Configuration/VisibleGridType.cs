/*
 * Sets how the snap grid is shown: hidden, shown, or shown only while grid snap is on.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Способ отображения сетки привязки
    /// </summary>
    public enum VisibleGridType
    {
        /// <summary>
        /// PD_NotVisible and PD_Visible are also used by VisibleZoneType, so editing those
        /// resources changes both lists.
        /// </summary>
        [Display(Name = nameof(Resources.PD_NotVisible), ResourceType = typeof(Resources))]
        NotVisible,

        [Display(Name = nameof(Resources.PD_Visible), ResourceType = typeof(Resources))]
        Visible,

        [Display(Name = nameof(Resources.PD_VisibleWhenEnableGridSnap), ResourceType = typeof(Resources))]
        VisibleWhenEnableGridSnap
    }
}
