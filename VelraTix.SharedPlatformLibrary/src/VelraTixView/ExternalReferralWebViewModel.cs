using System.Text.Json;
using Microsoft.Web.WebView2.Wpf;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The external-referral window: the provider's own referral form in the middle pane, a bar above
/// it to finish, cancel or quick-fill the form, and a status pane below that opens while a quick
/// fill runs. Finishing or cancelling is reported through <see cref="IExternalReferralCoordinator"/>.
/// </summary>
public sealed class ExternalReferralWebViewModel : IDisposable
{
    private const int StatusPaneHeight = 48;

    // Reads the form's fields as ExternalReferralQuestion objects (label, target id/name/tag/type, options).
    private const string ScrapeScript = """
        (() => JSON.stringify(Array.from(document.querySelectorAll('input,select,textarea'))
          .filter(e => !['hidden','submit','button','reset','image'].includes((e.type||'').toLowerCase()))
          .map(e => {
            const label = (e.labels && e.labels[0] ? e.labels[0].innerText : (e.getAttribute('aria-label') || e.placeholder || e.name || e.id || '')).trim();
            return { label, target_id: e.id || '', target_name: e.name || '', target_tag: e.tagName.toLowerCase(),
                     target_type: (e.type || e.tagName).toLowerCase(), value: e.value || '',
                     options: e.tagName === 'SELECT' ? Array.from(e.options).map(o => ({ label: o.text, value: o.value })) : [] };
          })))()
        """;

    private readonly IExternalReferralCoordinator _coordinator;
    private WebView2? _external;
    private WebView2? _top;
    private WebView2? _bottom;
    private Listing? _listing;
    private CancellationTokenSource? _quickFill;
    private bool _reported;

    public ExternalReferralWebViewModel(IExternalReferralCoordinator coordinator)
    {
        _coordinator = coordinator;
    }

    public event EventHandler? CloseRequested;
    public event EventHandler<double>? BottomPaneHeightChangeRequested;

    /// <summary>The listing being referred to; setting it opens its form.</summary>
    public Listing? Listing
    {
        get => _listing;
        set
        {
            _listing = value;
            _reported = false;
            NavigateExternal();
            _ = RenderTopBarAsync();
        }
    }

    public async void InitializeWebView(WebView2 external)
    {
        _external = external;
        await external.EnsureCoreWebView2Async();
        NavigateExternal();
    }

    public async void InitializeTopWebView(WebView2 top)
    {
        _top = top;
        await top.EnsureCoreWebView2Async();
        top.CoreWebView2.WebMessageReceived += (_, e) => OnTopMessage(e.TryGetWebMessageAsString());
        await RenderTopBarAsync();
    }

    public async void InitializeBottomWebView(WebView2 bottom)
    {
        _bottom = bottom;
        await bottom.EnsureCoreWebView2Async();
    }

    private void NavigateExternal()
    {
        var url = _listing?.ExternalReferralLink;
        if (_external?.CoreWebView2 is null || !Uri.TryCreate(url, UriKind.Absolute, out var target)) return;
        _external.CoreWebView2.Navigate(target.ToString());
    }

    private Task RenderTopBarAsync()
    {
        if (_top?.CoreWebView2 is null) return Task.CompletedTask;
        var title = System.Net.WebUtility.HtmlEncode(_listing?.Title ?? "External referral");
        _top.CoreWebView2.NavigateToString($$"""
            <html><body style="font-family:Segoe UI;margin:8px;display:flex;gap:8px;align-items:center">
            <b style="flex:1">{{title}}</b>
            <button onclick="chrome.webview.postMessage('quickfill')">Quick fill</button>
            <button onclick="chrome.webview.postMessage('cancel')">Cancel</button>
            <button onclick="chrome.webview.postMessage('complete')">Done</button>
            </body></html>
            """);
        return Task.CompletedTask;
    }

    private void OnTopMessage(string message)
    {
        switch (message)
        {
            case "complete":
                Report(completed: true);
                CloseRequested?.Invoke(this, EventArgs.Empty);
                break;
            case "cancel":
                Report(completed: false);
                CloseRequested?.Invoke(this, EventArgs.Empty);
                break;
            case "quickfill":
                _ = QuickFillAsync();
                break;
        }
    }

    /// <summary>Reads the form's questions, asks for answers and writes them into the form.</summary>
    private async Task QuickFillAsync()
    {
        if (_external?.CoreWebView2 is null || _listing is null || _quickFill is not null) return;
        _quickFill = new CancellationTokenSource();
        ShowStatus("Filling in the form…");
        try
        {
            var scraped = await _external.CoreWebView2.ExecuteScriptAsync(ScrapeScript);
            // ExecuteScriptAsync returns the script's value JSON-encoded: here a JSON string holding the array.
            var questionsJson = JsonSerializer.Deserialize<string>(scraped) ?? "[]";
            var questions = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ExternalReferralQuestion>>(questionsJson) ?? new();
            var response = await _coordinator.RequestQuickFillAsync(new QuickFillRequest(_listing, questions), _quickFill.Token);
            var filled = 0;
            foreach (var answer in response?.Answers ?? [])
            {
                var value = answer.Value ?? (answer.Values is { Count: > 0 } values ? string.Join(",", values) : null);
                if (value is null) continue;
                var script = $$"""
                    (() => { const id = {{JsonSerializer.Serialize(answer.Id)}};
                      const e = document.getElementById(id) || document.getElementsByName(id)[0];
                      if (!e) return false;
                      e.value = {{JsonSerializer.Serialize(value)}};
                      e.dispatchEvent(new Event('input', { bubbles: true }));
                      e.dispatchEvent(new Event('change', { bubbles: true }));
                      return true; })()
                    """;
                if (await _external.CoreWebView2.ExecuteScriptAsync(script) == "true") filled++;
            }
            ShowStatus($"Filled {filled} field(s). Check the form before sending it.");
        }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            ShowStatus("Quick fill failed: " + ex.Message);
        }
        finally
        {
            _quickFill?.Dispose();
            _quickFill = null;
        }
    }

    private void ShowStatus(string text)
    {
        BottomPaneHeightChangeRequested?.Invoke(this, StatusPaneHeight);
        _bottom?.CoreWebView2?.NavigateToString(
            $"<html><body style=\"font-family:Segoe UI;margin:8px\">{System.Net.WebUtility.HtmlEncode(text)}</body></html>");
    }

    private void Report(bool completed)
    {
        if (_reported || _listing is null) return;
        _reported = true;
        if (completed) _coordinator.NotifyCompleted(_listing);
        else _coordinator.NotifyCancelled(_listing);
    }

    /// <summary>Closing the window without finishing counts as cancelling the referral.</summary>
    public void Dispose()
    {
        _quickFill?.Cancel();
        Report(completed: false);
    }
}
