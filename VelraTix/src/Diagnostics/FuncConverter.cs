/*
 * Lets a binding show text computed by a supplied delegate from a LogEntry; conversion runs one
 * way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace VelraTix.Diagnostics;

/// <summary>Adapts a <see cref="Func{LogEntry,String}"/> to an <see cref="IValueConverter"/>.</summary>
public sealed class FuncConverter : IValueConverter
{
    private readonly Func<LogEntry, string> _getText;

    public FuncConverter(Func<LogEntry, string> getText) => _getText = getText;

    /// <summary>
    /// Any value that is not a LogEntry, including null, shows as an empty string without calling
    /// the delegate.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is LogEntry entry ? _getText(entry) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => System.Windows.DependencyProperty.UnsetValue;
}
