/*
 * Lists the header button layouts a PropertiesWindow can show. None is the value its constructor
 * sets.
 */
namespace SelroLia.Command
{
    public partial class PropertiesWindow
    {
        public enum HeaderType
        {
            None,
            OkPreviewCancel,
            OkRefreshPreviewCancel,
            OkApplyCancel
        }
    }
}
