/*
 * Gives the state of the selection filter toolbar, hidden or one of six positions, each with a
 * localized display name from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Состояние панели селекционного фильтра
    /// </summary>
    public enum SelectionFilterToolBarPosition
    {
        /// <summary>
        /// Value -1. Because 0 is TopLeft and 0 is the default for any enum field, an unset field
        /// reads as TopLeft, not Hidden.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ToolBarPosition_Hidden), ResourceType = typeof(Resources))]
        Hidden = -1,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_TopLeft), ResourceType = typeof(Resources))]
        TopLeft = 0,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_TopCenter), ResourceType = typeof(Resources))]
        TopCenter = 1,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_TopRight), ResourceType = typeof(Resources))]
        TopRight = 2,

        /// <summary>
        /// The top row runs 0 to 2 and the bottom row 3 to 5, left to right, so subtracting 3 gives
        /// the top-row match: BottomLeft 3 becomes TopLeft 0.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ToolBarPosition_BottomLeft), ResourceType = typeof(Resources))]
        BottomLeft = 3,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_BottomCenter), ResourceType = typeof(Resources))]
        BottomCenter = 4,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_BottomRight), ResourceType = typeof(Resources))]
        BottomRight = 5
    }
}
