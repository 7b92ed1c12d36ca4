/*
 * Shows a double as invariant-culture text in a text box and parses typed text back. Blank text
 * and zero are treated as the same value in both directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraTix.SharedResources.Converters
{
    public class InvariantDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double doubleValue)
            {
                // Return empty string if 0 so field looks blank/placeholder-ready
                if (doubleValue == 0) return string.Empty;
                // Always uses a dot for the decimal point, whatever the UI culture.
                return doubleValue.ToString(CultureInfo.InvariantCulture);
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string strValue)
            {
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    // Blank text maps to 0, which Convert in turn displays as blank.
                    return 0d;
                }

                // If user is currently typing a decimal, don't update yet
                if (strValue.EndsWith(".") || strValue.EndsWith(","))
                {
                    // Keeps input such as "3." or "3," from being parsed before the user types the
                    // fraction.
                    return DependencyProperty.UnsetValue;
                }

                // A comma is read as the decimal point, so "3,5" parses as 3.5.
                if (double.TryParse(strValue.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double result))
                {
                    return result;
                }
            }
            // Unparseable text and non-string values fall back to 0.
            return 0d;
        }
    }
}
