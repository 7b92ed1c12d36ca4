using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Controls;

/// <summary>
/// Interaction logic for SignPostView.xaml
/// </summary>
public partial class SignPostView : UserControl
{
    public SignPostView()
    {
        this.InitializeComponent();
    }

    private void ServiceCard_MouseDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is FrameworkElement element && element.DataContext is SignPostServiceViewModel serviceViewModel)
        {
            // Toggle the IsSelected property
            serviceViewModel.IsSelected = !serviceViewModel.IsSelected;
            // Marking handled stops parent handlers further up acting on the same click.
            e.Handled = true;
        }
    }

    private void ToggleButton_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // Toggle the selected state when the PLUS button is clicked
        if (sender is FrameworkElement element && element.DataContext is SignPostServiceViewModel serviceViewModel)
        {
            serviceViewModel.IsSelected = !serviceViewModel.IsSelected;
            // Without this the event bubbles to the outer card Border, whose handler toggles again
            // and undoes this toggle.
            e.Handled = true; // Prevent event from bubbling to parent Border
        }
    }

    /// <summary>
    /// Handle Edit SNOMED Codes button click - opens SNOMED edit window
    /// </summary>
    private void EditSnomedCodes_Click(object sender, RoutedEventArgs e)
    {
        var sessionManager = GetSessionManager();
        if (sessionManager == null)
        {
            MessageBox.Show("Session Manager not available", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        var snomedWindow = new SnomedCodesWindow(sessionManager)
        {
            Owner = Window.GetWindow(this)
        };
        
        // Only a true dialog result refreshes the count.
        if (snomedWindow.ShowDialog() == true)
        {
            // Refresh SNOMED code count in SignPostViewModel
            if (this.DataContext is SignPostViewModel viewModel)
            {
                viewModel.RefreshSnomedCodeCount();
            }
        }
    }

    /// <summary>
    /// Null unless this control's own DataContext is a SignPostViewModel and some logical ancestor
    /// carries a ProactiveAlertSeeMoreViewModel.
    /// </summary>
    private ISessionManager? GetSessionManager()
    {
        // Try to get from the parent's DataContext (ProactiveAlertSeeMoreViewModel)
        if (this.DataContext is SignPostViewModel)
        {
            var parent = this.Parent;
            while (parent != null)
            {
                // The nearest matching ancestor wins; if its field lookup gives null, the walk
                // stops there.
                if (parent is FrameworkElement fe && 
                    fe.DataContext is ProactiveAlertSeeMoreViewModel seeMoreViewModel)
                {
                    // Access the private session manager through reflection
                    return seeMoreViewModel.GetType()
                        .GetField("_sessionManager", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(seeMoreViewModel) as ISessionManager;
                }
                // Follows the logical tree; a parent that is not a FrameworkElement ends the walk.
                parent = (parent as FrameworkElement)?.Parent;
            }
        }
        return null;
    }
}
