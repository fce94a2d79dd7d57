namespace SelroLia
{
    /// <summary>
    /// The ribbon of the main window.
    /// </summary>
    public sealed class RibbonBar
    {
        internal RibbonBar()
        {
        }
    }
}
