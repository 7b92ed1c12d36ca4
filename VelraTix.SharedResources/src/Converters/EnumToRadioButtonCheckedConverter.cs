/*
 * Checks a radio button when the bound value equals its converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace VelraTix.SharedResources.Converters
{
    public class EnumToRadioButtonCheckedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.Equals(parameter);
        /// <summary>
        /// Unchecking returns Binding.DoNothing, so only the checked button writes its parameter
        /// back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value.Equals(true) ? parameter : Binding.DoNothing;
    }
}
