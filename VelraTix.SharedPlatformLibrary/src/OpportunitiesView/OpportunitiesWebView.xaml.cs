using System.Configuration;
using System.Windows;
using Microsoft.Web.WebView2.Core;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.OpportunitiesView.ViewModels;
using VelraTix.SharedPlatformLibrary.WebView;

namespace VelraTix.SharedPlatformLibrary.OpportunitiesView;

/// <summary>The Opportunities page (UI.BaseUrl + /opportunities) in a WebView2; a close_window message closes it.</summary>
public partial class OpportunitiesWebView : BaseWindow
{
    public OpportunitiesWebView()
    {
        InitializeComponent();
        DataContext = new OpportunitiesViewModel();
        Loaded += OnLoaded;
        Closed += (_, _) => webView.Dispose();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            var environment = await CoreWebView2Environment.CreateAsync(userDataFolder: WebView2CacheManager.UserDataFolder);
            await webView.EnsureCoreWebView2Async(environment);
            webView.CoreWebView2.WebMessageReceived += (_, args) =>
            {
                using var message = System.Text.Json.JsonDocument.Parse(args.WebMessageAsJson);
                if (message.RootElement.ValueKind == System.Text.Json.JsonValueKind.Object
                    && message.RootElement.TryGetProperty("type", out var type) && type.ValueKind == System.Text.Json.JsonValueKind.String
                    && type.GetString() == "close_window")
                    Close();
            };
            var baseUrl = ConfigurationManager.AppSettings["UI.BaseUrl"] ?? string.Empty;
            webView.CoreWebView2.Navigate(baseUrl.TrimEnd('/') + "/opportunities");
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[OpportunitiesWebView] WebView2 could not start");
        }
    }
}
