using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace VelraTix.SharedResources.Converters
{
    /// <summary>
    /// Colours one bar of a recording level meter. The value is the input level as a fraction of
    /// full scale (0 to 1); the parameter is the bar's 1-based index. A bar is lit when the level
    /// reaches its share of the meter, and every lit bar takes the colour of the level: green,
    /// then amber from 60%, red from 85%. Unlit bars are grey.
    /// </summary>
    public class VolumeColorConverter : IValueConverter
    {
        /// <summary>
        /// The number of bars the meter is drawn with.
        /// </summary>
        public const int BarCount = 18;

        private static readonly SolidColorBrush Unlit = Freeze(Color.FromRgb(0xD4, 0xD4, 0xD9));
        private static readonly SolidColorBrush Low = Freeze(Color.FromRgb(0x4C, 0xAF, 0x50));
        private static readonly SolidColorBrush Medium = Freeze(Color.FromRgb(0xFF, 0xC1, 0x07));
        private static readonly SolidColorBrush High = Freeze(Color.FromRgb(0xF4, 0x43, 0x36));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A level or index that cannot be read leaves the binding's fallback in place.
            if (value is not IConvertible ||
                !int.TryParse(parameter?.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var index))
            {
                return DependencyProperty.UnsetValue;
            }

            var level = Math.Clamp(System.Convert.ToDouble(value, CultureInfo.InvariantCulture), 0d, 1d);
            if (level * BarCount < index)
            {
                return Unlit;
            }

            return level >= 0.85 ? High : level >= 0.6 ? Medium : Low;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static SolidColorBrush Freeze(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }
    }
}
