using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Styles shared by the settings dialogs, by key: "HintPopupStyle", "HintPopupContentStyle",
    /// "TextBoxVariable".
    /// </summary>
    public static class PropWndStyles
    {
        public static ResourceDictionary Styles { get; } = Create();

        private static ResourceDictionary Create()
        {
            var styles = new ResourceDictionary();

            var hintPopup = new Style(typeof(Popup));
            hintPopup.Setters.Add(new Setter(Popup.AllowsTransparencyProperty, true));
            hintPopup.Setters.Add(new Setter(Popup.PlacementProperty, PlacementMode.Relative));
            styles["HintPopupStyle"] = hintPopup;

            // The popup's DataContext is the hint text.
            var hintContent = new Style(typeof(ContentControl));
            hintContent.Setters.Add(new Setter(ContentControl.ContentProperty, new Binding()));
            hintContent.Setters.Add(new Setter(Control.BackgroundProperty, SystemColors.InfoBrush));
            hintContent.Setters.Add(new Setter(Control.ForegroundProperty, SystemColors.InfoTextBrush));
            hintContent.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(4, 2, 4, 2)));
            styles["HintPopupContentStyle"] = hintContent;

            var textBoxVariable = new Style(typeof(TextBox));
            textBoxVariable.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));
            textBoxVariable.Setters.Add(new Setter(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center));
            styles["TextBoxVariable"] = textBoxVariable;

            return styles;
        }
    }
}
