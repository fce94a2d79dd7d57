using System.ComponentModel.DataAnnotations;

using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Действие при двойном щелчке ЛКМ по макету в окне обзора объектов сборки и в окне детали
    /// </summary>
    public enum PageViewOnLbtnDblClkAction
    {
        /// <summary>
        /// Values are implicit from 0; OpenInNewWnd is 2, and inserting before it would remap
        /// stored settings.
        /// </summary>
        [Display(Name = nameof(Resources.PD_PageViewOnLbtnDblClkAction_Edit), ResourceType = typeof(Resources))]
        Edit,

        [Display(Name = nameof(Resources.PD_PageViewOnLbtnDblClkAction_Open), ResourceType = typeof(Resources))]
        Open,

        [Display(Name = nameof(Resources.PD_PageViewOnLbtnDblClkAction_OpenInNewWnd), ResourceType = typeof(Resources))]
        OpenInNewWnd,
    }
}
