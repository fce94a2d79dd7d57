/*
 * Shows a message in a popup placed just after the end of a text box's text. The popup is built
 * with shared styles on first use and reused after that.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class HintControl
    {
        private Popup _hint;
        private string _message;
        public HintControl(string message)
        {
            _message = message;
        }
        public void ShowHint(TextBox textBox, bool show)
        {
            if (textBox != null)
            {
                // The popup, including its PlacementTarget, is set up only on the first call with
                // a non-null text box. Later calls with a different text box still place it
                // relative to the first one.
                if (_hint == null)
                {
                    _hint = new Popup();
                    var contentControl = new ContentControl();
                    contentControl.Style = (Style)PropWndStyles.Styles["HintPopupContentStyle"];

                    _hint.Child = contentControl;

                    _hint.Style = (Style)PropWndStyles.Styles["HintPopupStyle"];

                    _hint.PlacementTarget = textBox;
                    _hint.DataContext = _message;
                }
                if (show)
                {
                    // Offsets are measured from the rectangle of the position after the last
                    // character. If that rect is at Left 40, Top 3, the popup is placed at 52, 5.
                    // A null text box does nothing.
                    Rect rect = textBox.GetRectFromCharacterIndex(textBox.Text.Length);
                    _hint.HorizontalOffset = rect.Left + 12;
                    _hint.VerticalOffset = rect.Top + 2;
                }

                _hint.IsOpen = show;

            }
        }
    }
}
