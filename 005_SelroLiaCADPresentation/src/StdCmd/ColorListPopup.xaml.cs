/*
 * A color-picking popup attached to an InputControl. The owner's button toggles it open and
 * closed. When opening, it shows either the owner's own ColorList or a default palette backed by a
 * DefaultColorsVM, clears any old selection and moves keyboard focus into the visible list.
 * Picking an entry closes the popup and writes both the color and its text value back to the
 * owner. The other-color path uses the Windows Forms color dialog, and closing records the close
 * time and saves the palette state.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Forms;

namespace SelroLia.CAD.Presentation.StdCmd
{
    public partial class ColorListPopup : Popup
    {
        private InputControl _owner;
        private DateTime _popupCloseTime;

        public ColorListPopup(InputControl owner)
        {
            _owner = owner;
            Resources = InputControlStyle.Shared;
            InitializeComponent();
        }

        public void ColorButton_Click(object sender, RoutedEventArgs e)
        {
            // A click within 100 ms of the popup closing leaves it closed. For example, a close at
            // t and a click at t+50 ms gives open = false, so that click does not reopen it at
            // once.
            bool open = !this.IsOpen && DateTime.UtcNow.Subtract(_popupCloseTime).TotalMilliseconds > 100;
            System.Windows.Controls.ListBox focusTarget = null;
            if (open)
            {
                if (_owner.ColorList?.Any() == true)
                {
                    focusTarget = colorList;
                    defaultColorPanel.Visibility = Visibility.Collapsed;
                    colorList.Visibility = Visibility.Visible;
                }
                else
                {
                    focusTarget = defaultColorList;
                    defaultColorPanel.DataContext = new DefaultColorsVM { CurrentColor = _owner.SelectedColor };
                    defaultColorPanel.Visibility = Visibility.Visible;
                    colorList.Visibility = Visibility.Collapsed;
                }
            }
            // The selection is cleared while IsOpen is still false, so ColorList_SelectionChanged
            // ignores it. Picking the same entry as last time then still raises a selection
            // change.
            if (focusTarget != null)
                focusTarget.SelectedItem = null;
            // When open is false, this line also closes a popup that is currently open.
            IsOpen = open;
            if (focusTarget != null)
                Keyboard.Focus(focusTarget);
        }

        private void ColorPopup_Closed(object sender, EventArgs e)
        {
            // ColorButton_Click reads this time for its 100 ms check.
            _popupCloseTime = DateTime.UtcNow;

            DefaultColorsVM vm = defaultColorPanel.DataContext as DefaultColorsVM;
            if (vm != null)
                vm.SaveState();
        }

        private void ColorList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only changes made while the popup is showing count as a pick, which filters out the
            // programmatic clear done before opening.
            if (IsOpen)
            {
                var list = sender as System.Windows.Controls.ListBox;
                IColorEntry vm = list?.SelectedItem as IColorEntry;
                if (vm != null)
                {
                    IsOpen = false;
                    _owner.SelectedColor = vm.Color;
                    _owner.textBox.Text = vm.Value;
                }
            }
        }

        private void AnotherColorButton_Click(object sender, RoutedEventArgs e)
        {
            IsOpen = false;

            DefaultColorsVM vm = defaultColorPanel.DataContext as DefaultColorsVM;
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;
            colorDialog.CustomColors = vm.CustomColors;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Drawing.Color color = colorDialog.Color;
                // A color that maps to a standard index from 0 to 255 is written as that index.
                // Any other color is written as "R,G,B", for example "12,200,7".
                int i = SelroLia.Drawing.StandardColors.IndexFromColor(color);
                if ((i >= 0) && (i <= 255))
                {
                    _owner.textBox.Text = i.ToString();
                }
                else
                {
                    _owner.textBox.Text = String.Format("{0},{1},{2}", color.R, color.G, color.B);
                }
                _owner.SelectedColor = Color.FromRgb(color.R, color.G, color.B);
                // The dialog's custom colors are read from and stored back into the palette view
                // model, which ColorPopup_Closed saves.
                vm.CustomColors = colorDialog.CustomColors;
            }
            // Focus returns to the owner's text box whether the dialog was accepted or cancelled.
            var textBox = _owner?.textBox;
            if (textBox != null) Keyboard.Focus(textBox);
        }
    }
}
