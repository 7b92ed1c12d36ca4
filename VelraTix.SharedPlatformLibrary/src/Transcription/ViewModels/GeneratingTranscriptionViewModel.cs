/*
 * Waits for the recorder service to report a finished summary and then opens the ready window. A
 * 60-second timeout opens the same window even if the summary never arrives. The constructor
 * subscribes to SummaryCompleted and starts the timer without awaiting it. Whichever of the
 * handler or the timer gets past its checks first sets _summaryCompleted, and the other then sees
 * the flag and does nothing. Dispose unsubscribes, cancels the timer and makes both paths return
 * early through _disposed.
 */
using VelraTix.SharedPlatformLibrary.Controls;
using Serilog;
using VelraTix.SharedPlatformLibrary.ConsultationRecorder.Interfaces;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

public class GeneratingTranscriptionViewModel : BaseViewModel, IDisposable
{
    /// <summary>
    /// Cancelled when the summary arrives or on Dispose, either of which ends the pending delay
    /// early.
    /// </summary>
    private readonly CancellationTokenSource _timeoutCts;
    readonly IWindowService _windowService;
    private readonly IConsultationRecorderService _service;
    private bool _summaryCompleted;
    private bool _disposed;

    public GeneratingTranscriptionViewModel(IConsultationRecorderService service, IWindowService windowService)
    {
        _service = service;
        _windowService = windowService;
        _timeoutCts = new CancellationTokenSource();

        Log.Logger.Information("[GeneratingTranscriptionViewModel:OnSummaryCompleted] => Waiting for summary to be generated");
        _service.SummaryCompleted += OnSummaryCompleted;

        // Start timeout timer
        _ = StartTimeoutTimerAsync();
    }

    private void OnSummaryCompleted(object sender, string message)
    {
        if (_summaryCompleted || _disposed)
            return;

        _summaryCompleted = true;
        // Stops the timer, so its delay throws and it only logs instead of opening the window a
        // second time.
        _timeoutCts.Cancel();

        Log.Logger.Information("[GeneratingTranscriptionViewModel:OnSummaryCompleted] => Summary generated showing the ready window at approximately: {DateTime}", DateTimeOffset.UtcNow);
        Log.Logger.Information("By now, we should have a summary...");
        _windowService.ShowWindow<GeneratingTranscriptionReadyWindow>();
    }

    private async Task StartTimeoutTimerAsync()
    {
        try
        {
            // When the token is cancelled, the delay throws an exception derived from
            // OperationCanceledException, which the first catch below handles.
            await Task.Delay(TimeSpan.FromSeconds(60), _timeoutCts.Token);

            if (!_summaryCompleted && !_disposed)
            {
                Log.Logger.Warning("[GeneratingTranscriptionViewModel::StartTimeoutTimerAsync] => Timeout occurred after 60 seconds, showing ready window anyway");
                _summaryCompleted = true;
                _windowService.ShowWindow<GeneratingTranscriptionReadyWindow>();
            }
        }
        catch (OperationCanceledException)
        {
            // Reached whenever the token is cancelled, whether by OnSummaryCompleted or by
            // Dispose.
            Log.Logger.Information("[GeneratingTranscriptionViewModel::StartTimeoutTimerAsync] => Timeout cancelled because SummaryCompleted event fired");
        }
        catch (Exception ex)
        {
            Log.Logger.Error(ex, "[GeneratingTranscriptionViewModel::StartTimeoutTimerAsync] => Unexpected error in timeout timer: {Message}", ex.Message);
            
            // Still show the ready window if there's an unexpected error
            if (!_summaryCompleted && !_disposed)
            {
                _summaryCompleted = true;
                _windowService.ShowWindow<GeneratingTranscriptionReadyWindow>();
            }
        }
    }

    /// <summary>
    /// Repeat calls return at once because of the _disposed check.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
            return;

        _disposed = true;

        // Unsubscribe from events
        if (_service != null)
        {
            _service.SummaryCompleted -= OnSummaryCompleted;
        }

        // Cancel and dispose timeout cancellation token source
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();

        GC.SuppressFinalize(this);
    }
}
