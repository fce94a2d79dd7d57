/*
 * Lets a handler pass back a result object through a write-only property. Code in this assembly
 * reads repResult directly.
 */
namespace SelroLia.Command
{
    public sealed class ExitEventArgs : Command.CommandEventArgs
    {
        internal object repResult;

        public object Result
        {
            set
            {
                this.repResult = value;
            }
        }

        internal ExitEventArgs()
        {
        }
    }
}
