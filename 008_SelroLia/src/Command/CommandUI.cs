namespace SelroLia.Command
{
    /// <summary>
    /// The state of a plugin command in the host's menus and toolbars; the plugin gets it in
    /// OnUpdateCommand.
    /// </summary>
    public sealed class CommandUI
    {
        internal CommandUI()
        {
        }
    }
}
