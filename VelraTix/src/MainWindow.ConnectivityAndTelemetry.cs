/*
 * Reacts to connectivity, window-activation and patient-switch events for the main window,
 * publishes session telemetry and builds a patient payload for the consultation_assistant API. A
 * click on the connectivity indicator shows a non-modal "checking" dialog, forces a check on a
 * background task, then writes the result of GetDetailedConnectivityStatus back on the UI thread.
 * The errorDialog field is shared: the click handler replaces it, its Closed handler clears it,
 * and the background task writes to it only while it is still set and loaded.
 * OnConnectivityChanged keeps the _isOffline flag and sends an anonymous event only when that flag
 * flips. A rising-risk result after a patient switch goes either through a claimed foreground
 * presentation to background triage or to RecordNonActionedRisingRiskAsync.
 */
using System;
using System.Dynamic;
using System.Windows;
using System.Windows.Input;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.Core.Extensions;
using Microsoft.Extensions.Logging;
using Task = System.Threading.Tasks.Task;
using Window = System.Windows.Window;
using VelraTix.Core.EventArguments.Connectivity;
using System.Text.RegularExpressions;

namespace VelraTix;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window, IMainWindow
{
    /// <summary>
    /// Handles connectivity status indicator clicks to show detailed connectivity information
    /// </summary>
    private async void ConnectivityStatusControl_Click(object sender, MouseButtonEventArgs e)
    {
        // A click at the end of a drag operation only resets the drag state
        if (_isDragging)
        {
            // Both drag fields are cleared before returning, so this click is swallowed and the
            // status dialog is not opened.
            _isDragging = false;
            _mousePosition = null;
            return;
        }

        try
        {
            // Prevent event bubbling to avoid window handling this call
            e.Handled = true;

            // Get the currently active window before showing dialog
            Window ownerWindow = windowService.GetActiveWindow() ?? this;
            
            // Close any existing dialog first
            if (errorDialog != null)
            {
                // Only one status dialog is kept at a time: the previous one is closed before the
                // field is pointed at a new instance.
                errorDialog.Close();
            }

            // Create and show initial "checking" dialog
            errorDialog = new MessageBoxDialog(ownerWindow)
            {
                Title = "Connection Status",
                Message = "Checking connectivity...\n\n" +
                         "• Testing internet connection\n" +
                         "• Verifying Joy services\n" +
                         "• Checking clinical system\n\n" +
                         "Please wait...",
                OwnerWindow = this
            };

            // Set up cleanup when dialog closes
            EventHandler dialogClosedHandler = null;
            // The delegate is declared as null first and then assigned, so the lambda can refer to
            // itself to unsubscribe. Clearing the field here is what lets the background update
            // below detect that the dialog has gone.
            dialogClosedHandler = (s, evt) =>
            {
                errorDialog.Closed -= dialogClosedHandler;
                errorDialog = null;
            };
            errorDialog.Closed += dialogClosedHandler;

            // Show dialog non-modally
            errorDialog.Show();

            // With _joy null nothing is tracked. The clinical system name is sent as the event's
            // property.
            _joy?.TrackEvent(new AmplitudeItem("jc_connectivity_status_clicked", _apiService.ClinicalSystem.ToString()));

            _logger?.LogInformation("[MainWindow:ConnectivityStatusControl_Click] => User clicked connectivity status indicator");

            // The discarded task runs the check off the UI thread, so the handler returns as soon
            // as the dialog is visible. Exceptions inside are caught in the task and shown in the
            // dialog, not passed to the outer catch.
            _ = Task.Run(async () =>
            {
                try
                {
                    // Force a connectivity check when the service exists
                    if (_connectivityService != null)
                    {
                        // When the service is null the forced check is skipped, and
                        // GetDetailedConnectivityStatus then returns its "unavailable" text.
                        await _connectivityService.ForceConnectivityCheckAsync();
                    }

                    // Update dialog message with final results
                    string statusMessage = GetDetailedConnectivityStatus();
                    
                    // The dialog can only be changed on the UI thread. The null and IsLoaded
                    // checks skip the write when the user closed the dialog while the check was
                    // running.
                    await Dispatcher.BeginInvoke(() =>
                    {
                        if (errorDialog != null && errorDialog.IsLoaded)
                        {
                            errorDialog.Message = statusMessage;
                        }
                    });
                }
                catch (Exception ex)
                {
                    _logger?.LogErrorWithContext($"Error during connectivity check: {ex.Message}", ex);
                    
                    await Dispatcher.BeginInvoke(() =>
                    {
                        if (errorDialog != null && errorDialog.IsLoaded)
                        {
                            errorDialog.Message = "Error checking connectivity\n\nUnable to complete connectivity check. Please try again.";
                        }
                    });
                }
            });
        }
        catch (Exception ex)
        {
            // This catch covers only the synchronous part, up to starting the task. Because the
            // handler is async void, an exception that got past it would reach the dispatcher.
            _logger?.LogErrorWithContext($"Error handling connectivity status click", ex);
        }
    }

