/*
 * Chooses how a line-type conflict is settled when two lines are joined into one: keep the
 * target's type, keep the source's type, or ask.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Решение конфликтов типов линий при соединении двух линий в одну
    /// </summary>
    public enum SolvingConflictsConnectLinesMode
    {
        /// <summary>
        /// Value 0, so an unset field reads as InFavorOfTarget rather than AskForSolving.
        /// </summary>
        [Display(Name = nameof(Resources.PD_SolvingConflictsWhenConnectLines_InFavorOfTarget), ResourceType = typeof(Resources))]
        InFavorOfTarget,

        [Display(Name = nameof(Resources.PD_SolvingConflictsWhenConnectLines_InFavorOfSource), ResourceType = typeof(Resources))]
        InFavorOfSource,

        [Display(Name = nameof(Resources.PD_SolvingConflictsWhenConnectLines_AskForSolving), ResourceType = typeof(Resources))]
        AskForSolving
    }
}
