/*
 * Hides a bound element unless its value is a non-empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VelraTix.Diagnostics;

/// <summary>Returns <see cref="Visibility.Collapsed"/> when the string is null or empty.</summary>
public sealed class NullToVisibilityConverter : IValueConverter
{
    public static readonly NullToVisibilityConverter Instance = new();

    /// <summary>
    /// A non-string such as the number 5 collapses too, while a string of only spaces stays
    /// visible.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is string s && !string.IsNullOrEmpty(s) ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => System.Windows.DependencyProperty.UnsetValue;
}
