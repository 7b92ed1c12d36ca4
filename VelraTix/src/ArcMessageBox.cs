using System.Windows;
using Serilog;

namespace VelraTix;

/// <summary>
/// A message box that also logs who raised it; the button text is the framework's own.
/// </summary>
internal static class ArcMessageBox
{
    public static MessageBoxResult Show(string source, string message, string title,
        MessageBoxButton button, MessageBoxImage image, string okText)
    {
        Log.Information("[ArcMessageBox] {Source}: {Title}", source, title);
        return MessageBox.Show(message, title, button, image);
    }
}
