/*
 * Holds an earlier command and a result object, both fixed when the arguments are built.
 */
namespace SelroLia.Command
{
    public sealed class ContinueEventArgs : Command.CommandEventArgs
    {
        private ICustomCommand repCommand;

        private object repResult;

        public object Result
        {
            get
            {
                return this.repResult;
            }
        }

        /// <summary>
        /// Returns null when the stored command is not a PluginCommand. PrevCommand returns the
        /// same object without the cast.
        /// </summary>
        public PluginCommand PreviousCommand
        {
            get
            {
                return this.repCommand as PluginCommand;
            }
        }

        internal ContinueEventArgs(ICustomCommand command, object result)
        {
            this.repCommand = command;
            this.repResult = result;
        }

        internal ICustomCommand PrevCommand
        {
            get
            {
                return this.repCommand;
            }
        }
    }
}
