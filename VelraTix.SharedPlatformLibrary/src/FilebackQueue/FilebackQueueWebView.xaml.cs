using System.Windows;
using Microsoft.Web.WebView2.Core;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.FilebackQueue.ViewModels;
using VelraTix.SharedPlatformLibrary.WebView;

namespace VelraTix.SharedPlatformLibrary.FilebackQueue;

/// <summary>
/// The fileback queue page (UI.BaseUrl + /fileback-queue): sent the current queue page once it has
/// loaded and again whenever the view model fetches a new page.
/// </summary>
public partial class FilebackQueueWebView : BaseWindow
{
    private readonly FilebackQueueWebViewModel _viewModel;

    public FilebackQueueWebView(FilebackQueueWebViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = viewModel;
        _viewModel.CloseRequested += OnCloseRequested;
        _viewModel.QueueDataUpdated += OnQueueDataUpdated;
        Loaded += OnLoaded;
        Closed += OnClosed;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            var environment = await CoreWebView2Environment.CreateAsync(userDataFolder: WebView2CacheManager.UserDataFolder);
            await webView.EnsureCoreWebView2Async(environment);
            webView.CoreWebView2.WebMessageReceived += (_, args) => _viewModel.HandleMessage(args.WebMessageAsJson);
            webView.CoreWebView2.NavigationCompleted += async (_, args) =>
            {
                if (args.IsSuccess) OnQueueDataUpdated(this, await _viewModel.GetQueueDataJsonAsync());
            };
            webView.CoreWebView2.Navigate(_viewModel.BaseUrl.TrimEnd('/') + "/fileback-queue");
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[FilebackQueueWebView] WebView2 could not start");
        }
    }

    private void OnQueueDataUpdated(object? sender, string json)
        => Dispatcher.InvokeAsync(() => webView.CoreWebView2?.PostWebMessageAsJson("{\"type\":\"queue_data\",\"data\":" + json + "}"));

    private void OnCloseRequested(object? sender, EventArgs e) => Dispatcher.InvokeAsync(Close);

    private void OnClosed(object? sender, EventArgs e)
    {
        _viewModel.CloseRequested -= OnCloseRequested;
        _viewModel.QueueDataUpdated -= OnQueueDataUpdated;
        webView.Dispose();
    }
}
