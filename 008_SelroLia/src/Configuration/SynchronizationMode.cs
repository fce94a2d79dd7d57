/*
 * Sets how the bindings of the print area and of the print zone follow each other: not at all, one
 * way in either direction, or both ways.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Взаимосвязь соответствующих привязок площади печати и зоны для печати
    /// </summary>
    public enum SynchronizationMode
    {
        /// <summary>
        /// Value 0, so an unset field reads as None, the unlinked choice.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SynchronizationMode_None), ResourceType = typeof(Resources))]
        None,

        [Display(Name = nameof(Resources.PD_SynchronizationMode_OneWayFrom), ResourceType = typeof(Resources))]
        OneWayFrom,

        [Display(Name = nameof(Resources.PD_SynchronizationMode_OneWayTo), ResourceType = typeof(Resources))]
        OneWayTo,

        [Display(Name = nameof(Resources.PD_SynchronizationMode_TwoWays), ResourceType = typeof(Resources))]
        TwoWays
    }
}
