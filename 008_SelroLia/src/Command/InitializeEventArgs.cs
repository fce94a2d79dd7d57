/*
 * Adds no data to the current view, document and graphics it inherits from CommandEventArgs.
 */
namespace SelroLia.Command
{
    public sealed class InitializeEventArgs : CommandEventArgs
    {
        internal InitializeEventArgs()
        {
        }
    }
}
