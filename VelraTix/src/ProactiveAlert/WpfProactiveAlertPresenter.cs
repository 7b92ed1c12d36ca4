using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using VelraTix.Core.ProactiveCare;
using VelraTix.ProactiveAlert;
using VelraTix.ProactiveCareAlert;
using VelraTix.ProactiveCareAlert.Ports;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// Production presenter for the server-driven path, implementing the
/// <see cref="IProactiveAlertPresenter"/> port.
///
/// The alert payload is handed to the pending payload store and the top-level
/// <see cref="ProactiveAlertWebView"/> reads it when it is shown.
/// </summary>
internal sealed class WpfProactiveAlertPresenter : IProactiveAlertPresenter
{
    /// <summary>
    /// Resolves the window service only when an alert is actually shown, not at construction.
    /// </summary>
    private readonly IServiceProvider _services;
    private readonly IProactiveAlertPayloadStore _payloadStore;
    private readonly ILogger<WpfProactiveAlertPresenter> _logger;

    public WpfProactiveAlertPresenter(
        IServiceProvider services,
        IProactiveAlertPayloadStore payloadStore,
        ILogger<WpfProactiveAlertPresenter> logger)
    {
        _services = services ?? throw new ArgumentNullException(nameof(services));
        _payloadStore = payloadStore ?? throw new ArgumentNullException(nameof(payloadStore));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// True iff the live <see cref="MainWindow"/> was prepared for this server-driven
    /// evaluation request. All UI access is marshalled onto the dispatcher.
    /// </summary>
    public async Task<bool> PrepareAsync(PatientEvaluationContext context,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(context);

        // Application.Current is null when no WPF application is running, so the null-conditional
        // yields no dispatcher and preparation is refused instead of throwing.
        var dispatcher = Application.Current?.Dispatcher;
        if (dispatcher is null)
        {
            _logger.LogWarning(
                "[" + nameof(WpfProactiveAlertPresenter) + "] No application dispatcher — preparation refused.");
            RecordPresenterUnavailable(context);
            return false;
        }

        // On the UI thread already, the work runs inline rather than being queued behind other
        // dispatcher work.
        if (dispatcher.CheckAccess())
            return await PrepareOnUiThreadAsync();

        // InvokeAsync of an async delegate yields a task of a task; Unwrap lets the caller await
        // the inner result, which the main window produces.
        return await dispatcher.InvokeAsync(PrepareOnUiThreadAsync).Task.Unwrap();

        async Task<bool> PrepareOnUiThreadAsync()
        {
            // The pattern match rejects both a null main window and one of another type.
            if (Application.Current.MainWindow is not MainWindow mainWindow)
            {
                _logger.LogWarning(
                    "[" + nameof(WpfProactiveAlertPresenter) + "] Main window unavailable — preparation refused.");
                RecordPresenterUnavailable(context);
                return false;
            }

            // ConfigureAwait(true) keeps the continuation on the dispatcher context, where the UI
            // was accessed.
            return await mainWindow.PrepareServerDrivenEvaluationAsync(
                context,
                cancellationToken).ConfigureAwait(true);
        }
    }

    public async Task CompleteAsync(
        PatientEvaluationContext context,
        ProactiveAlertDecision decision,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(context);
        ArgumentNullException.ThrowIfNull(decision);

        // Same dispatcher check as preparation; without one the trace is closed as failed and the
        // call returns without showing anything.
        var dispatcher = Application.Current?.Dispatcher;
        if (dispatcher is null)
        {
            _logger.LogWarning(
                "[" + nameof(WpfProactiveAlertPresenter) + "] No application dispatcher — cannot show alert.");
            RecordPresenterUnavailable(context);
            return;
        }

        if (dispatcher.CheckAccess())
            await CompleteOnUiThreadAsync();
        else
            await dispatcher.InvokeAsync(CompleteOnUiThreadAsync).Task.Unwrap();

        async Task CompleteOnUiThreadAsync()
        {
            // Routing failures are logged and recorded on the trace here, so they do not propagate
            // out of CompleteAsync.
            try
            {
                if (Application.Current.MainWindow is not MainWindow mainWindow)
                {
                    _logger.LogWarning(
                        "[" + nameof(WpfProactiveAlertPresenter) + "] Main window unavailable — refusing an unbound presentation.");
                    RecordPresenterUnavailable(context);
                    return;
                }

                // A forced evaluation without a patient snapshot is shown directly and
                // is not routed through the main window's server-driven presentation.
                if (context.IsForce && context.Snapshot is null)
                {
                    // A decision that should not show, or has no payload, ends here with nothing
                    // displayed.
                    if (decision.ShouldShow && decision.Payload is not null)
                        ShowForeground(decision.Payload, load: null);
                    return;
                }

                // Load is null when there is no snapshot, and ShowForeground then skips its
                // follow-up.
                var load = context.Snapshot?.Patient.ProactiveCareLoad;
                // The main window receives the show action as a callback and decides whether and
                // when to run it.
                await mainWindow.PresentServerDrivenResultAsync(
                    context,
                    decision,
                    () => ShowForeground(decision.Payload!, load),
                    cancellationToken).ConfigureAwait(true);
            }
            catch (Exception exception)
            {
                _logger.LogError(
                    exception,
                    "[" + nameof(WpfProactiveAlertPresenter) + "] Failed to route the proactive alert.");
                RecordPresenterUnavailable(context);
            }
        }
    }

    /// <summary>
    /// Closes the patient's load trace as failed, but only when a snapshot exists and the trace is
    /// not already terminal, so a finished trace is never completed twice.
    /// </summary>
    private static void RecordPresenterUnavailable(PatientEvaluationContext context)
    {
        var trace = context.Snapshot?.Patient.ProactiveCareLoad;
        if (trace is not null && !trace.IsTerminal)
            trace.Complete(outcome: "failed", reason: "presenter_unavailable");
    }

    /// <summary>
    /// Replaces any open alert window with one for this payload and, if showing fails, undoes both
    /// the window and the staged payload before rethrowing.
    /// </summary>
    private void ShowForeground(object payload, PatientLoadTrace? load)
    {
        var windows = _services.GetRequiredService<IWindowService>();
        // Any alert window already open is closed before the new payload is staged.
        if (windows.WindowIsOpen<ProactiveAlertWebView>())
            windows.CloseWindow<ProactiveAlertWebView>();

        // The payload must be staged before the window is shown, because the view reads it when it
        // appears.
        _payloadStore.SetPending(payload);

        // Times only the window show, for the follow-up recorded on success.
        var stopwatch = Stopwatch.StartNew();
        try
        {
            windows.ShowWindow<ProactiveAlertWebView>(forceNew: false, showModal: false);
        }
        catch (Exception exception)
        {
            // Cleanup has its own guard so a failure here is only logged and does not replace the
            // original show exception.
            try
            {
                if (windows.WindowIsOpen<ProactiveAlertWebView>())
                    windows.CloseWindow<ProactiveAlertWebView>();
            }
            catch (Exception cleanupException)
            {
                _logger.LogWarning(
                    cleanupException,
                    "[" + nameof(WpfProactiveAlertPresenter) + "] Partial proactive-alert window rollback failed after {ShowFailureType}",
                    exception.GetType().Name);
            }

            // Discards the staged payload so a later view does not pick up one whose show failed.
            _payloadStore.TakePending();
            // A bare throw rethrows the original exception with its stack trace intact.
            throw;
        }

        _logger.LogInformation(
            "[" + nameof(WpfProactiveAlertPresenter) + "] Proactive alert shown for its originating patient.");
        // Reached only when the show succeeded; if ShowWindow took 120 ms, the follow-up records
        // "alert_shown" with 120.
        load?.Followup("alert_shown", "shown", stopwatch.ElapsedMilliseconds);
    }
}