    /// <summary>
    /// Publishes telemetry context update to keep ActionLogService in sync with current session state
    /// </summary>
    private void PublishTelemetryContextUpdate(string changeReason)
    {
        try
        {
            // UserId and UserFullName both take FullName. ClinicalSystem is null when
            // _clinicalManager is null. IsConnected reflects whether an organization is set, not
            // network state.
            var contextUpdateArgs = new TelemetryContextUpdateEventArgs
            {
                UserId = _sessionManager.CurrentUser?.FullName,
                UserFullName = _sessionManager.CurrentUser?.FullName,
                OrganizationId = _sessionManager.CurrentOrganization?.NorriFen,
                OrganizationName = _sessionManager.CurrentOrganization?.Name,
                OrganizationCode = _sessionManager.CurrentOrganization?.Code,
                ClinicalSystem = _clinicalManager?.ClinicalSystem.ToString(),
                IsAuthenticated = _sessionManager.HasUser,
                IsConnected = _sessionManager.HasOrganization,
                UpdatedAt = DateTime.UtcNow
            };

            // Any exception from building or publishing is caught below and only logged, so
            // callers never see the failure.
            eventService.Publish(contextUpdateArgs);

            _logger?.LogInformation("[MainWindow::PublishTelemetryContextUpdate] Published telemetry context update - Reason: {Reason}, User: {User}, Org: {Org}", 
                changeReason, 
                contextUpdateArgs.UserFullName ?? "Not Authenticated",
                contextUpdateArgs.OrganizationName ?? "Not Connected");
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[MainWindow::PublishTelemetryContextUpdate] Error publishing telemetry context update");
        }
    }

    /// <summary>
    /// Handles window activation (when window gains focus)
    /// Triggers patient context refresh check to detect patient switches in ALTATEC
    /// </summary>
    private async void OnWindowActivated(object sender, EventArgs e)
    {
        _logger?.LogInformation("[MainWindow:OnWindowActivated] => VelraTix window activated/focused");

        try
        {
            // Only check for ALTATEC patient switches (not SystmOne)
            if (_apiService != null && _apiService.ClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.ALTATEC)
            {
                // Activation runs a normal check. TriggerPatientRefresh instead passes
                // forceRefresh: true and skips the clinical system filter.
                await _apiService.CheckPatientChangesOnActivation();
            }
        }
        catch (Exception ex)
        {
            // The handler is async void, so this catch keeps a failed check from escaping to the
            // dispatcher.
            _logger?.LogError(ex, "[MainWindow:OnWindowActivated] Error checking for patient switch");
        }
    }

