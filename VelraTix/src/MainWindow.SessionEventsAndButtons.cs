/*
 * Handles the main window's reactions to session and clinical-system events, and the press, drag
 * and click handling of its main button. AddEventHandlers and ClearEventHandlers attach and detach
 * one matching set of handlers on the API service and session manager. Most handlers do their UI
 * work through the Dispatcher. Session and security-context changes cancel pending proactive-care
 * work, close dependent windows and refresh the widget. The button flow starts in
 * Button_MouseDown, which records the press; Button_MouseMove turns the press into a window drag
 * past a small threshold; ButtonPlus_OnClick either runs the action or defers it to
 * Button_MouseUp. ValidateButton decides whether the action may run, and shows a dialog when it
 * may not.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using VelraTix.Configuration;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using VelraTix.Models;
using VelraTix.PlatformServices;
using VelraTix.ProactiveCareAlert;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using VelraTix.Core.ProactiveCare;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using PresentationForms = System.Windows.Forms;

namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{
    /// <summary>
    /// Checks gates in a fixed order before switching: feature flag, switch already running, stale
    /// request, cooldown, and whether the target process is running. Only the last two log and send
    /// an analytics event when they block.
    /// </summary>
    private async void ApiService_OnAutoSwitchRequested(object sender, ClinicalSystemAutoSwitchRequestedEventArgs args)
    {
        // ── Feature-flag gate ──────────────────────────────────────────────
        if (!IsClinicalAutoSwitchEnabled())
            return;

        if (_isAutoSwitchInProgress)
            return;

        // Ignores a request whose source is no longer the active clinical system, for example one
        // raised by the old service after a switch has already happened.
        if (_apiService.ClinicalSystem != args.FromSystem)
            return;

        // Example: with a 5-minute cooldown and a last switch 2 minutes ago, 2 < 5, so the request
        // is blocked.
        if (DateTime.UtcNow - _lastAutoSwitchAt < AutoSwitchCooldown)
        {
            _logger.LogInformation(
                "[MainWindow:ApiService_OnAutoSwitchRequested] Auto switch blocked by cooldown. From={From} To={To} ConsecutiveFailures={Count}",
                args.FromSystem,
                args.ToSystem,
                args.ConsecutiveStartupFailures);

            _joy.TrackEvent(new AmplitudeItem("jc_auto_switch_blocked_cooldown", VelraTix.Core.Constants.Joy.AnalyticsSource));
            return;
        }

        if (!IsClinicalSystemRunning(args.ToSystem))
        {
            _logger.LogInformation(
                "[MainWindow:ApiService_OnAutoSwitchRequested] Auto switch skipped because target clinical system is not running. From={From} To={To}",
                args.FromSystem,
                args.ToSystem);

            // The analytics name depends on the target: ALTATEC gets its own name, and every other
            // target gets the s1 name.
            _joy.TrackEvent(new AmplitudeItem(
                args.ToSystem == VelraTix.Core.Enums.ClinicalSystem.ALTATEC
                    ? "jc_auto_switch_blocked_altatec_not_run"
                    : "jc_auto_switch_blocked_s1_not_run", VelraTix.Core.Constants.Joy.AnalyticsSource));
            return;
        }

        // Both fields are set before the first await, so a request arriving while the switch is
        // queued is rejected by the guards above. The timestamp starts the cooldown even if the
        // switch later throws.
        _isAutoSwitchInProgress = true;
        _lastAutoSwitchAt = DateTime.UtcNow;

        try
        {
            // The lambda has no await inside it, so awaiting the dispatcher operation waits until
            // SwitchSystem has run on the UI thread.
            await Dispatcher.BeginInvoke(() =>
            {
                _logger.LogInformation("[MainWindow:ApiService_OnAutoSwitchRequested] Auto switching clinical system. From={From} To={To} ConsecutiveFailures={Count} Reason={Reason}",
                    args.FromSystem,
                    args.ToSystem,
                    args.ConsecutiveStartupFailures,
                    args.Reason);

                _joy.TrackEvent(new AmplitudeItem($"jc_auto_switch_executed", VelraTix.Core.Constants.Joy.AnalyticsSource));
                SwitchSystem(args.ToSystem);
            });
        }
        finally
        {
            // Cleared whether the switch succeeds or throws, so a single failure cannot block all
            // later auto switches.
            _isAutoSwitchInProgress = false;
        }
    }

    /// <summary>
    /// Returns true when the clinical auto-switch feature is enabled via feature flag.
    /// Sources (any one is sufficient): API settings, app config flag.
    /// </summary>
    private bool IsClinicalAutoSwitchEnabled()
    {
        // A null settings object or null flags set evaluates to false through the null-conditional
        // chain and the == true comparison.
        bool apiFlag = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableClinicalAutoSwitch == true;

        // A missing or unparsable value gives false. bool.TryParse accepts "true" in any letter
        // case.
        bool configFlag = bool.TryParse(
            System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableClinicalAutoSwitch"],
            out bool parsed) && parsed;

        // Either source can turn the feature on, and neither can turn it off while the other is
        // on.
        return apiFlag || configFlag;
    }

    /// <summary>
    /// Checks whether the background process for the requested clinical system is actually running
    /// before we attempt to switch to it.
    /// </summary>
    private static bool IsClinicalSystemRunning(VelraTix.Core.Enums.ClinicalSystem system)
    {
        // Any clinical system other than ALTATEC Web or SystmOne falls through to false, so the
        // switch never goes ahead for it.
        if (system == VelraTix.Core.Enums.ClinicalSystem.ALTATEC)
        {
            // ALTATEC Web runs as a process named PrivoFen
            return Process.GetProcessesByName("PrivoFen").Any();
        }

        // For S1 the named processes are checked first; the Java window-title scan below only runs
        // when none of them is found.
        if (system == VelraTix.Core.Enums.ClinicalSystem.SystmOne)
        {
            // Check the SystmOne process names first before falling into the Java scan below.
            if (Process.GetProcessesByName("SystmOne").Any() ||
                Process.GetProcessesByName("SystmOneLauncher").Any() ||
                Process.GetProcessesByName("TPP").Any())
            {
                return true;
            }

            // Also check for a Java process whose title contains "SystmOne".
            return Process.GetProcessesByName("javaw").Concat(Process.GetProcessesByName("java"))
                .Any(p =>
                {
                    // Reading MainWindowTitle can throw, for example when the process has exited,
                    // so such processes count as not matching.
                    try
                    {
                        return !string.IsNullOrEmpty(p.MainWindowTitle) &&
                               p.MainWindowTitle.Contains("SystmOne", System.StringComparison.OrdinalIgnoreCase);
                    }
                    catch
                    {
                        return false;
                    }
                    finally
                    {
                        // Each Process object that gets inspected is disposed, whether it matched
                        // or not.
                        p.Dispose();
                    }
                });
        }

        return false;
    }

    /// <summary>
    /// Handles only ClinicalRecordLoadedEventArgs. A stale load, a cancellation or a failure is
    /// ended through record.Load.Complete with a status and a reason.
    /// </summary>
    private async void SessionManager_OnClinicalEventsLoaded(object sender, EventArgs e)
    {
        if (e is not ClinicalRecordLoadedEventArgs record)
            return;
        try
        {
            // InvokeAsync with an async lambda returns an operation whose result is a Task. Unwrap
            // gives the inner task, so this await waits for ShowProactiveAlertAsync, and its
            // exceptions reach the catch blocks below.
            await Dispatcher.InvokeAsync(async () =>
            {
                // The load is superseded when it is no longer the current patient's
                // ProactiveCareLoad (a reference comparison, so a null patient counts too) and it
                // does not allow background continuation.
                if (!ReferenceEquals(_sessionManager.CurrentPatient?.ProactiveCareLoad, record.Load)
                    && !record.Load.BackgroundContinuationEnabled)
                {
                    record.Load.Complete("cancelled", "superseded_load");
                    return;
                }
                await ShowProactiveAlertAsync(false, "SessionManager_OnClinicalEventsLoaded", record.Patient);
            }).Task.Unwrap();
        }
        catch (OperationCanceledException)
        {
            // Cancellation is reported as context_changed. Any other exception is reported as
            // failed, and the log records only the exception type name.
            record.Load.Complete("cancelled", "context_changed");
        }
        catch (Exception exception)
        {
            record.Load.Complete("failed", "unexpected_failure");
            _logger.LogWarning(
                "[PaCLoad] Notification failed load={LoadId} exceptionType={ExceptionType}",
                record.Load.LoadId,
                exception.GetType().Name);
        }
    }

    /// <summary>
    /// Remove event handlers here
    /// </summary>
    private void ClearEventHandlers(bool instance = false)
    {
        // Without an API service the session-manager handlers are skipped as well, which keeps
        // this method symmetric with AddEventHandlers.
        if (_apiService == null)
        {
            _logger?.LogInformation("[MainWindow:ClearEventHandlers] => Skipped — no IApiService (new flow)");
            return;
        }

        // This list must match AddEventHandlers exactly; removing a handler that was never added
        // does nothing in C#.
        _apiService.StateChanged -= ApiService_OnStateChanged;
        _apiService.ServiceStateChanged -= ApiService_OnServiceStatus;
        // AutoSwitchRequested is declared on the concrete services, not on IApiService. Only ALTATEC
        // and S1 services ever get this handler.
        if (_apiService is AltatecApiService altatec) altatec.AutoSwitchRequested -= ApiService_OnAutoSwitchRequested;
        else if (_apiService is S1ApiService s1) s1.AutoSwitchRequested -= ApiService_OnAutoSwitchRequested;
        _sessionManager.UserLoginChanged -= ApiService_OnDataChanged;
        _sessionManager.OrganisationChanged -= ApiService_OnDataChanged;
        _sessionManager.PatientChanged -= ApiService_OnDataChanged;
        _sessionManager.PatientFrozenChanged -= _sessionManager_FrozenPatientChanged;
        _sessionManager.ClinicalEventsLoaded -= SessionManager_OnClinicalEventsLoaded;
        _sessionManager.SessionCleared -= ApiSevice_OnSessionCleared;

        // Callers must pass the same instance flag here as to AddEventHandlers, or InstanceChanged
        // stays attached or is never attached.
        if (instance)
        {
            _apiService.InstanceChanged -= ApiService_OnInstanceChanged;
        }
    }

    /// <summary>
    /// Add event handlers here
    /// </summary>
    private void AddEventHandlers(bool instance = false)
    {
        // Calling this twice without ClearEventHandlers in between attaches every handler twice,
        // so each event would then run its handler twice.
        if (_apiService == null)
        {
            _logger?.LogInformation("[MainWindow:AddEventHandlers] => Skipped — no IApiService (new flow)");
            return;
        }

        _apiService.StateChanged += ApiService_OnStateChanged;
        _apiService.ServiceStateChanged += ApiService_OnServiceStatus;
        if (_apiService is AltatecApiService altatec) altatec.AutoSwitchRequested += ApiService_OnAutoSwitchRequested;
        else if (_apiService is S1ApiService s1) s1.AutoSwitchRequested += ApiService_OnAutoSwitchRequested;
        _sessionManager.UserLoginChanged += ApiService_OnDataChanged;
        _sessionManager.OrganisationChanged += ApiService_OnDataChanged;
        _sessionManager.PatientChanged += ApiService_OnDataChanged;
        _sessionManager.PatientFrozenChanged += _sessionManager_FrozenPatientChanged;
        _sessionManager.ClinicalEventsLoaded += SessionManager_OnClinicalEventsLoaded;
        _sessionManager.SessionCleared += ApiSevice_OnSessionCleared;

        if (instance)
        {
            _apiService.InstanceChanged += ApiService_OnInstanceChanged;
        }
    }

    /// <summary>
    /// Pending proactive-care attempts, preflights, foreground presentation and notifications are
    /// cancelled on the calling thread before any UI cleanup is queued.
    /// </summary>
    private async void ApiSevice_OnSessionCleared(object? sender, EventArgs e)
    {
        _altatecJcwProactiveAlertAttempts.CancelActive();
        _proactiveCareTriagePreflights.CancelAll();
        CancelAndAbortModernAltatecForegroundPresentation();
        DismissAllProactiveCareNotifications();
        await Dispatcher.BeginInvoke(() =>
        {
            try
            {
                // Order on the UI thread: refresh the widget, close the details window, close one
                // recording-related window, then unfreeze the patient. The patient is unfrozen
                // whether or not a recording window was open.
                ManageWidgetAppearance();
                if (_fatController.IsDetailsWindowOpen)
                {
                    _fatController.CloseDetailsWindow();
                }
                RecordingWindowOpen(true);
                _sessionManager.UnFreezePatient();
            }
            catch (Exception ex)
            {
                // Errors are logged and sent to Rollbar rather than rethrown, so one failed step
                // skips the rest of the cleanup.
                _logger?.LogError("[MainWindow:ApiSevice_OnSessionCleared] => Error clearing sesssion: {Message} {StackTrace}", ex.Message, ex.StackTrace);
                Rollbar.RollbarLocator.RollbarInstance.Error($"Error in ApiSevice_OnSessionCleared: {ex.Message} {ex.StackTrace}");
            }
        });
    }


    /// <summary>
    /// Handles every session change reason. Work shared by several reasons runs on the calling
    /// thread first; the reason-specific work is queued onto the UI thread.
    /// </summary>
    private async void ApiService_OnDataChanged(object? sender, SessionChangeEventArgs e)
    {
        // For user, organisation and new-session changes, live loads are completed and
        // proactive-care work is cancelled before any UI work below.
        if (e.ChangeReason is
            SessionChangeReason.UserChanged or
            SessionChangeReason.UserDiscarded or
            SessionChangeReason.NewAltatecSessionStarted or
            SessionChangeReason.OrganizationChanged)
        {
            CompleteLiveProactiveCareLoads("security_context_changed");
            _altatecJcwProactiveAlertAttempts.CancelActive();
            _proactiveCareTriagePreflights.CancelAll();
            DismissAllProactiveCareNotifications();
            CancelAndAbortModernAltatecForegroundPresentation();
        }

        _logger?.LogInformation("[MainWindow:ApiService_OnDataChanged] ChangeReason={ChangeReason} — IsReady={IsReady} (IsActive={IsActive}, SessionReady={SessionReady}, HasToken={HasToken})",
            e.ChangeReason, IsReady, _apiService.IsActive, _sessionManager.IsReady, !string.IsNullOrEmpty(AuthToken));

        // Runs for every change reason and touches the filters only when a patient with a postcode
        // exists.
        UpdatePatientPostcodeOnPatientChanged();

        // The lambda is async, so the awaited operation finishes when the lambda reaches its first
        // await, not when all its steps are done. Later failures are caught by the inner catch.
        await Dispatcher.BeginInvoke(async () =>
        {
            try
            {
                ManageWidgetAppearance();
                // If new user logged in then we should re-authenticate. Important for switching accounts.
                if (e.ChangeReason == SessionChangeReason.UserChanged)
                {
                    // After re-authenticating, the filters are reloaded and given the patient's
                    // postcode, or an empty string when it has none.
                    await Authenticate();
                    _sessionManager.LoadFilters();
                    if (_sessionManager.HasFilters && _sessionManager.HasPatient)
                    {
                        _logger?.LogInformation("MainWindow:ApiService_OnDataChanged => Updated filters patient postcode to " + _sessionManager.CurrentPatient.PostCode);
                        _sessionManager.Filters.PatientPostCode = _sessionManager.CurrentPatient.PostCode ?? "";
                    }
                }

                // Reload saved services when a new session starts.
                if (e.ChangeReason == SessionChangeReason.NewAltatecSessionStarted)
                {
                    await LoadSavedServices();
                }

                // Determine if a patient has changed.
                if (e.ChangeReason == SessionChangeReason.PatientChanged)
                {
                    // The trace is captured before the release call so that it can still get the
                    // alert_closed_patient_changed follow-up if the alert window is closed below.
                    PatientLoadTrace? modernAltatecLoadSlot =
                        PeekModernAltatecForegroundLoad();
                    ReleaseUnclaimedModernAltatecForegroundPresentation();
                    RefreshProactiveCareProgressPresentation();

                    // A new patient must not inherit a completed flag from the previous
                    // patient. Otherwise the first notification can be immediately suppressed.
                    _proactiveAlertCompletedForNhs = null;

                    // GetService returns null when no IWindowService is registered; closing the
                    // alert is then skipped.
                    var windowService = _serviceProvider.GetService<IWindowService>();
                    if (windowService != null && windowService.WindowIsOpen<ProactiveAlertWebView>())
                    {
                        _logger?.LogInformation("[MainWindow::ApiService_OnDataChanged] Closing ProactiveAlertWebView due to patient change");
                        modernAltatecLoadSlot?.Followup("alert_closed_patient_changed");
                        windowService.CloseWindow<ProactiveAlertWebView>();
                    }

                    // Proactive care loads for modern ALTATEC JCW are driven by
                    // SessionManager incremental load events.

                    await StartProactiveCarePreflightForCurrentPatientAsync();

                    // .Days truncates to whole days. Example: 7 days 23 hours gives 7, so the
                    // event is sent; 8 days gives 8, so it is not.
                    if (DateTime.Now.Subtract(UserDataSettings.LastOpenedWidgetAt).Days <= 7)
                    {
                        await _joy.TrackEvent(new AmplitudeItem("jc_patient_changed", VelraTix.Core.Constants.Joy.AnalyticsSource)
                        {
                            user = _sessionManager.CurrentUser?.Identifier ?? "Unknown User"
                        });
                    }

                    // Insights are loaded here only for non-modern ALTATEC services.
                    _logger?.LogInformation("[MainWindow::ApiService_OnDataChanged::RisingRisk] Loaded patient record being stored for rising risk investigation");
                    // For modern ALTATEC, insights arrive through incremental load events, so loading
                    // them here would duplicate that work.
                    if (!AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService))
                    {
                        await LoadInsights();
                    }
                }

                // Close proactive alert when the patient record is closed.
                if (e.ChangeReason == SessionChangeReason.PatientDiscarded)
                {
                    // The completed flag is reset on discard too, so the next patient opened
                    // starts without suppression.
                    _proactiveAlertCompletedForNhs = null;

                    var windowService = _serviceProvider.GetService<IWindowService>();
                    if (windowService != null && windowService.WindowIsOpen<ProactiveAlertWebView>())
                    {
                        _logger?.LogInformation("[MainWindow::ApiService_OnDataChanged] Closing ProactiveAlertWebView because the patient record closed");
                        PeekModernAltatecForegroundLoad()?.Followup("alert_closed_record_closed");
                        windowService.CloseWindow<ProactiveAlertWebView>();
                    }
                }

                // Reset UI in case info needs updating.
                if (IsReady)
                {
                    // On a patient change the details window stays open; any other reason closes
                    // it.
                    if (e.ChangeReason != SessionChangeReason.PatientChanged)
                    {
                        _fatController.CloseDetailsWindow();
                    }

                    // The nudge button is shown only while the listings service has services.
                    var hasServices = _listingsService.ServicesAvailable;
                    NudgeButton.Visibility = hasServices ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                    // Patient changes skip this call; their path above starts the preflight
                    // instead.
                    if (e.ChangeReason != SessionChangeReason.PatientChanged)
                    {
                        await ShowProactiveAlertAsync(false, nameof(ApiService_OnDataChanged));
                    }

                    // _applicationReady works as a latch: jc_application_ready is sent only when
                    // it changes from false to true.
                    _updateAvailable = true;
                    if (!_applicationReady)
                    {
                        _applicationReady = true;
                        SendAnonymousEvent("jc_application_ready");
                    }
                }
                else
                {
                    // When not ready, the nudge button is always hidden. The rest of this branch
                    // runs only for reasons other than a patient change.
                    NudgeButton.Visibility = System.Windows.Visibility.Collapsed;

                    if (e.ChangeReason != SessionChangeReason.PatientChanged)
                    {
                        _fatController.CloseDetailsWindow();
                        SyncWidgetTransitionAnimation();

                        // Close proactive alert if patient is no longer selected or invalid.
                        var windowService = _serviceProvider.GetService<IWindowService>();
                        if (windowService != null &&
                            windowService.WindowIsOpen<ProactiveAlertWebView>())
                        {
                            _logger?.LogInformation("[MainWindow::ApiService_OnDataChanged] Closing ProactiveAlertWebView - no patient selected");
                            PatientLoadTrace? modernAltatecLoadSlot =
                                PeekModernAltatecForegroundLoad();
                            modernAltatecLoadSlot?.Followup("alert_closed_record_closed");
                            windowService.CloseWindow<ProactiveAlertWebView>();
                        }

                        // RecordingWindowOpen closes at most one window; the patient is unfrozen
                        // only when a window was actually closed.
                        if (RecordingWindowOpen(true))
                        {
                            _sessionManager.UnFreezePatient();
                        }

                        _updateAvailable = false;
                    }
                }

            }
            catch (Exception ex)
            {
                _logger?.LogError("[MainWindow:ApiService_OnDataChanged] => Error in ApiService_OnDataChanged: {Message} {StackTrace}", ex.Message, ex.StackTrace);
                Rollbar.RollbarLocator.RollbarInstance.Error($"Error in ApiService_OnDataChanged: {ex.Message} {ex.StackTrace}");
            }
        });
    }

    /// <summary>
    /// Copies the postcode only when a patient, a non-empty postcode and filters all exist;
    /// otherwise the filters stay as they are.
    /// </summary>
    private void UpdatePatientPostcodeOnPatientChanged()
    {
        if (_sessionManager.CurrentPatient == null)
            return;

        if (string.IsNullOrEmpty(_sessionManager.CurrentPatient.PostCode))
            return;

        if (_sessionManager.Filters == null)
            return;

        _sessionManager.Filters.PatientPostCode = _sessionManager.CurrentPatient.PostCode;
    }

    /// <summary>
    /// A left-button press on the window body starts a window drag. DragMove returns once the
    /// button is released.
    /// </summary>
    private void MainWindow_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
        {
            DragMove();
        }
    }

    /// <summary>
    /// Each press starts a new gesture: the flags are cleared and the press position is recorded.
    /// The web view's hidden state is captured as it was at press time.
    /// </summary>
    private void Button_MouseDown(object sender, MouseButtonEventArgs e)
    {
        _webViewWasHiddenAtPressTime = _fatController.IsVelraTixWebViewHiddenBehindExternalApp;
        _dragGestureDetected = false;
        _pendingPlusAction = false;
        _isDragging = false;
        // Stored in screen coordinates, the same space as the point computed in Button_MouseMove.
        _mousePosition = PointToScreen(e.GetPosition(this));
    }

    /// <summary>
    /// The action runs only if the click handler deferred it and no drag happened during the press.
    /// </summary>
    private void Button_MouseUp(object sender, MouseButtonEventArgs e)
    {
        // Reached when the pointer is released inside the Grid normally.
        bool executeClick = _pendingPlusAction && !_dragGestureDetected;
        // All gesture state is cleared before the action runs, so a later release cannot replay
        // the action.
        _pendingPlusAction = false;
        _dragGestureDetected = false;
        _isDragging = false;
        _mousePosition = null;
        if (executeClick)
            ExecuteButtonPlusAction();
    }

    private void Button_MouseMove(object sender, MouseEventArgs e)
    {
        // The drag check runs only before a drag has started, with a recorded press position,
        // while the left button is held.
        if (!_isDragging && _mousePosition.HasValue && e.LeftButton == MouseButtonState.Pressed)
        {
            System.Windows.Point point = PointToScreen(e.GetPosition(this));
            // offset is nullable because _mousePosition is a Point?. The HasValue check above
            // makes it non-null here.
            var offset = point - _mousePosition;

            // The threshold is a squared distance of 20, which is about 4.47 pixels. Example: a
            // move of (3,3) gives 18, still a press; a move of (4,3) gives 25, which starts a
            // drag.
            if (offset!.Value.LengthSquared > 20)
            {
                if (sender is System.Windows.Controls.Button button)
                {
                    _isDragging = true;
                    _dragGestureDetected = true;
                    _pendingPlusAction = false; // Drag detected — do not execute on release
                    // The button's mouse capture is released first so that DragMove can take the
                    // mouse for the window.
                    button.ReleaseMouseCapture();
                    DragMove();
                }
            }
        }
    }


    /// <summary>
    /// Checks the recording and transcription windows in a fixed order and closes only the first
    /// one found open. Returns true if it closed one, false if none was open.
    /// </summary>
    private bool RecordingWindowOpen(bool close)
    {
        if (windowService.WindowIsOpen<GeneratingTranscriptionReadyWindow>())
        {
            windowService.CloseWindow<GeneratingTranscriptionReadyWindow>();
            return true;
        }

        if (windowService.WindowIsOpen<GeneratingTranscriptionWindow>())
        {
            windowService.CloseWindow<GeneratingTranscriptionWindow>();
            return true;
        }

        if (windowService.WindowIsOpen<NotesRecordingCompleteWindow>())
        {
            windowService.CloseWindow<NotesRecordingCompleteWindow>();
            return true;
        }
        if (windowService.WindowIsOpen<NotesRecordingWindow>())
        {
            windowService.CloseWindow<NotesRecordingWindow>();
            return true;
        }
        if (windowService.WindowIsOpen<SaveNotesWindow>())
        {
            windowService.CloseWindow<SaveNotesWindow>();
            return true;
        }
        if (windowService.WindowIsOpen<SuccessfulSavedNotesWindow>())
        {
            windowService.CloseWindow<SuccessfulSavedNotesWindow>();
            return true;
        }
        if(windowService.WindowIsOpen<TranscriptionSummaryReviewWindow>())
        {
            windowService.CloseWindow<TranscriptionSummaryReviewWindow>();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true only when the button action may run. Most refusals show a dialog explaining
    /// why.
    /// </summary>
    private bool ValidateButton()
    {
        // A release that ends a drag is consumed here: the drag state is reset and false is
        // returned without a dialog.
        if (_isDragging)
        {
            _isDragging = false;
            _mousePosition = null;
            return false;
        }

        if (_instanceChangeDetected)
        {
            ShowMessageDialogue(
                "Back in a moment",
                "Joy is getting ready — close any extra clinical system windows and it'll pick up automatically.",
                "");
            return false;
        }

        // The cache check runs on the thread pool while this thread blocks on .Result, so the
        // async work does not need to resume on the blocked UI thread.
        if (_isOffline)
        {
            _logger?.LogInformation("[MainWindow:ValidateButton] => Offline mode detected, checking cache availability...");
            Task<bool> cachedTask;
            cachedTask = Task.Run(async () =>
            {
                return await HasCachedDataAsync();
            });

            var hasCachedData = cachedTask.Result;

            if (!hasCachedData)
            {
                _logger?.LogWarning("[MainWindow:ValidateButton] => No cached data available while offline");
                // The dialog wording depends on the connectivity service: reachable means a
                // server-side problem, and a null service counts as no network.
                var isOnline = _connectivityService?.IsOnline ?? false;
                string title, message;
                if (isOnline)
                {
                    // Network IS reachable — the issues are server-side
                    title = "Service Unavailable";
                    message = "VelraTix services are temporarily unavailable and no cached data is available. Please try again when online.";
                }
                else
                {
                    // Network is NOT reachable
                    title = "No Internet Connection";
                    message = "VelraTix requires an internet connection and no cached data is available. Please check your network and try again.";
                }
                ShowMessageDialogue(title, message, "");
                return false;
            }
            _logger?.LogInformation("[MainWindow:ValidateButton] => Cached data available, NorriFen: {NorriFen}", _sessionManager.CurrentOrganization?.NorriFen);

            // Cached services are loaded here if none are loaded yet, and this thread blocks until
            // that finishes.
            if (!_listingsService.ServicesAvailable)
            {
                _logger?.LogInformation("[MainWindow:ValidateButton] => Loading cached services...");
                Task.Run(async () =>
                {
                    await LoadSavedServices();
                }).Wait();
                _logger?.LogInformation("[MainWindow:ValidateButton] => Loaded {Count} services from cache", _listingsService.ServicesCount);
            }
            else
            {
                _logger?.LogInformation("[MainWindow:ValidateButton] => Services already loaded ({Count} services)", _listingsService.ServicesCount);
            }
        }

        // When offline with cached services, don't block on normal IsReady-type checks.
        // We already proved offline-ready-state above by verifying cached data exists.
        bool isOfflineReadyBecauseCached = _isOffline && _listingsService.ServicesAvailable;

        // Blocks while loading, when a non-financial appearance has an inactive API service, or
        // when the financial appearance is not ready and has no offline cache. Example: financial,
        // offline, with cached services passes this check. The non-financial API check is not
        // relaxed by the cache.
        if (_isLoading || (VelraTix.Models.SystemSettingsData.WidgetAppearance != SystemSettingsAppearance.financial && !_apiService.IsActive) || (VelraTix.Models.SystemSettingsData.WidgetAppearance == SystemSettingsAppearance.financial && !IsReady && !isOfflineReadyBecauseCached))
        {
            if (_clinicalSystemStatus.IsError)
            {
                string errorTitle = _clinicalSystemStatus.title;
                string errorMessage = _clinicalSystemStatus.message;
                ShowMessageDialogue(errorTitle, errorMessage, "");
            }
            else
            {
                ShowMessageDialogue("Clinical System Interruption", $"VelraTix is unable to connect to {_apiService.ClinicalSystem} at this time. Close both VelraTix and {_apiService.ClinicalSystem} and try again.", "");
            }
            return false;
        }

        // Standard appearance only. When the status is an error, its dialog is shown and the check
        // further down still returns false.
        if (VelraTix.Models.SystemSettingsData.WidgetAppearance == SystemSettingsAppearance.standard && !IsReady && !isOfflineReadyBecauseCached)
        {
            if (_clinicalSystemStatus.IsError)
            {
                string errorTitle = _clinicalSystemStatus.title;
                string errorMessage = _clinicalSystemStatus.message;
                ShowMessageDialogue(errorTitle, errorMessage, "");
            }
            else
            {
                // A missing token is reported before the no-patient message, because without a
                // token there is no way to know whether a patient is open.
                if (string.IsNullOrEmpty(AuthToken))
                {
                    ShowMessageDialogue("No Authentication Token", "It seems like we couldn't authenticate you at this time, please restart VelraTix and try again. If this problem persists, please contact support.", "");
                    return false;
                }

                ShowMessageDialogue("No Patient Selected", $"VelraTix is unable to open because we cannot see any patient open from {_apiService.ClinicalSystem}. Please open a patient and try again.", "");
                return false;
            }
        }

        // The final check also covers appearances not handled above; it returns false without
        // showing a dialog.
        if ((!IsReady && !isOfflineReadyBecauseCached) || _isLoading)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// If the left button is still pressed, the action is deferred to Button_MouseUp; otherwise it
    /// runs at once.
    /// </summary>
    private void ButtonPlus_OnClick(object sender, RoutedEventArgs e)
    {
        if (Mouse.LeftButton == MouseButtonState.Pressed)
        {
            // Defer until the pointer is released so a drag does not trigger the action.
            _pendingPlusAction = true;
            return;
        }

        // Non-drag entry (keyboard activation or MouseUp didn't fire for some reason).
        ExecuteButtonPlusAction();
    }
}
