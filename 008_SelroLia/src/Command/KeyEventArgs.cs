/*
 * Describes one key event: the key code and its Up, Down or Pressed state, fixed at construction,
 * plus cursor data from the base class. Handlers report back by setting Handled and
 * HandledGeometry, and both start false.
 */
namespace SelroLia.Command
{
    public sealed class KeyEventArgs : CursorEventArgs
    {
        public enum KeyState
        {
            Up,
            Down,
            Pressed
        }

        private KeyCode repCode;

        private bool repHandled;

        private KeyEventArgs.KeyState repState;

        private bool repHandledGeometry;

        public KeyCode Code
        {
            get
            {
                return this.repCode;
            }
        }

        public KeyEventArgs.KeyState State
        {
            get
            {
                return this.repState;
            }
        }

        /// <summary>
        /// Setting this only stores the value; nothing in this class reacts to it.
        /// </summary>
        public bool Handled
        {
            get
            {
                return this.repHandled;
            }
            set
            {
                this.repHandled = value;
            }
        }

        public bool HandledGeometry
        {
            get
            {
                return this.repHandledGeometry;
            }
            set
            {
                this.repHandledGeometry = value;
            }
        }

        /// <summary>
        /// The base constructor runs before this body, so the cursor coordinates are already
        /// captured when these fields are set.
        /// </summary>
        internal KeyEventArgs(KeyCode code, KeyEventArgs.KeyState state)
        {
            this.repCode = code;
            this.repHandled = false;
            this.repState = state;
            this.repHandledGeometry = false;
        }
    }
}
