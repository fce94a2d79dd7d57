/*
 * Lists what happens after an object is created, with explicit values 0 to 2, so reordering these
 * members leaves their integer values unchanged.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Варианты действий после создания объекта
    /// </summary>
    public enum ObjectCreateAction
    {
        /// <summary>
        /// Zero, so this is the default value.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ObjectCreateAction_Continue), ResourceType = typeof(Resources))]
        Continue = 0,

        [Display(Name = nameof(Resources.PD_ObjectCreateAction_ExitCommand), ResourceType = typeof(Resources))]
        ExitCommand = 1,

        [Display(Name = nameof(Resources.PD_ObjectCreateAction_SelectObject), ResourceType = typeof(Resources))]
        SelectObject = 2
    }
}
