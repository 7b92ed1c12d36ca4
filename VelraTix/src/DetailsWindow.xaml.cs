using System.Windows;

namespace VelraTix;

/// <summary>
/// The "+" panel beside the widget. FatController sets its DataContext to a DetailsWindowVM, whose
/// page stack the window shows.
/// </summary>
public partial class DetailsWindow : Window
{
    public DetailsWindow()
    {
        InitializeComponent();
    }

    private void DetailsWindow_OnClosed(object sender, EventArgs e)
    {
        (DataContext as IDisposable)?.Dispose();
    }
}
