/*
 * Connects a web-hosted fileback queue view to IFilebackQueueService. JSON messages from the page
 * enter through HandleMessage, which closes the window, switches pages or runs an item action.
 * Queue data is fetched 50 items at a time, serialized with snake_case names, and either returned
 * from GetQueueDataJsonAsync for the first load or pushed through QueueDataUpdated afterwards.
 * _currentPage is the shared state: page changes set it, and both the initial load and the refresh
 * after an action read it. Parse and fetch failures are logged rather than thrown.
 */
using System.Configuration;
using System.Text.Json;
using VelraTix.Core.Models.FilebackQueue;
using VelraTix.Services.Interfaces;
using Serilog;

namespace VelraTix.SharedPlatformLibrary.FilebackQueue.ViewModels;

/// <summary>
/// ViewModel for the FilebackQueue WebView. Handles paging and action 
/// dispatch from the React islands.
/// </summary>
public class FilebackQueueWebViewModel
{
    private readonly IFilebackQueueService _filebackQueueService;
    /// <summary>
    /// Sent as the page size on every fetch and echoed as per_page in the empty response.
    /// </summary>
    private const int _perPage = 50;  // Items per page
private int _currentPage = 1;

    public string BaseUrl { get; init; } = string.Empty;

    public event EventHandler? CloseRequested;
    public event EventHandler<string>? QueueDataUpdated;

    public FilebackQueueWebViewModel(IFilebackQueueService filebackQueueService)
    {
        // Falls back to an empty string when the UI.BaseUrl key is absent; an object initializer
        // that sets BaseUrl runs after this constructor and overrides it.
        BaseUrl = ConfigurationManager.AppSettings["UI.BaseUrl"] ?? string.Empty;
        _filebackQueueService = filebackQueueService ?? throw new ArgumentNullException(nameof(filebackQueueService));
    }

    /// <summary>
    /// Handle incoming messages from the React islands
    /// </summary>
    public void HandleMessage(string json)
    {
        try
        {
            // Expects {"type": ...}, plus "page" for page_changed and "id" and "action" for
            // action. Malformed JSON, a missing property or a wrong value kind throws, and the
            // catch below logs it.
            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;
            var type = root.GetProperty("type").GetString();

            switch (type)
            {
                case "close_window":
                    // Signal to window to close
                    CloseRequested?.Invoke(this, EventArgs.Empty);
                    break;

                case "page_changed":
                    // Fetch new page and send updated data
                    var page = root.GetProperty("page").GetInt32();
                    Log.Debug("[FilebackQueueWebViewModel] Page changed to {Page}", page);
                    // Not awaited, so HandleMessage returns before the fetch ends and the new data
                    // arrives only through QueueDataUpdated.
                    _ = HandlePageChangeAsync(page);
                    break;

                case "action":
                    // Handle item actions
                    var itemId = root.GetProperty("id").GetInt32();
                    var action = root.GetProperty("action").GetString();
                    Log.Debug("[FilebackQueueWebViewModel] Action '{Action}' on item {Id}", action, itemId);
                    // If "action" is JSON null, neither branch in HandleActionAsync matches and
                    // only the page refresh runs.
                    _ = HandleActionAsync(itemId, action!);
                    break;

                default:
                    Log.Warning("[FilebackQueueWebViewModel] Unknown message type: {Type}", type);
                    break;
            }
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "[FilebackQueueWebViewModel] Failed to parse message: {Json}", json);
        }
    }

    /// <summary>
    /// Get current fileback queue data as JSON for initial load
    /// </summary>
    public async Task<string> GetQueueDataJsonAsync()
    {
        try
        {
            // Uses _currentPage rather than page 1, so a reload after paging returns the last page
            // requested.
            var response = await _filebackQueueService.GetFilebackQueueAsync(_currentPage, _perPage);
            return JsonSerializer.Serialize(response, _jsonOptions);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[FilebackQueueWebViewModel] Failed to fetch fileback queue data");
            // On failure the caller still gets valid JSON in the normal page shape.
            return GetEmptyQueueJson();
        }
    }

    /// <summary>
    /// Handle page change: fetch new page and update WebView
    /// </summary>
    private async Task HandlePageChangeAsync(int page)
    {
        try
        {
            // Set before the fetch, so the requested page is remembered even when the fetch fails.
            _currentPage = page;
            var response = await _filebackQueueService.GetFilebackQueueAsync(page, _perPage);
            var json = JsonSerializer.Serialize(response, _jsonOptions);
            QueueDataUpdated?.Invoke(this, json);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[FilebackQueueWebViewModel] Failed to fetch page {Page}", page);
        }
    }

    /// <summary>
    /// Handle item actions: retry, dismiss
    /// </summary>
    private async Task HandleActionAsync(int itemId, string action)
    {
        try
        {
            Log.Information("[FilebackQueueWebViewModel] Handling action '{Action}' for item {ItemId}", action, itemId);

            // For "retry" the record is looked up and the result logged, "dismiss" only logs, and
            // any other action string does neither.
            if (action == "retry")
            {
                var filing = await _filebackQueueService.GetFilebackRecordAsync(itemId);
                if (filing != null)
                {
                    Log.Information("[FilebackQueueWebViewModel] Retrieved fileback record {ItemId} for retry", itemId);
                }
                else
                {
                    Log.Warning("[FilebackQueueWebViewModel] Failed to retrieve fileback record {ItemId}", itemId);
                }
            }
            else if (action == "dismiss")
            {
                Log.Information("[FilebackQueueWebViewModel] Dismiss action for item {ItemId} - not yet implemented in MidaTo", itemId);
            }

            // Refresh current page after action
            await HandlePageChangeAsync(_currentPage);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[FilebackQueueWebViewModel] Error handling action {Action} for item {ItemId}", action, itemId);
        }
    }

    /// <summary>
    /// Return empty queue response JSON
    /// </summary>
    private string GetEmptyQueueJson()
    {
        // With _perPage at 50 this serializes to
        // {"data":[],"total":0,"current_page":1,"per_page":50,"last_page":0}; the names are
        // already snake_case, so the naming policy leaves them as they are.
        var emptyResponse = new
        {
            data = Array.Empty<object>(),
            total = 0,
            current_page = 1,
            per_page = _perPage,
            last_page = 0
        };
        return JsonSerializer.Serialize(emptyResponse, _jsonOptions);
    }

    /// <summary>
    /// SnakeCaseLower maps a property such as CurrentPage to current_page. A single static instance
    /// is shared by every serialize call.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
        WriteIndented = false
    };
}
