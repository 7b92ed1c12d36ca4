/*
 * Borderless dialog that can be dragged with the left mouse button and offers two choices, both of
 * which shut the application down.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace VelraTix;

/// <summary>
/// Interaction logic for MultipleInstancesDialog.xaml
/// </summary>
public partial class MultipleInstancesDialog : Window
{
    public MultipleInstancesDialog()
    {
        InitializeComponent();
    }

    private void UIElement_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }

    private void btnRestart_Click(object sender, RoutedEventArgs e)
    {        
        // Launches a fresh process of the running executable before shutting down this one, so the
        // restart relies on the new process starting independently.
        Process.Start(System.Windows.Forms.Application.ExecutablePath);
        Application.Current.Shutdown();
    }

    private void btnClose_Click(object sender, RoutedEventArgs e)
    {            
        Application.Current.Shutdown();
    }
}
