using VelraTix.SharedPlatformLibrary.Controls;

namespace VelraTix.SharedPlatformLibrary.Views;

/// <summary>
/// The widget's settings menu: settings or recording a consultation. Its DataContext is the
/// SystemSettingsViewModel, set by the window factory.
/// </summary>
public partial class SystemSettingsWindow : BaseWindow
{
    public SystemSettingsWindow()
    {
        InitializeComponent();
    }
}
