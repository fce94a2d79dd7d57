/*
 * Any two separators are equal; anything else, null included, is not.
 */
namespace SelroLia.Command
{
    public sealed class SeparatorButton : Button
    {
        internal sealed override bool Equals(Button button)
        {
            return button as SeparatorButton != null;
        }
    }
}
