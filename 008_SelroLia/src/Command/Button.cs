namespace SelroLia.Command
{
    /// <summary>
    /// A button of an automenu. The manager applies a new automenu only when it differs from the
    /// current one, by each button's Equals.
    /// </summary>
    public abstract class Button
    {
        /// <summary>
        /// How a custom button behaves when pressed.
        /// </summary>
        public enum Style
        {
            Push,
            Check,
            Radio
        }

        internal abstract bool Equals(Button button);

        internal Button()
        {
        }
    }
}
