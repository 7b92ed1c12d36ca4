/*
 * Dialog whose restart button only closes this window. A hyperlink opens the default mail client
 * with a prefilled subject.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace VelraTix;

/// <summary>
/// Interaction logic for SessionExpiredDialog.xaml
/// </summary>
public partial class SessionExpiredDialog : Window
{
    public SessionExpiredDialog()
    {
        InitializeComponent();
    }

    private void UIElement_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
    }

    private void btnRestart_OnClick(object sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// UseShellExecute is required so the mailto URI is handed to the system's registered mail
    /// handler rather than run as a program.
    /// </summary>
    private void Hyperlink_OnClick(object sender, RoutedEventArgs e)
    {
        // open email client
        Process.Start(new ProcessStartInfo("mailto:support@helpdesk.example?subject=VelraTix%20Issue%2FRequest") { UseShellExecute = true });
    }
}
