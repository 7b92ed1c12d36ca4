/*
 * Shows an element when the bound flag is false and collapses it when the flag is true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraTix.SharedResources.Converters
{
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and non-bool values count as false and give Visible.
            return value is bool b && b ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Collapsed maps back to true; Visible and Hidden give false.
            return value is Visibility v && v == Visibility.Collapsed;
        }
    }
}
