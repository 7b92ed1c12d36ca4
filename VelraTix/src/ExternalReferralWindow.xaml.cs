using System.Windows;
using VelraTix.ViewModels;

namespace VelraTix;

/// <summary>
/// Shows an external listing's own referral form. The view model builds the WebView2 it shows
/// (WebViewer) and loads the form when its Listing is set.
/// </summary>
public partial class ExternalReferralWindow : Window
{
    private readonly ExternalReferralsVM _viewModel;

    public ExternalReferralWindow(ExternalReferralsVM viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = viewModel;
    }

    private void ExternalReferralWindow_OnClosed(object sender, EventArgs e)
    {
        _viewModel.CleanUp();
    }
}
