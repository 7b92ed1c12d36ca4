/*
 * Code-behind for a window hosting three web views driven by ExternalReferralWebViewModel. On
 * Loaded it hands each WebView control to the view model for setup; the view model raises
 * CloseRequested to close the window and BottomPaneHeightChangeRequested to resize the bottom grid
 * row. On Closed it unhooks every handler, then disposes the view model and the three web views.
 */
using System.Windows;
using VelraTix.SharedPlatformLibrary.Controls;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Interaction logic for ExternalReferralWebView.xaml
/// </summary>
public partial class ExternalReferralWebView : BaseWindow
{
    private readonly ExternalReferralWebViewModel _viewModel;

    public ExternalReferralWebView(ExternalReferralWebViewModel viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;
        DataContext = _viewModel;

        _viewModel.CloseRequested += OnViewModelCloseRequested;
        _viewModel.BottomPaneHeightChangeRequested += OnBottomPaneHeightChangeRequested;

        Loaded += OnLoaded;
        Closed += OnClosed;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        _viewModel.InitializeWebView(ExternalWebView);
        _viewModel.InitializeTopWebView(TopWebView);
        _viewModel.InitializeBottomWebView(BottomWebView);
    }

    private void OnViewModelCloseRequested(object? sender, EventArgs e)
    {
        Close();
    }

    private void OnBottomPaneHeightChangeRequested(object? sender, double height)
    {
        // GridLength(double) gives a fixed pixel height, replacing any star or auto sizing the row
        // had.
        BottomRow.Height = new GridLength(height);
    }

    private void OnClosed(object? sender, EventArgs e)
    {
        _viewModel.CloseRequested -= OnViewModelCloseRequested;
        _viewModel.BottomPaneHeightChangeRequested -= OnBottomPaneHeightChangeRequested;

        Loaded -= OnLoaded;
        Closed -= OnClosed;

        // Handlers are removed before disposal, so nothing the view model raises while disposing
        // reaches this closed window.
        _viewModel.Dispose();
        ExternalWebView.Dispose();
        TopWebView.Dispose();
        BottomWebView.Dispose();
    }
}