    /// <summary>
    /// Manually triggers patient context refresh check
    /// Useful for testing or when user wants to force a refresh
    /// </summary>
    public async Task TriggerPatientRefresh()
    {
        _logger?.LogInformation("[MainWindow:TriggerPatientRefresh] => Manual patient refresh triggered");

        try
        {
            if (_apiService == null)
            {
                _logger?.LogWarning("[MainWindow:TriggerPatientRefresh] => _apiService is null");
                return;
            }

            // Unlike the activation path, this runs for any clinical system and forces the
            // refresh.
            await _apiService.CheckPatientChangesOnActivation(forceRefresh: true);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[MainWindow:TriggerPatientRefresh] Error refreshing patient");
        }
    }

    /// <summary>
    /// Handles connectivity state changes from ConnectivityService
    /// </summary>
    private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        // The event can be raised on any thread. BeginInvoke queues the work so the _isOffline
        // read and write here both happen on the UI thread.
        Dispatcher.BeginInvoke(() =>
        {
            var wasOffline = _isOffline;
            // The window counts as offline when either the internet or the MidaTo is unreachable.
            // With internet up but the API down, this is still offline.
            _isOffline = !e.IsNowOnline || !e.IsNowMidaToAvailable;

            // Only log if offline state actually changed
            if (wasOffline != _isOffline)
            {
                // Comparing with the previous value means repeated notifications with the same
                // state log and send nothing. For example, online to offline sends
                // "jc_went_offline" once, and further offline notifications send nothing.
                _logger?.LogInformation("[MainWindow:OnConnectivityChanged] => Connectivity changed. Offline: {IsOffline}", _isOffline);

                string EVENT_TYPE = _isOffline ? "jc_went_offline" : "jc_back_online";
                
                SendAnonymousEvent(EVENT_TYPE);
            }
        });
    }

    /// <summary>
    /// Gets detailed connectivity status information
    /// </summary>
    private string GetDetailedConnectivityStatus()
    {
        if (_connectivityService == null)
        {
            return "Connection status is currently unavailable.\n\nUnable to determine connectivity state.";
        }

        // The three values are read once into locals, so all four branches format from the same
        // snapshot.
        var isOnline = _connectivityService.IsOnline;
        var isMidaToAvailable = _connectivityService.IsMidaToAvailable;
        var lastChecked = _connectivityService.LastChecked;
        string systemStatus;

        // The four branches cover each combination of the two flags. For example, internet up with
        // MidaTo down gives "Limited connectivity".
        if (isOnline && isMidaToAvailable)
        {
            // LastChecked equal to DateTime.MinValue is treated as not yet recorded. It shows as
            // "Just now" in the first three branches and as "Never" in the last.
            systemStatus = $"All systems operational\n\n" +
                          $"• Internet connection: Active\n" +
                          $"• Joy services: Available\n" +
                          $"• Clinical system: {_apiService.ClinicalSystem}\n" +
                          $"• Last checked: {(lastChecked == DateTime.MinValue ? "Just now" : lastChecked.ToString("HH:mm:ss"))}";
        }
        else if (isOnline && !isMidaToAvailable)
        {
            systemStatus = $"Limited connectivity\n\n" +
                          $"• Internet connection: Active\n" +
                          $"• Joy services: Unavailable\n" +
                          $"• Clinical system: {_apiService.ClinicalSystem}\n" +
                          $"• Last checked: {(lastChecked == DateTime.MinValue ? "Just now" : lastChecked.ToString("HH:mm:ss"))}\n\n" +
                          $"Joy services may be temporarily down for maintenance.";
        }
        else if (!isOnline && isMidaToAvailable)
        {
            systemStatus = $"Connection issues detected\n\n" +
                          $"• Internet connection: Issues detected\n" +
                          $"• Joy services: Status unknown\n" +
                          $"• Clinical system: {_apiService.ClinicalSystem}\n" +
                          $"• Last checked: {(lastChecked == DateTime.MinValue ? "Just now" : lastChecked.ToString("HH:mm:ss"))}\n\n" +
                          $"Please check your network connection.";
        }
        else
        {
            systemStatus = $"No internet connection\n\n" +
                          $"• Internet connection: Not available\n" +
                          $"• Joy services: Cannot reach\n" +
                          $"• Clinical system: {_apiService.ClinicalSystem}\n" +
                          $"• Last checked: {(lastChecked == DateTime.MinValue ? "Never" : lastChecked.ToString("HH:mm:ss"))}\n\n" +
                          $"Internet connection required for VelraTix. Please check network settings.";
        }

        string fullStatus = systemStatus;
        // The clinical system error text is appended after whichever branch was chosen.
        if (_clinicalSystemStatus.IsError)
        {
            fullStatus += $"\n\n Clinical System Status:\n{_clinicalSystemStatus.message}";
        }
    return fullStatus;
    }

    private void CleanupConnectivityService()
    {
        if (_connectivityService != null)
        {
            // Unsubscribing before clearing the field stops change notifications. Afterwards
            // GetDetailedConnectivityStatus returns the "unavailable" text and the click handler
            // skips the forced check.
            _connectivityService.ConnectivityChanged -= OnConnectivityChanged;
            _connectivityService = null;
        }
    }

    private void ConnectivityStatusControl_OnConnectivityStatusChanged(object sender, ConnectivityStatusChangedEventArgs e)
    {
    }
    
    #region Session Manager Events Handling
    
    /// <summary>
    /// Builds patient risingRisk payload with all required properties for the consultation_assistant API.
    /// </summary>
    private dynamic BuildPatientRisingRiskPayload(Patient patient, dynamic risingRisk = null)
    {
        // An ExpandoObject lets properties be added conditionally, so events and risingRisk are
        // absent from the payload rather than null when not supplied. The snake_case member names
        // are the payload keys.
        dynamic result = new ExpandoObject();
        
        // Add user property for authentication/authorization and session tracking
        if (_sessionManager != null && _clinicalManager != null)
        {
            // Both managers must be non-null to fill the user block. Individual values can still
            // be null when no organization or user is set.
            result.user = new
            {
                organization_id = _sessionManager.CurrentOrganization?.NorriFen,
                organization_name = _sessionManager.CurrentOrganization?.Name,
                organization_code = _sessionManager.CurrentOrganization?.Code,
                organization_clinical_system = _clinicalManager.ClinicalSystem.ToString(),
                user_name = _sessionManager.CurrentUser?.FullName,
                user_role = _sessionManager.CurrentUser?.JobRole,
                user_gp_registration_number = _sessionManager.CurrentUser?.Identifier,
                user_email = _sessionManager.CurrentUser?.Email
            };
        }
        else
        {
            // Fallback if not connected to organization/user
            result.user = new { };
        }
        
        // Patient fields are copied as they stand, with no formatting or null substitution.
        result.date_of_birth = patient.DateOfBirth;
        result.nhs_number = patient.NHSNumber;
        result.first_name = patient.FirstName;
        result.last_name = patient.LastName;
        result.postcode = patient.PostCode;
        
        // Pass through clinicalEvents if they exist
        if (patient.ClinicalEvents != null)
        {
            result.events = patient.ClinicalEvents;
        }
        
        // Add risingRisk if we have one
        if (risingRisk != null)
        {
            result.risingRisk = risingRisk;
        }

        return result;
    }

    private static string NormaliseUkNumber(string raw)
    {
        // Null or blank input becomes an empty string, which never matches the mobile pattern.
        if (string.IsNullOrWhiteSpace(raw)) return string.Empty;
        // Everything except digits and '+' is removed, then an international prefix becomes a
        // leading 0. For example, "+44 7123 456789" becomes "+447123456789" and then
        // "07123456789".
        var d = Regex.Replace(raw.Trim(), @"[^\d+]", "");
        if (d.StartsWith("+44")) d = "0" + d.Substring(3);
        else if (d.StartsWith("0044")) d = "0" + d.Substring(4);
        // Any '+' left after the prefix step is dropped, so a stray '+' inside the number cannot
        // block a match.
        d = d.Replace("+", "");
        return d;
    }

    private static bool IsUkMobile(string raw)
    {
        var n = NormaliseUkNumber(raw);
        // The number must be exactly 11 digits beginning with 07. "07123456789" matches, but a
        // number starting 01 or one with 10 digits does not.
        return Regex.IsMatch(n, @"^07\d{9}$");
    }

    private static bool PatientHasUkMobile(Patient patient)
    {
        if (patient == null) return false;
        // One matching number out of the three is enough. A null patient returns false.
        return IsUkMobile(patient.PhoneNumber) || IsUkMobile(patient.WorkNumber) || IsUkMobile(patient.AlternateNumber);
    }
    
    /// <summary>
    /// The handler is async void, so every awaited failure on the claimed path is caught inside it.
    /// </summary>
    private async void SessionManagerOnNonActionedRisingRiskAnalysisOnPatientSwop(object sender, NonActionedRisingRiskEventArgs e)
    {
        // Server-driven alerts and modern ALTATEC take the presentation-claim path. Everything else,
        // and any result that is not a rising risk, falls through to RecordNonActionedRisingRiskAsync.
        if (UseServerDrivenProactiveAlert || VelraTix.Configuration.AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService))
        {
            if (e.RisingRiskAnalysis.IsRisingRisk)
            {
                // A null result means the presentation context could not be claimed. That case
                // logs, records a followup and returns without falling through to the record path.
                var presentation = TryClaimModernAltatecForegroundPresentation(e.RisingRiskAnalysis);
                if (presentation != null)
                {
                    try
                    {
                        // When routing is declined, nothing is saved and no notification is sent;
                        // the branch below only logs.
                        if (ShouldRoutePresentationToBackgroundTriage(e.RisingRiskAnalysis))
                        {
                            // The cohort defaults to "core20plus5" when the presentation has none.
                            // The presentation's token can cancel the save.
                            await CompleteBackgroundTriageSaveAsync(
                                presentation.Snapshot,
                                analysis: e.RisingRiskAnalysis,
                                flowId: presentation.FlowId,
                                load: presentation.Load,
                                cancellationToken: presentation.Token,
                                notifyClinician: true,
                                successReason: "result_routed_to_triage",
                                cohort: presentation.Cohort ?? "core20plus5",
                                pathway: presentation.Pathway,
                                alertWasShown: presentation.WasShown);
                        }
                        else
                        {
                            _logger.LogInformation("[MainWindow:BackgroundTriage] Existing Triage presentation already durable; duplicate save and notification suppressed");
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation is recorded as a terminal "context_changed" failure for the
                        // flow. Other exceptions below are only logged and record no terminal
                        // failure.
                        RecordBackgroundTriageTerminalFailure(presentation.FlowId, "context_changed");
                        _logger.LogInformation("[MainWindow:BackgroundTriage] Patient-switch fallback cancelled because the security context changed");
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning("[MainWindow:BackgroundTriage] Patient-switch fallback failed; exceptionType={ExceptionType}", ex.GetType().Name);
                    }
                    finally
                    {
                        // The claim is released in every outcome, including success and either
                        // exception, with false as its flag.
                        ReleaseModernAltatecForegroundPresentation(presentation, false);
                    }
                    // Claimed results never also go through RecordNonActionedRisingRiskAsync.
                    return;
                }

                _logger.LogWarning("[MainWindow:BackgroundTriage] Patient-switch fallback suppressed because the immutable presentation context was no longer available");
                // Both null-conditionals mean that a missing patient or load silently skips the
                // followup.
                e.Patient?.ProactiveCareLoad?.Followup("positive_result_lost_no_presentation", "info");
                return;
            }
        }
        // The task is discarded, so the handler returns without waiting for the recording to
        // finish.
        _ = RecordNonActionedRisingRiskAsync(e);
    }

    #endregion
    
    private void MainWindow_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
    }
}
