using System.Configuration;
using System.Text;
using System.Windows;
using Microsoft.Web.WebView2.Core;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;
using VelraTix.SharedPlatformLibrary.WebView;

namespace VelraTix.SharedPlatformLibrary.RisingRisk;

/// <summary>
/// The proactive-care alert: the alert page in a WebView2, fed the pending alert payload and the
/// view model's data once it has loaded, with the page's messages handed to the view model and
/// its results posted back. Placement and size follow <see cref="ProactiveAlertWindowLayout"/>.
/// </summary>
public partial class ProactiveAlertWebView : BaseWindow
{
    private readonly ProactiveAlertWebViewModel _viewModel;
    private readonly IProactiveAlertPayloadStore _payloadStore;
    private readonly ProactiveAlertWindowLayout _layout;

    public ProactiveAlertWebView(ProactiveAlertWebViewModel viewModel, IProactiveAlertPayloadStore payloadStore)
    {
        InitializeComponent();
        _viewModel = viewModel;
        _payloadStore = payloadStore;
        DataContext = viewModel;
        _layout = new ProactiveAlertWindowLayout(this, null);

        _viewModel.CloseRequested += OnCloseRequested;
        _viewModel.WindowSizeChangeRequested += OnWindowSizeChangeRequested;
        _viewModel.ContentHeightReported += OnContentHeightReported;
        _viewModel.CompleteResultReady += OnCompleteResult;
        _viewModel.FileBackResultReady += OnFileBackResult;
        _viewModel.QuickFillResultReady += OnQuickFillResult;
        _viewModel.QuickFillFailed += OnQuickFillFailed;
        _viewModel.SnomedSearchResultReady += OnSnomedSearchResult;

        Loaded += OnLoaded;
        Closed += OnClosed;
    }

    public ProactiveAlertWebViewModel ViewModel => _viewModel;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            var environment = await CoreWebView2Environment.CreateAsync(userDataFolder: WebView2CacheManager.UserDataFolder);
            await webView.EnsureCoreWebView2Async(environment);
            webView.CoreWebView2.WebMessageReceived += (_, args) => _viewModel.HandleMessage(args.WebMessageAsJson);
            webView.CoreWebView2.NavigationCompleted += OnNavigationCompleted;
            var baseUrl = ConfigurationManager.AppSettings["UI.BaseUrl"] ?? string.Empty;
            webView.CoreWebView2.Navigate(baseUrl.TrimEnd('/') + "/proactive-alert");
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[ProactiveAlertWebView] WebView2 could not start");
        }
    }

    /// <summary>The page gets everything it draws in one init message once it has loaded.</summary>
    private void OnNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        if (!e.IsSuccess) return;
        var init = new StringBuilder("{\"type\":\"init\"")
            .Append(",\"payload\":").Append(_viewModel.BuildServerPayloadJson(_payloadStore.TakePending()))
            .Append(",\"header\":").Append(_viewModel.GetHeaderDataJson())
            .Append(",\"service\":").Append(_viewModel.GetServiceDataJson())
            .Append(",\"seeWhy\":").Append(_viewModel.GetSeeWhyDataJson())
            .Append(",\"signpost\":").Append(_viewModel.GetSignpostDataJson())
            .Append(",\"referralPrefill\":").Append(_viewModel.GetReferralPrefillDataJson())
            .Append(",\"defaultSnomedCodes\":").Append(_viewModel.GetDefaultSnomedCodesJson())
            .Append(",\"existingSnomedCodes\":").Append(_viewModel.GetExistingSnomedCodesJson())
            .Append(",\"footer\":").Append(_viewModel.GetFooterDataJson())
            .Append(",\"ignoreOptions\":").Append(_viewModel.GetIgnoreOptionsJson())
            .Append('}');
        webView.CoreWebView2.PostWebMessageAsJson(init.ToString());
        _viewModel.SetPageLive(true);
        _viewModel.NotifyReady();
    }

    private void Post(string type, string dataJson)
        => Dispatcher.InvokeAsync(() => webView.CoreWebView2?.PostWebMessageAsJson("{\"type\":\"" + type + "\",\"data\":" + dataJson + "}"));

    private void OnCompleteResult(object? sender, string json) => Post("complete_result", json);
    private void OnFileBackResult(object? sender, string json) => Post("fileback_result", json);
    private void OnQuickFillResult(object? sender, string json) => Post("quickfill_result", json);
    private void OnQuickFillFailed(object? sender, string json) => Post("quickfill_failed", json);
    private void OnSnomedSearchResult(object? sender, string json) => Post("snomed_search_result", json);

    private void OnCloseRequested(object? sender, EventArgs e) => Dispatcher.InvokeAsync(Close);

    private void OnWindowSizeChangeRequested(object? sender, bool expand) => Dispatcher.InvokeAsync(() => _layout.SetPanelOpen(expand));

    private void OnContentHeightReported(object? sender, double height) => Dispatcher.InvokeAsync(() => _layout.SetContentHeight(height));

    private void OnClosed(object? sender, EventArgs e)
    {
        _viewModel.CloseRequested -= OnCloseRequested;
        _viewModel.WindowSizeChangeRequested -= OnWindowSizeChangeRequested;
        _viewModel.ContentHeightReported -= OnContentHeightReported;
        _viewModel.CompleteResultReady -= OnCompleteResult;
        _viewModel.FileBackResultReady -= OnFileBackResult;
        _viewModel.QuickFillResultReady -= OnQuickFillResult;
        _viewModel.QuickFillFailed -= OnQuickFillFailed;
        _viewModel.SnomedSearchResultReady -= OnSnomedSearchResult;
        _viewModel.SetPageLive(false);
        _viewModel.NotifyHostClosed("window_closed");
        _layout.Dispose();
        webView.Dispose();
    }
}
