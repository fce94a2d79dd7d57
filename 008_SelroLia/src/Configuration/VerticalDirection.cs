using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Направление строк при заполнении ячеек таблиц в сборочном чертеже сверху вниз или снизу вверх
    /// </summary>
    public enum VerticalDirection
    {
        /// <summary>
        /// TopToBottom is 0 and therefore the default; BottomToTop is 1.
        /// </summary>
        [Display(Name = nameof(Resources.PD_VerticalDirection_TopToBottom), ResourceType = typeof(Resources))]
        TopToBottom,

        [Display(Name = nameof(Resources.PD_VerticalDirection_BottomToTop), ResourceType = typeof(Resources))]
        BottomToTop
    }
}
