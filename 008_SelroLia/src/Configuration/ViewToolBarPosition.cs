/*
 * Places the toolbar for the 3D view: hidden, classic, or one of six positions, each with a
 * localized display name from Resources.
 */
using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Панель инструментов для работы с 3D-видом
    /// </summary>
    public enum ViewToolBarPosition
    {
        /// <summary>
        /// The negative values -2 and -1 hold Hidden and Classic and leave 0 for TopLeft, so an
        /// unset field reads as TopLeft.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ToolBarPosition_Hidden), ResourceType = typeof(Resources))]
        Hidden = -2,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_Classic), ResourceType = typeof(Resources))]
        Classic = -1,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_TopLeft), ResourceType = typeof(Resources))]
        TopLeft = 0,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_TopRight), ResourceType = typeof(Resources))]
        TopRight = 1,

        /// <summary>
        /// The positions fill three rows, left then right, so the row is value / 2 and the column
        /// is value % 2; MiddleRight 3 gives row 1, column 1.
        /// </summary>
        [Display(Name = nameof(Resources.PD_ToolBarPosition_MiddleLeft), ResourceType = typeof(Resources))]
        MiddleLeft = 2,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_MiddleRight), ResourceType = typeof(Resources))]
        MiddleRight = 3,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_BottomLeft), ResourceType = typeof(Resources))]
        BottomLeft = 4,

        [Display(Name = nameof(Resources.PD_ToolBarPosition_BottomRight), ResourceType = typeof(Resources))]
        BottomRight = 5
    }
}
