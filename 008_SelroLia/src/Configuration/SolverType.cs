/*
 * Chooses between precise and fast solving, with Precise at 0 and so the default; display names
 * come from the Resources properties named by nameof.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Режим решения 
    /// </summary>
    public enum SolverType
    {
        [Display(Name = nameof(Resources.PD_SolverType_Precise), ResourceType = typeof(Resources))]
        Precise,    // Точный

        [Display(Name = nameof(Resources.PD_SolverType_Fast), ResourceType = typeof(Resources))]
        Fast        // Быстрый
    }
}
