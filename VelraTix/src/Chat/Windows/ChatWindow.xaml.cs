using System.Diagnostics;
using System.Windows;

namespace VelraTix.SharedPlatformLibrary.Chat.Windows;

/// <summary>
/// The support chat window the widget's and the details window's chat buttons open. Callers find
/// an open one by its name, IntercomChatWindow.
/// </summary>
public partial class ChatWindow : Window
{
    private readonly IServiceProvider _serviceProvider;

    public ChatWindow(IServiceProvider serviceProvider)
    {
        InitializeComponent();
        _serviceProvider = serviceProvider;
    }

    private void ContactSupport_OnClick(object sender, RoutedEventArgs e)
    {
        Process.Start(new ProcessStartInfo
        {
            FileName = "mailto:support@helpdesk.example?subject=VelraTix%20Issue%2FRequest",
            UseShellExecute = true,
        });
    }

    private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
