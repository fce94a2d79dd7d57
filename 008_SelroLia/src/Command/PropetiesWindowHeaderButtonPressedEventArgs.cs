/*
 * Event arguments naming which header button of a properties window was pressed.
 * PropertiesWindow.OnHeaderButtonPressed creates them.
 */
namespace SelroLia.Command
{
    public sealed class PropetiesWindowHeaderButtonPressedEventArgs : CommandEventArgs
    {
        private PropertiesWindowHeaderButton repButton;

        public PropertiesWindowHeaderButton Button
        {
            get
            {
                return this.repButton;
            }
        }

        internal PropetiesWindowHeaderButtonPressedEventArgs(PropertiesWindowHeaderButton button)
        {
            this.repButton = button;
        }
    }
}
