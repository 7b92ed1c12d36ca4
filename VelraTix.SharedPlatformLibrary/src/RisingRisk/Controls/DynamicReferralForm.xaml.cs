/*
 * Opens a modal SNOMED code editor from a referral form. When the editor is confirmed, it asks the
 * form's view model to refresh its code count. The editor needs a session manager, which is read
 * by reflection from a private field of the data-context view model. Without that view model, an
 * error box is shown and no editor opens.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Controls;

/// <summary>
/// Interaction logic for DynamicReferralForm.xaml
/// </summary>
public partial class DynamicReferralForm : UserControl
{
    private ISessionManager? _sessionManager;

    public DynamicReferralForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Handle Add SNOMED Codes button click - opens SNOMED edit window
    /// </summary>
    private void AddSnomedCodes_Click(object sender, RoutedEventArgs e)
    {
        // The session manager is fetched on each click, so a DataContext assigned after
        // construction is still found.
        this._sessionManager = GetSessionManager();
        if (this._sessionManager == null)
        {
            MessageBox.Show("Session Manager not available", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        var snomedWindow = new SnomedCodesWindow(this._sessionManager)
        {
            Owner = Window.GetWindow(this)
        };
        
        // ShowDialog returns false or null when the editor is cancelled, so the count is only
        // refreshed on true.
        if (snomedWindow.ShowDialog() == true)
        {
            // Refresh SNOMED code count if viewmodel supports it
            var viewModel = this.DataContext as ProactiveAlertSeeMoreViewModel;
            if (viewModel != null)
            {
                viewModel.RefreshSnomedCodeCount();
            }
        }
    }

    private ISessionManager? GetSessionManager()
    {
        if (this.DataContext is ProactiveAlertSeeMoreViewModel viewModel)
        {
            // The field is looked up by name on the runtime type. Private fields declared only on
            // a base class are not found this way. A missing field or a non-ISessionManager value
            // yields null.
            return viewModel.GetType()
                .GetField("_sessionManager", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(viewModel) as ISessionManager;
        }
        return null;
    }
}
