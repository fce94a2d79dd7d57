/*
 * A button made of an icon index, a style, a key code and a title. Two instances are equal only
 * when all four values match.
 */
using System;

namespace SelroLia.Command
{
    public sealed class CustomButton : Button
    {
        private int nIcon;
        private Button.Style repStyle;
        private KeyCode repKeyCode;
        private string Title;

        /// <summary>
        /// A button with the icon of the given index, its style, key code and title.
        /// </summary>
        public CustomButton(int icon, Button.Style style, KeyCode keyCode, string title)
        {
            nIcon = icon;
            repStyle = style;
            repKeyCode = keyCode;
            Title = title;
        }

        /// <summary>
        /// Any button that is not a CustomButton, null included, gives false. Title uses the string
        /// == operator, which compares ordinally, so two null titles match.
        /// </summary>
        internal sealed override bool Equals(Button button)
        {
            CustomButton customButton = button as CustomButton;
            bool result;
            if (customButton == null)
            {
                result = false;
            }
            else
            {
                result = (
                    this.nIcon == customButton.nIcon && this.repKeyCode == customButton.repKeyCode &&
                    this.repStyle == customButton.repStyle && this.Title == customButton.Title);
            }

            GC.KeepAlive(this);
            return result;
        }
    }
}
