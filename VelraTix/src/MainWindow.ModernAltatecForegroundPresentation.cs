/*
 * Handles a patient switch while the session has a frozen patient, and defines the types that
 * track one proactive alert presentation. ModernAltatecForegroundPresentation wraps a lease from
 * ProactiveAlertPresentationLeaseRegistry and exposes the lease's token, completion and ownership
 * state. When a modern presentation can be claimed at switch time, the handler aborts it, closes
 * the alert window on the UI thread and unfreezes the patient. It may then save the result to
 * background triage, and it always releases the presentation. Otherwise it cancels the legacy
 * alert token and shows a dialog saying the swap is deferred.
 */
using CommunityToolkit.Mvvm.Messaging;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.SharedPlatformLibrary;
using VelraTix.ProactiveCareAlert;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using VelraTix.ClinicalObserver;
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using BELNORA;
using VelraTix.AIService;
using VelraTix.SessionManager;
using VelraTix.SystmOne.Models;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using MessageBox = System.Windows.MessageBox;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxButton = System.Windows.MessageBoxButton;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Point = System.Windows.Point;
using Process = System.Diagnostics.Process;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace VelraTix;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window, IMainWindow
{
    private sealed partial class ModernAltatecForegroundPresentation : IDisposable
    {
        public ModernAltatecForegroundPresentation(
            ProactiveAlertPatientSnapshot snapshot,
            RisingRiskConfirmationResponse analysis,
            string flowId,
            PatientLoadTrace load,
            string? cohort,
            string? pathway)
        {
            Snapshot = snapshot;
            Analysis = analysis;
            // The lease is begun from the analysis plus a binding built from snapshot fields. The
            // lease therefore carries the patient, clinician, organisation, auth token, feature
            // flags and existing SNOMED codes for this flow.
            _lease = ProactiveAlertPresentationLeaseRegistry.Begin(
                analysis,
                new ProactiveAlertPresentationBinding(
                    snapshot.Patient,
                    analysis,
                    snapshot.Clinician,
                    snapshot.Organization,
                    flowId,
                    snapshot.AuthToken,
                    snapshot.QuickFillEnabled,
                    snapshot.WhatsappEnabled,
                    snapshot.ExistingSnomedCodes));
            FlowId = flowId;
            Load = load;
            Cohort = cohort;
            Pathway = pathway;
        }

        public ProactiveAlertPatientSnapshot Snapshot { get; }

        public RisingRiskConfirmationResponse Analysis { get; }

        public string FlowId { get; }

        public PatientLoadTrace Load { get; }

        public string? Cohort { get; }

        public string? Pathway { get; }

        public CancellationToken Token => _lease.ContextToken;

        public Task TerminalCompletion => _lease.TerminalCompletion;

        public bool UiActionCompleted => _lease.UiActionCompleted;

        public bool WasShown => _lease.WasShown;

        /// <summary>
        /// IsClaimed is true for any owner other than Unclaimed. IsClaimedForTriage is true only
        /// when background triage owns the lease.
        /// </summary>
        public bool IsClaimed => _lease.Owner != ProactiveAlertPresentationOwner.Unclaimed;

        public bool IsClaimedForTriage => _lease.Owner == ProactiveAlertPresentationOwner.BackgroundTriage;

        public int? SavedTriageRecordId => _lease.SavedTriageRecordId;

        public bool TryClaimForTriage() => _lease.TryClaimBackgroundTriage();

        public void MarkShown() => _lease.MarkShown();

        public void Cancel() => _lease.CancelContext();

        public void Dispose()
        {
            // The exchange makes disposal run once even when callers race. The first caller sees 0
            // and disposes the lease, and every later caller sees 1 and does nothing.
            if (Interlocked.Exchange(ref _disposed, 1) == 0)
            {
                _lease.Dispose();
            }
        }
    }

    private sealed record ProactiveCareWebProgressContext(
        PatientLoadTrace Load,
        string PatientFullName,
        ProactiveCareProgressState Phase);

    /// <summary>
    /// Deriving from OperationCanceledException means catch blocks for cancellation, such as the
    /// one in the frozen-patient handler, also catch this type.
    /// </summary>
    private sealed class ProactiveAlertContextChangedException : OperationCanceledException
    {
    }

    private sealed class ProactiveAlertExecutionFailedException : Exception
    {
        /// <summary>
        /// The stage name serves as both the exception message and the Stage property.
        /// </summary>
        public ProactiveAlertExecutionFailedException(string stage, Exception innerException)
            : base(stage, innerException)
        {
            Stage = stage;
        }

        public string Stage { get; }
    }

    /// <summary>
    /// Ties a terminal-completion subscription to a context-cancellation registration so that one
    /// Dispose call releases both.
    /// </summary>
    private sealed class ProactiveCareProgressCompletionSubscription : IDisposable
    {
        private IDisposable? _terminalSubscription;
        private CancellationTokenRegistration _contextCancellationSubscription;
        private int _disposed;

        internal ProactiveCareProgressCompletionSubscription(
            IDisposable terminalSubscription,
            CancellationTokenRegistration contextCancellationSubscription)
        {
            _terminalSubscription = terminalSubscription;
            _contextCancellationSubscription = contextCancellationSubscription;
        }

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _disposed, 1) != 0)
            {
                return;
            }

            _contextCancellationSubscription.Dispose();
            // Swapping the field to null drops the reference and disposes the terminal
            // subscription at most once.
            Interlocked.Exchange(ref _terminalSubscription, null)?.Dispose();
        }
    }

    private async void _sessionManager_FrozenPatientChanged(object? sender, SessionChangeEventArgs e)
    {
        // The modern path is used when the server-driven alert flag is set or the ingress feature
        // gate classifies the current service as modern Altatec.
        var useModernPresentation = UseServerDrivenProactiveAlert ||
            VelraTix.Configuration.AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService);
        // A null result means the legacy path is in use or no presentation could be claimed.
        // Either way, control falls through to the notice dialog.
        var committedPresentation = useModernPresentation
            ? TryClaimCurrentModernAltatecForegroundPresentation()
            : null;
        if (committedPresentation is not null)
        {
            _sessionManager.AbortRisingRiskPresentation(
                committedPresentation.FlowId,
                committedPresentation.Analysis);

            // Closing happens directly when already on the UI thread, and is otherwise marshalled
            // and awaited. This ensures the alert window is gone before the patient is unfrozen.
            if (Dispatcher.CheckAccess())
            {
                CloseCommittedForegroundAlert();
            }
            else
            {
                await Dispatcher.InvokeAsync(CloseCommittedForegroundAlert);
            }

            _sessionManager.UnFreezePatient();

            try
            {
                // When the analysis qualifies for triage, the result is saved in the background
                // and the clinician is notified. A missing cohort defaults to "core20plus5".
                if (ShouldRoutePresentationToBackgroundTriage(committedPresentation.Analysis))
                {
                    await CompleteBackgroundTriageSaveAsync(
                        committedPresentation.Snapshot,
                        analysis: committedPresentation.Analysis,
                        flowId: committedPresentation.FlowId,
                        load: committedPresentation.Load,
                        cancellationToken: committedPresentation.Token,
                        notifyClinician: true,
                        successReason: "result_routed_to_triage",
                        cohort: committedPresentation.Cohort ?? "core20plus5",
                        pathway: committedPresentation.Pathway,
                        alertWasShown: committedPresentation.WasShown);
                }
                else
                {
                    // When the analysis does not route to triage, only a log entry is written, so
                    // no second save or notification happens.
                    _logger.LogInformation(
                        "[MainWindow:BackgroundTriage] Existing Triage presentation closed after patient switch; duplicate save and notification suppressed");
                }
            }
            catch (OperationCanceledException)
            {
                // A cancellation, including a context change, is recorded as a terminal triage
                // failure with reason "context_changed".
                RecordBackgroundTriageTerminalFailure(committedPresentation.FlowId, "context_changed");
            }
            catch (Exception exception)
            {
                // Other failures are logged by exception type only and not rethrown. An exception
                // escaping this async void handler would otherwise be raised on the dispatcher's
                // context.
                _logger.LogWarning(
                    "[MainWindow:BackgroundTriage] Post-commit patient-switch fallback failed; exceptionType={ExceptionType}",
                    exception.GetType().Name);
            }
            finally
            {
                // The presentation is released with cancellation whether the save succeeded or
                // failed, which ends the lease's context token.
                ReleaseModernAltatecForegroundPresentation(committedPresentation, cancel: true);
            }
            // Returning here means a switch that closes a committed alert never shows the
            // frozen-patient dialog.
            return;
        }

        try
        {
            if (!useModernPresentation)
            {
                // Volatile.Read takes the latest token source reference. If another path has
                // already disposed it, the resulting ObjectDisposedException is swallowed below.
                Volatile.Read(ref _proactiveAlertCts)?.Cancel();
            }
        }
        catch (ObjectDisposedException)
        {
        }

        _logger.LogDebug("[MainWindow:ApiService_OnFrozenPatientChanged] => Frozen Patient Changed, notifying user");

        // The dialog must be created on the UI thread. It is owned by this window and positioned
        // over the active window when there is one.
        await Dispatcher.BeginInvoke(async () =>
        {
            var messageBox = new VelraTix.SharedPlatformLibrary.Controls.MessageBoxDialog(
                windowService.GetActiveWindow() ?? this, WindowOpenPosition.Centre, -100, -200)
            {
                Title = "Patient Swap Notice",
                Message = $"We have noticed you have swapped patients to {e.ChangeType}. \nSince you are in the process of using {_sessionManager.CurrentPatient?.FullName} we wont swap patients until you are finished."
            };
            messageBox.Owner = this;
            messageBox.ShowDialog();
        });

        // Records that the frozen-patient notice was dispatched, tagged with the current clinical
        // system.
        _joy?.TrackEvent(new AmplitudeItem("jc_frozen_patient_notification_shown", _apiService.ClinicalSystem.ToString(), ""));

        // This local function is called only when a presentation was claimed. It closes the alert
        // window only if one is open, and first logs an "alert_closed_patient_changed" follow-up
        // on the load trace.
        void CloseCommittedForegroundAlert()
        {
            var alertWindowService = _serviceProvider.GetService<IWindowService>();
            if (alertWindowService is not null && alertWindowService.WindowIsOpen<ProactiveAlertWebView>())
            {
                committedPresentation?.Load?.Followup("alert_closed_patient_changed", "info");
                alertWindowService.CloseWindow<ProactiveAlertWebView>();
            }
        }
    }
}
