/*
 * Multi-binding converter that shows a watermark only when the text is null, empty or whitespace
 * and the second value, a bool, is false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    public class WatermarkVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool visibility = false;

            // Any value count other than two gives Collapsed. For example, ("", false) gives
            // Visible, and ("", true) gives Collapsed.
            if (values.Length == 2)
            {
                visibility = ((string.IsNullOrWhiteSpace(values[0] as string)) && !(bool)values[1]);
            }

            return visibility ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
