/*
 * Maps a Serilog log level to a solid brush so log rows can be tinted by severity, one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Serilog.Events;

namespace VelraTix.Diagnostics;

/// <summary>Converts a Serilog <see cref="LogEventLevel"/> to a WPF brush.</summary>
public sealed class LevelToBrushConverter : IValueConverter
{
    /// <summary>
    /// Shared instance for XAML use; the converter holds no state.
    /// </summary>
    public static readonly LevelToBrushConverter Instance = new();

    /// <summary>
    /// A new brush is built on each call; a level outside the six named ones, or any non-level
    /// value such as null, gets white.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is LogEventLevel level
            ? level switch
            {
                LogEventLevel.Verbose     => new SolidColorBrush(Color.FromRgb(0x88,0x88,0x88)),
                LogEventLevel.Debug       => new SolidColorBrush(Color.FromRgb(0xA0,0xC8,0xFF)),
                LogEventLevel.Information => new SolidColorBrush(Color.FromRgb(0xA8,0xE6,0xA0)),
                LogEventLevel.Warning     => new SolidColorBrush(Color.FromRgb(0xFF,0xD0,0x70)),
                LogEventLevel.Error       => new SolidColorBrush(Color.FromRgb(0xFF,0x70,0x70)),
                LogEventLevel.Fatal       => new SolidColorBrush(Color.FromRgb(0xFF,0x40,0xFF)),
                _                         => new SolidColorBrush(Colors.White)
            }
            : new SolidColorBrush(Colors.White);

    /// <summary>
    /// Writing back is not supported; UnsetValue tells the binding no value was produced.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => System.Windows.DependencyProperty.UnsetValue;
}
