/*
 * Watches for running PrivoFen processes, picks one by the organisation id at the end of its
 * window title, and starts or stops this service's active state as that process appears, changes
 * or exits. When the process appears, InitialiseWithId calls the COM InitializeWithID method and
 * turns its result and outcome codes into ClinicalSystemStatus events. It also sets a retry time
 * that blocks further initialise attempts for minutes or hours. Shared fields carry state between
 * cycles: the organisation id, the session id, the active and minimised flags, the retry and
 * dialog timeouts, and the startup auto-switch counters. The start sequence runs in a fixed order:
 * attach the process, mark active, initialise, load organisation and user, then load patient
 * details.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Extensions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Providers;
using VelraTix.Core.Responses;
using VelraTix.Core.Structs;
using BELNORA;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

internal partial class AltatecApiService : IApiService
{
    /// <summary>
    /// Compared with WindowPlacement.showCmd to tell whether a process's main window is minimised;
    /// 2 is the Win32 showCmd value for a minimised window.
    /// </summary>
    private const int SW_SHOWMINIMIZED = 2;

    /// <summary>
    /// Helper method to create ElementListTypeConsultationElement.
    /// </summary>
    public static ElementListTypeConsultationElement CreateConsultationElement(ConsultationHeaders ct, short displayOrder, int problemSection = 0)
    {
        // The header term is the enum member name with each underscore replaced by a space, so a
        // member named Foo_Bar gives the term "Foo Bar".
        var term = ct.ToString()
            .Replace('_', ' ');

        // ProblemSection goes through a string and sbyte.Parse, so only values from -128 to 127
        // fit; a value such as 200 throws OverflowException. The default 0 gives "0" and then 0.
        return new ElementListTypeConsultationElement
        {
            Header = new IntegerCodeType
            {
                Term = term
            },
            DisplayOrder = displayOrder,
            ProblemSection = sbyte.Parse(problemSection.ToString())
        };
    }

    /// <summary>
    /// Loads organisation details and then user details. Only CircuitBreakerOpenException is caught
    /// and logged at information level; any other exception reaches the caller. If the organisation
    /// load throws, the user load does not run.
    /// </summary>
    private async Task PollLoginDetails()
    {
        try
        {
            await LoadOrganizationDetails();
            await LoadUserDetails();
        }
        catch (CircuitBreakerOpenException ex)
        {
            _logger.LogInformation(ex, "Circuit breaker preventing login polling");
        }
    }

    /// <summary>
    /// The result argument is cast to int, so callers must pass a boxed int; the handlers pass
    /// AltatecInitialisationResult.Result. The current _sessionId is logged with each entry.
    /// </summary>
    private void LogSuccessResponse(string method, object result, object error, object outcome)
    {
        _logger.LogInformation("[AltatecApiSevice:LogSuccessResponse] => {Method} responded with success. Result: {Result}, Error: {Error}, Outcome: {Outcome}, SessionId: {SessionId}",
            method, (int)result, error, outcome, _sessionId);
    }

    /// <summary>
    /// Logs in the same shape as LogSuccessResponse but at error level. The same int requirement
    /// applies to result.
    /// </summary>
    private void LogErrorResponse(string method, object result, object error, object outcome)
    {
        _logger.LogError(
            "[AltatecApiSevice:LogErrorReponse] => Method {Method} responded with error. Result: {Result}, Error: {Error}, Outcome: {Outcome}, SessionId: {SessionId}",
            method, (int)result, error, outcome, _sessionId);
    }

    /// <summary>
    /// Runs one initialise attempt and routes its result to a handler that publishes a status and
    /// may push _retryTime forward. A null result or an exception leaves _retryTime unchanged, so
    /// the next polling call tries again at once.
    /// </summary>
    private void InitialiseWithId()
    {
        // Both guards make repeated polling cheap. Once initialised, nothing runs again. After a
        // failed attempt, nothing runs until the delay chosen by SetRetryTime has passed: a 10
        // minute delay set at time T skips every call before T+10 minutes.
        if (IsInitialised || DateTime.Now < _retryTime)
        {
            return;
        }

        try
        {
            var result = CallAltatecInitialise();

            // Null means no organisation id or no COM access was available, so the attempt is
            // treated as not made and no status is published.
            if (result == null)
            {
                return;
            }

            HandleInitialisationResult(result);
        }
        catch (Exception e)
        {
            // Exceptions from the COM call or from the result handlers all end up here, and no
            // retry delay is set.
            HandleInitialisationException(e);
        }
    }

    private AltatecInitialisationResult? CallAltatecInitialise()
    {
        // No organisation id means no ALTATEC window title or last known id has been found yet.
        // Calling InitializeWithID without one is skipped, and no retry delay is set, so the next
        // poll tries again.
        if (string.IsNullOrWhiteSpace(OrganisationId))
        {
            _logger.LogInformation("Skipping ALTATEC.InitializeWithID — OrganisationId is not set yet (no ALTATEC org in window / process).");
            return null;
        }

        // A null from GetComAccessExpectSet is passed up as a null result, which InitialiseWithId
        // treats like a missing organisation id.
        var comAccess = GetComAccessExpectSet("CallAltatecInitialise");
        if (comAccess == null)
        {
            return null;
        }

        _logger.LogInformation(
            "Calling ALTATEC.InitializeWithID with address: {Address}, organizationId: {OrganizationId}, supplierId: {SupplierId}",
            _address, OrganisationId, _supplierId);

        // Only the last three out values are kept: error, outcome and session. The four before
        // them are discarded.
        var initResult = comAccess.InitializeWithID(
            2,
            _address,
            "",
            "",
            OrganisationId,
            _supplierId,
            out _,
            out _,
            out _,
            out _,
            out var error,
            out var outcome,
            out var session
        );
        _logger.LogInformation(
            "Calling ALTATEC.InitializeWithID with address: {Address}, organizationId: {OrganizationId}, supplierId: {SupplierId} resulted in the following error: {error}, outcome: {outcome} and sessionId: {session}",
            _address, OrganisationId, _supplierId, error, outcome, session);

        // Null error and session values become empty strings. This lets the handlers call
        // Contains, IsNullOrEmpty and Guid.TryParse without null checks. The outcome is mapped
        // through ParseOutcome.
        var result = new AltatecInitialisationResult
        {
            Result = (int)initResult,
            Error = error?.ToString() ?? string.Empty,
            Outcome = ParseOutcome(outcome),
            SessionId = session?.ToString() ?? string.Empty
        };

        return result;
    }

    /// <summary>
    /// Converts the outcome through ToString and int.TryParse, so a boxed 4 and the string "4" both
    /// map to AutoLogonSuccessful. Null, non-numeric text, and numbers not listed, such as 0 or 5,
    /// map to Unknown.
    /// </summary>
    private static AltatecOutcome ParseOutcome(object outcome)
    {
        var outcomeValue = outcome?.ToString();
        if (int.TryParse(outcomeValue, out var outcomeInt))
        {
            return outcomeInt switch
            {
                -1 => AltatecOutcome.ReferToError,
                1 => AltatecOutcome.SuccessfulInitialise,
                2 => AltatecOutcome.UnableToConnect,
                3 => AltatecOutcome.UnmatchedSupplierId,
                4 => AltatecOutcome.AutoLogonSuccessful,
                _ => AltatecOutcome.Unknown
            };
        }

        return AltatecOutcome.Unknown;
    }

    /// <summary>
    /// Any Result other than 1 goes to HandleFailedInitialisation whatever the outcome, so Result 0
    /// with outcome 1 is a failure. With Result 1, the outcome decides the path: outcome 4 gives an
    /// auto-logon, outcome 1 still needs a session id, and the rest are errors.
    /// </summary>
    private void HandleInitialisationResult(AltatecInitialisationResult result)
    {
        if (result.Result != 1)
        {
            HandleFailedInitialisation(result);
            return;
        }

        switch (result.Outcome)
        {
            // A successful initialise without auto-logon counts as connected only if a session id
            // came back; HandleAwaitingLogon checks that.
            case AltatecOutcome.SuccessfulInitialise:
                HandleAwaitingLogon(result);
                return;

            case AltatecOutcome.Unknown:
            case AltatecOutcome.ReferToError:
            case AltatecOutcome.UnableToConnect:
            case AltatecOutcome.UnmatchedSupplierId:
                HandleInitialisationError(result);
                return;

            case AltatecOutcome.AutoLogonSuccessful:
                HandleSuccessfulAutoLogon(result);
                return;

            // Any outcome value not listed above is also handled as an initialisation error.
            default:
                HandleInitialisationError(result);
                break;
        }
    }

    /// <summary>
    /// Publishes Connected without a dialog and then stores the session id. UpdateServiceStatus
    /// invokes the event synchronously, so subscribers run before _sessionId changes, and the
    /// success log line shows the previous session id.
    /// </summary>
    private void HandleSuccessfulAutoLogon(AltatecInitialisationResult result)
    {
        var status = new ClinicalSystemStatus
        {
            state = ClinicalSystemState.Connected
        };
        UpdateServiceStatus(status);

        LogSuccessResponse(INITIALIZE_WITH_ID_KEY, result.Result, result.Error, result.Outcome.ToString());
        _sessionId = result.SessionId;
    }

    /// <summary>
    /// An empty session id after a successful initialise is treated as auto-login being off. The
    /// user sees a dialog pointing to the auto-login setting and the Reset Key option, and
    /// initialisation is blocked for 10 minutes.
    /// </summary>
    private void HandleAwaitingLogon(AltatecInitialisationResult result)
    {
        if (string.IsNullOrEmpty(result.SessionId))
        {
            LogErrorResponse(INITIALIZE_WITH_ID_KEY, result.Result, result.Error, result.Outcome.ToString());

            var status = new ClinicalSystemStatus
            {
                state = ClinicalSystemState.ALTATECAutoLoginDisabled,
                title = "Oops ... looks like we couldn't login to ALTATEC",
                message =
                    "Please ensure you have auto-login enabled or contact your administrator for activation assistance.\nIf you have confirmed that auto-login is enabled then please use the `Reset Key` feature by right-clicking on the VelraTix icon in the system tray.",
                show_dialog = true
            };
            UpdateServiceStatus(status);

            SetRetryTime(TimeSpan.FromMinutes(10));
            return;
        }

        // With a session id, this path ends like HandleSuccessfulAutoLogon: Connected is
        // published, then the session id is stored.
        var loginStatus = new ClinicalSystemStatus
        {
            state = ClinicalSystemState.Connected
        };
        UpdateServiceStatus(loginStatus);

        LogSuccessResponse(INITIALIZE_WITH_ID_KEY, result.Result, result.Error, result.Outcome.ToString());
        _sessionId = result.SessionId;
    }

    /// <summary>
    /// Picks the state, text and retry delay from the outcome together with a substring of the
    /// error. UnableToConnect needs "Invalid IP Address" in the error to get the server-unreachable
    /// message and a 10 minute retry. UnmatchedSupplierId needs "Unmatched Supplier Id" for a 2
    /// minute retry. Everything else, including Unknown and ReferToError, gets the generic message
    /// and a 4 hour retry; for example, UnableToConnect with any other error text waits 4 hours.
    /// </summary>
    private void HandleInitialisationError(AltatecInitialisationResult initResult)
    {
        LogErrorResponse(INITIALIZE_WITH_ID_KEY, initResult.Result, initResult.Error, initResult.Outcome.ToString());

        var (state, title, message, retryDelay) = initResult.Outcome switch
        {
            AltatecOutcome.UnableToConnect when initResult.Error.Contains("Invalid IP Address") =>
                (
                    ClinicalSystemState.ALTATECFailedToReachServer,
                    "Failed to reach ALTATEC server",
                    $"We weren't able to reach the ALTATEC server at `{_address}`.",
                    TimeSpan.FromMinutes(10)
                ),
            AltatecOutcome.UnmatchedSupplierId when initResult.Error.Contains("Unmatched Supplier Id") =>
                (
                    ClinicalSystemState.ALTATECUnmatchedSupplierID,
                    "Failed to connect to ALTATEC",
                    "The supplier ID used to establish the connection with ALTATEC is incorrect. " +
                    "Please contact the VelraTix support team.",
                    TimeSpan.FromMinutes(2)
                ),
            _ => (
                ClinicalSystemState.FailedInitialisation,
                "Hmm ... something went wrong",
                "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system. " +
                "Please contact your administrator for ALTATEC setting assistance.",
                TimeSpan.FromHours(4)
            )
        };

        // Every status from this handler shows a dialog; only the wording and the retry delay
        // differ.
        var status = new ClinicalSystemStatus
        {
            state = state,
            title = title,
            message = message,
            show_dialog = true
        };

        UpdateServiceStatus(status);
        // Until retryDelay has passed, InitialiseWithId returns early, so the dialog is not raised
        // again on every poll.
        SetRetryTime(retryDelay);
    }

    /// <summary>
    /// Handles ALTATEC initialization failures by analyzing the failure reason
    /// and notifying the user with appropriate status information.
    /// 
    /// Error scenarios handled:
    /// 1. InvalidProductIDOrProductNotSuccessfullyActivated:
    ///    - Indicates the ALTATEC connection wasn't properly activated
    ///    - User needs to verify login credentials
    /// 
    /// 2. UnmatchedSupplierID:
    ///    - Supplier ID mismatch in configuration
    ///    - Requires VelraTix support team intervention
    /// 
    /// 3. Default case: 
    ///    - Logs error details for debugging
    ///    - Notifies user to contact support
    /// 
    /// All cases:
    /// - Update UI with error status
    /// - Set retry timers for connection attempts
    /// - Log initialization results for troubleshooting
    /// </summary>
    /// <param name="initResult">Result object containing ALTATEC initialization outcome</param>
    private void HandleFailedInitialisation(AltatecInitialisationResult initResult)
    {
        // A non-success Result that still carries a session id parsing as a GUID is treated as
        // connected. It is logged as a warning and sent to Rollbar with the clinical system and
        // organisation id fields. No retry delay is set here. Guid.TryParse rejects empty strings
        // by itself, so the IsNullOrEmpty test only skips the parse.
        if (!string.IsNullOrEmpty(initResult.SessionId) && Guid.TryParse(initResult.SessionId, out _))
        {
            _logger.LogWarning(
                "[AltatecApiService] InitializeWithID returned error (Result={Result}, Error={Error}) but has valid SessionId={SessionId}. Treating as successful connection.",
                initResult.Result, initResult.Error, initResult.SessionId);
            RollbarProvider.Instance
                .UpdateCustomField(CLINICAL_SYSTEM_KEY, Enum.GetName(typeof(ClinicalSystem), ClinicalSystem))
                .UpdateCustomField(ORGANISATION_ID_KEY, OrganisationId)
                .Warning($"[AltatecApiService::HandleFailedInitialisation] Error with valid SessionId - Result={initResult.Result}, Error={initResult.Error}, SessionId={initResult.SessionId}");

            _sessionId = initResult.SessionId;
            var status = new ClinicalSystemStatus
            {
                state = ClinicalSystemState.Connected
            };
            UpdateServiceStatus(status);
            return;
        }

        // From here on the nested switches compare the whole error string for equality, unlike the
        // Contains checks in HandleInitialisationError. Any wording that differs from the listed
        // texts falls to the generic message.
        LogErrorResponse(INITIALIZE_WITH_ID_KEY, initResult.Result, initResult.Error, initResult.Outcome.ToString());

        var clinicalStatus = new ClinicalSystemStatus();
        if (initResult != null)
        {
            switch (initResult.Outcome)
            {
                // Under the UnmatchedSupplierId outcome, the product-activation error becomes a
                // cancelled-connection status, and only the full supplier-id error text becomes a
                // failed-to-connect status.
                case AltatecOutcome.UnmatchedSupplierId:
                    switch (initResult.Error)
                    {
                        case "Invalid Product ID or Product not successfully activated":
                            clinicalStatus.state = ClinicalSystemState.ALTATECConnectionCancelled;
                            clinicalStatus.title = "ALTATEC Connection cancelled";
                            clinicalStatus.message = "It seems we couldn't activate a connection to ALTATEC. Ensure you enter your username and password correctly and activate the ALTATEC product connection.";
                            break;
                        case "ALTATEC API Failed When Calling Clinical System , Method InitializeWithID. Error = Unmatched Supplier Id":
                            clinicalStatus.state = ClinicalSystemState.ALTATECFailedToConnect;
                            clinicalStatus.title = "Failed to connect to ALTATEC";
                            clinicalStatus.message = "The supplier ID used to establish the connection with ALTATEC is incorrect. Please contact the VelraTix support team.";
                            break;
                        default:
                            clinicalStatus.state = ClinicalSystemState.FailedInitialisation;
                            clinicalStatus.title = "Hmm ... something went wrong";
                            clinicalStatus.message = "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system. Please contact your administrator for ALTATEC setting assistance.";
                            break;
                    }

                    break;
                // The server-unreachable message, which shows _address, is used only when the
                // error equals this exact full text.
                case AltatecOutcome.UnableToConnect:
                    switch (initResult.Error)
                    {
                        case "ALTATEC API Failed When Calling Clinical System , Method InitializeWithID. Error = Invalid IP Address":
                            clinicalStatus.state = ClinicalSystemState.ALTATECFailedToReachServer;
                            clinicalStatus.title = "Failed to reach ALTATEC server";
                            clinicalStatus.message = $"We weren't able to reach the ALTATEC server at `{_address}`.";
                            break;
                        default:
                            clinicalStatus.state = ClinicalSystemState.FailedInitialisation;
                            clinicalStatus.title = "Hmm ... something went wrong";
                            clinicalStatus.message = "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system. Please contact your administrator for ALTATEC setting assistance.";
                            break;
                    }

                    break;
                // Every other outcome that reaches this point, including SuccessfulInitialise or
                // AutoLogonSuccessful paired with a failed Result, gets the generic status.
                default:
                    clinicalStatus.state = ClinicalSystemState.FailedInitialisation;
                    clinicalStatus.title = "Hmm ... something went wrong";
                    clinicalStatus.message = "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system. Please contact your administrator for ALTATEC setting assistance.";
                    break;
            }
        }
        else
        {
            clinicalStatus.state = ClinicalSystemState.FailedInitialisation;
            clinicalStatus.title = "Hmm ... something went wrong";
            clinicalStatus.message = "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system. Please contact your administrator for ALTATEC setting assistance.";
        }

        // Whichever branch was taken, the user sees a dialog and initialisation is blocked for 4
        // hours.
        clinicalStatus.show_dialog = true;

        UpdateServiceStatus(clinicalStatus);
        SetRetryTime(TimeSpan.FromHours(4));
    }

    /// <summary>
    /// The retry time uses local DateTime.Now, the same clock InitialiseWithId compares against,
    /// and each call replaces the earlier value rather than adding to it.
    /// </summary>
    private void SetRetryTime(TimeSpan delay)
    {
        _retryTime = DateTime.Now.Add(delay);
    }

    /// <summary>
    /// Raises ServiceStateChanged synchronously on the calling thread; with no subscribers the
    /// status is dropped.
    /// </summary>
    private void UpdateServiceStatus(ClinicalSystemStatus status)
    {
        ServiceStateChanged?.Invoke(this, new ServiceStatusEventArgs
        {
            status = status
        });
    }

    /// <summary>
    /// Every exception is logged and sent to Rollbar, but the dialog is throttled by
    /// _showConnectionErrorTimeout. An exception at time T shows the dialog, and further exceptions
    /// before T+10 minutes are only logged. No retry time is set, so the next poll tries to
    /// initialise again.
    /// </summary>
    private void HandleInitialisationException(Exception ex)
    {
        _logger.LogInformation(ex, "Could not get response from ALTATEC: {Message} {StackTrace}", ex.Message,
            ex.StackTrace);
        RollbarProvider.Instance.Error("[AltatecApiService::InitializeWithId] Could not get response from ALTATEC: " + ex.Message + " " + ex.StackTrace);
        if (DateTime.Now <= _showConnectionErrorTimeout)
        {
            return;
        }

        var status = new ClinicalSystemStatus
        {
            state = ClinicalSystemState.ALTATECFailedToConnect,
            title = "Hmm ... something went wrong",
            message = "VelraTix wasn't able to connect to the clinical system. Please try again later.",
            show_dialog = true
        };
        UpdateServiceStatus(status);
        _showConnectionErrorTimeout = DateTime.Now.AddMinutes(10);
    }

    /// <summary>
    /// Creates the PatientAccess COM object and stores it in _altatec. It returns true on success.
    /// A COMException publishes an installation-problem status and returns false; other exception
    /// types reach the caller.
    /// </summary>
    private bool InitializeComObjectAsync()
    {
        try
        {
            new PatientAccessPrivoFenV4_2Class();
            _altatec = new PatientAccessPrivoFenV4_2Class();
            return true;
        }
        catch (COMException e)
        {
            HandleComInitialisationError(e);
            return false;
        }
    }

    /// <summary>
    /// Publishes a dialog status telling the user to reinstall, then reports the COM error to
    /// Rollbar with the clinical system and organisation id as custom fields.
    /// </summary>
    private void HandleComInitialisationError(COMException e)
    {
        var status = new ClinicalSystemStatus
        {
            state = ClinicalSystemState.ALTATECInstallationProblem,
            title = "Oops ... looks like there is a problem with your ALTATEC installation",
            message = "We are unable to load the ALTATEC plugin. This could be because of a missing or broken ALTATEC installation. " +
                "Try (re)installing ALTATEC and restart VelraTix",
            show_dialog = true
        };
        UpdateServiceStatus(status);
        RollbarProvider.Instance
            .UpdateCustomField(CLINICAL_SYSTEM_KEY, Enum.GetName(typeof(ClinicalSystem), ClinicalSystem))
            .UpdateCustomField(ORGANISATION_ID_KEY, OrganisationId)
            .Error("[AltatecApiService::StartAsync] Failed to instantiate ALTATEC COM object: " + e.Message);
    }

    /// <summary>
    /// Each cycle takes the process status and then follows at most one branch. If the attached
    /// process is gone, or nothing runs while active, ALTATEC is stopped. If it is running while
    /// inactive, ALTATEC is started. If it is running while active, the process may be re-attached,
    /// then the running handler runs. If nothing runs while inactive, only the startup counter may
    /// change.
    /// </summary>
    private async Task ProcessPollingCycleAsync(AltatecPollingState pollingState)
    {
        // The previous id is read first because GetAltatecProcessStatus can overwrite OrganisationId.
        // Comparing afterwards tells whether this cycle switched organisation.
        var previousOrgId = _organisationId;
        var altatecStatus = GetAltatecProcessStatus();
        // The comparison is ordinal; going from no id to "12345" counts as a change, and so does
        // any switch between two ids.
        var organisationChanged = !string.Equals(previousOrgId, _organisationId, StringComparison.Ordinal);

        // Track consecutive polling cycles where the process is missing, before we've ever been "active".
        // On the cycle the process first starts, we reset the counter because active-state takes over below.
        if (IsClinicalAutoSwitchEnabled()
            && !_hasBeenActiveSinceStart
            && !_isActive)
        {
            if (!altatecStatus.IsRunning)
            {
                // The counter grows on each consecutive cycle without a running process until the
                // first activation. Once it reaches StartupMissingThresholdForAutoSwitch, one
                // request is raised; _autoSwitchSuggestedThisStart stops any further request, even
                // though the count keeps rising.
                _startupProcessMissingCount++;
                if (!_autoSwitchSuggestedThisStart && _startupProcessMissingCount >= StartupMissingThresholdForAutoSwitch)
                {
                    _autoSwitchSuggestedThisStart = true;
                    // Records an analytics event and then asks listeners to switch from ALTATEC to
                    // SystmOne, passing the current failure count.
                    _joy.TrackEvent(new AmplitudeItem("jc_auto_switch_triggered_from_altatec", "", ""));
                    AutoSwitchRequested?.Invoke(this, new ClinicalSystemAutoSwitchRequestedEventArgs
                    {
                        FromSystem = ClinicalSystem.ALTATEC,
                        ToSystem = ClinicalSystem.SystmOne,
                        ConsecutiveStartupFailures = _startupProcessMissingCount,
                        Reason = "ALTATEC process not running during startup polling"
                    });
                }
            }
            else
            {
                // A running process seen before activation breaks the run of misses, so only
                // consecutive missing cycles reach the threshold.
                _startupProcessMissingCount = 0;
            }
        }

        // This check comes first so that the attached process exiting is treated as ALTATEC stopping,
        // even when another PrivoFen process is still running.
        if (_processContinuity.HasAttachedProcessGone(altatecStatus.RunningProcessIds))
        {
            _logger.LogInformation(
                "[AltatecApiService] ALTATEC process {ProcessId} is gone (PrivoFen processes now: [{RunningProcessIds}], exit event seen: {ExitObserved}); treating as ALTATEC stopped",
                _processContinuity.AttachedProcessId,
                string.Join(", ", altatecStatus.RunningProcessIds),
                _processContinuity.ExitObserved);
            HandleAltatecStopped(pollingState);
        }
        else if (altatecStatus.IsRunning && !_isActive)
        {
            // Once this is set, the startup auto-switch block above never runs again, because it
            // requires _hasBeenActiveSinceStart to be false.
            _hasBeenActiveSinceStart = true;
            _startupProcessMissingCount = 0;
            await HandleAltatecStartedAsync(pollingState, altatecStatus);
        }
        else if (!altatecStatus.IsRunning && _isActive)
        {
            HandleAltatecStopped(pollingState);
        }
        else if (altatecStatus.IsRunning && _isActive)
        {
            // Adoption is checked before following, so at most one re-attach happens per cycle. If
            // neither applies, the current attachment stays. The running handler runs in every
            // case.
            if (_processContinuity.ShouldAdopt(altatecStatus.SelectedProcessId, altatecStatus.SelectedByOrganisation))
            {
                _logger.LogInformation(
                    "[AltatecApiService] Adopting ALTATEC process {ProcessId} now that an organisation-titled window is selected",
                    altatecStatus.SelectedProcessId);
                AttachAltatecProcess(altatecStatus.SelectedProcessId);
            }
            else if (_processContinuity.ShouldFollow(
                         altatecStatus.SelectedProcessId,
                         altatecStatus.SelectedByOrganisation,
                         organisationChanged))
            {
                _logger.LogInformation(
                    "[AltatecApiService] Selected ALTATEC process changed from {OldProcessId} to {NewProcessId} while active; following it",
                    _processContinuity.AttachedProcessId,
                    altatecStatus.SelectedProcessId);
                AttachAltatecProcess(altatecStatus.SelectedProcessId);
            }
            await HandleAltatecRunningAsync(altatecStatus, pollingState);
        }
    }

    /// <summary>
    /// Enabled if either the organisation feature flag or the app setting is true. A missing or
    /// unparsable setting counts as false. bool.TryParse ignores case, so "True" enables the switch
    /// but "yes" does not.
    /// </summary>
    private bool IsClinicalAutoSwitchEnabled()
    {
        var organisationFlag = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableClinicalAutoSwitch ?? false;
        var configFlag = bool.TryParse(ConfigurationManager.AppSettings["FeatureFlags:EnableClinicalAutoSwitch"], out var parsedFlag) && parsedFlag;
        return organisationFlag || configFlag;
    }

    /// <summary>
    /// Regex.IsMatch matches any process whose name contains "PrivoFen", case-sensitively. A window
    /// is usable only if its title yields an organisation id. The foreground window wins at once.
    /// Otherwise the first usable window found is kept, because selectedWindowHandle is set
    /// together with selectedOrganisationId. A newly found id is written to OrganisationId as a
    /// side effect.
    /// </summary>
    private AltatecProcessStatus GetAltatecProcessStatus()
    {
        var allProcesses = Process.GetProcesses().Where(p => Regex.IsMatch(p.ProcessName, "PrivoFen")).ToList();

        if (!allProcesses.Any())
        {
            return NoAltatecProcess();
        }

        // These defaults only matter when no titled window is found; isMinimized then stays true
        // unless the fallback loop changes it.
        bool isMinimized = true;
        string selectedOrganisationId = null;
        IntPtr? selectedWindowHandle = null;
        int selectedProcessId = 0;

        // Up to three scans, with a 50 ms Thread.Sleep between them. The calling thread can be
        // blocked for about 100 ms when no title yields an id. The foreground handle is read again
        // on each scan.
        for (int attempt = 0; attempt < 3; attempt++)
        {
            IntPtr lastForegroundHandle = InteropProvider.GetForegroundWindow();

            foreach (var process in allProcesses)
            {
                try
                {
                    WindowPlacement placement = new WindowPlacement();
                    InteropProvider.GetWindowPlacement(process.MainWindowHandle, ref placement);

                    var currentOrgId = ExtractOrganizationId(process.MainWindowTitle);
                    if (string.IsNullOrEmpty(currentOrgId))
                    {
                        continue;
                    }

                    if (process.MainWindowHandle == lastForegroundHandle)
                    {
                        selectedOrganisationId = currentOrgId;
                        selectedWindowHandle = process.MainWindowHandle;
                        selectedProcessId = process.Id;
                        isMinimized = placement.showCmd == SW_SHOWMINIMIZED;
                        _logger.LogDebug("[AltatecApiService] Selected foreground ALTATEC window with OrgId: {OrgId}",
                            currentOrgId);
                        // This exits only the process loop; the check after the loop then ends the
                        // outer retry loop, because an id was found.
                        break;
                    }

                    if (selectedOrganisationId == null
                        || (placement.showCmd != SW_SHOWMINIMIZED && !selectedWindowHandle.HasValue))
                    {
                        selectedOrganisationId = currentOrgId;
                        selectedWindowHandle = process.MainWindowHandle;
                        selectedProcessId = process.Id;
                        isMinimized = placement.showCmd == SW_SHOWMINIMIZED;
                    }
                }
                catch (Exception e)
                {
                    // Processes that cannot be read, for example because they exited mid-scan, are
                    // logged at debug level and skipped without ending the scan.
                    _logger.LogDebug("[AltatecApiService] Error accessing process {ProcessName} (PID: {ProcessId}): {Error}",
                        process.ProcessName, process.Id, e.Message);
                }
            }

            if (!string.IsNullOrEmpty(selectedOrganisationId))
            {
                break;
            }

            if (attempt < 2)
            {
                Thread.Sleep(50);
                allProcesses = Process.GetProcesses()
                    .Where(p => Regex.IsMatch(p.ProcessName, "PrivoFen"))
                    .ToList();

                // If ALTATEC exited between scans, report it as not running straight away.
                if (!allProcesses.Any())
                {
                    return NoAltatecProcess();
                }
            }
        }

        if (!string.IsNullOrEmpty(selectedOrganisationId))
        {
            // Changing OrganisationId here is how ProcessPollingCycleAsync learns about an
            // organisation switch, since it compares the field before and after this call.
            if (OrganisationId != selectedOrganisationId)
            {
                _logger.LogInformation("[AltatecApiService] ALTATEC OrganisationId changed from {OldOrgId} to {NewOrgId}",
                    string.IsNullOrEmpty(OrganisationId) ? "(none)" : OrganisationId, selectedOrganisationId);
                OrganisationId = selectedOrganisationId;
            }

            return new AltatecProcessStatus
            {
                IsRunning = true,
                IsMinimized = isMinimized,
                SelectedProcessId = selectedProcessId,
                SelectedByOrganisation = true,
                RunningProcessIds = ProcessIds(allProcesses)
            };
        }

        // No title yielded an id, but an earlier cycle did. ALTATEC is reported as running under the
        // old id, using the first accessible process. SelectedByOrganisation is false so the
        // process is not attached by id.
        if (!string.IsNullOrEmpty(OrganisationId))
        {
            _logger.LogDebug("[AltatecApiService] Could not extract OrgId from window titles, using last known OrganisationId: {OrgId}", OrganisationId);

            // Takes the minimised state and id of the first process whose placement can be read.
            // If every process throws, SelectedProcessId stays 0 and IsMinimized stays true.
            foreach (var process in allProcesses)
            {
                try
                {
                    WindowPlacement placement = new WindowPlacement();
                    InteropProvider.GetWindowPlacement(process.MainWindowHandle, ref placement);
                    isMinimized = placement.showCmd == SW_SHOWMINIMIZED;
                    selectedProcessId = process.Id;
                    break;
                }
                catch
                {
                    continue;
                }
            }

            return new AltatecProcessStatus
            {
                IsRunning = true,
                IsMinimized = isMinimized,
                SelectedProcessId = selectedProcessId,
                SelectedByOrganisation = false,
                RunningProcessIds = ProcessIds(allProcesses)
            };
        }

        // Processes exist but no organisation has ever been known, so ALTATEC counts as not running.
        // The ids are still returned so the attached-process check keeps working.
        return new AltatecProcessStatus
        {
            IsRunning = false,
            IsMinimized = false,
            SelectedProcessId = 0,
            SelectedByOrganisation = false,
            RunningProcessIds = ProcessIds(allProcesses)
        };
    }

    /// <summary>
    /// The empty id list lets the attached-process check see that every PrivoFen process has
    /// exited.
    /// </summary>
    private static AltatecProcessStatus NoAltatecProcess()
    {
        return new AltatecProcessStatus
        {
            IsRunning = false,
            IsMinimized = false,
            SelectedProcessId = 0,
            SelectedByOrganisation = false,
            RunningProcessIds = Array.Empty<int>()
        };
    }

    /// <summary>
    /// Reading Process.Id can throw for a process that has exited, so the list holds only the ids
    /// that could be read and may be shorter than the input.
    /// </summary>
    private static List<int> ProcessIds(IEnumerable<Process> processes)
    {
        var ids = new List<int>();
        foreach (var process in processes)
        {
            try
            {
                ids.Add(process.Id);
            }
            catch
            {
                // Ignore processes that exited while we were enumerating.
            }
        }

        return ids;
    }

    private static string ExtractOrganizationId(string windowTitle)
    {
        // A null or empty title yields an empty id, which the callers treat as a window without an
        // organisation.
        if (string.IsNullOrEmpty(windowTitle))
        {
            return string.Empty;
        }

        // Only a run of digits after a final " - " counts, so a title ending "ALTATEC Web - 12345"
        // yields "12345". A title with anything after the digits, or no digits, yields an empty
        // string and that window is skipped.
        var match = Regex.Match(windowTitle, " - (\\d+)$");
        return match.Success ? match.Groups[1].Value : string.Empty;
    }

    /// <summary>
    /// Runs the start sequence in order. It attaches the selected process, or 0 when the selection
    /// was not made by organisation. It sets the minimised and active flags before firing
    /// StateChanged, so subscribers see the new state. Then it initialises, loads organisation and
    /// user details, and loads patient details. Each timer is restarted only after its own load
    /// finishes.
    /// </summary>
    private async Task HandleAltatecStartedAsync(AltatecPollingState pollingState, AltatecProcessStatus altatecStatus)
    {
        bool isMinimized = altatecStatus.IsMinimized;
        var sw = Stopwatch.StartNew();
        _logger.LogInformation("[AltatecApiService::HandleAltatecStartedAsync] +{Ms}ms — ALTATEC process detected, beginning initialization (IsMinimized={IsMinimized}, ProcessId={ProcessId})",
            sw.ElapsedMilliseconds, isMinimized, altatecStatus.SelectedProcessId);

        AttachAltatecProcess(altatecStatus.SelectedByOrganisation ? altatecStatus.SelectedProcessId : 0);
        _isMinimized = isMinimized;
        _isActive = true;
        StateChanged?.Invoke(this, EventArgs.Empty);
        // The logged IsActive value is _isActive && !_isMinimized, so a process that starts
        // minimised logs false even though _isActive is now true.
        _logger.LogInformation("[AltatecApiService::HandleAltatecStartedAsync] +{Ms}ms — StateChanged fired (IsActive={IsActive})",
            sw.ElapsedMilliseconds, _isActive && !_isMinimized);

        // This may do nothing if the service is already initialised or a retry delay is still
        // running. The loads below run regardless.
        InitialiseWithId();
        _logger.LogInformation("[AltatecApiService::HandleAltatecStartedAsync] +{Ms}ms — InitialiseWithId complete", sw.ElapsedMilliseconds);

        // Only a circuit-breaker exception is absorbed inside PollLoginDetails; any other
        // exception leaves this method before the timers are restarted and before patient details
        // load.
        await PollLoginDetails();
        _logger.LogInformation("[AltatecApiService::HandleAltatecStartedAsync] +{Ms}ms — PollLoginDetails complete (org + user)", sw.ElapsedMilliseconds);
        pollingState.RestartLoginTimer();

        await LoadPatientDetails(true);
        _logger.LogInformation("[AltatecApiService::HandleAltatecStartedAsync] +{Ms}ms — LoadPatientDetails complete — full initialization done", sw.ElapsedMilliseconds);
        // The patient timer restarts after LoadPatientDetails returns, so its interval is counted
        // from when that load finished.
        pollingState.RestartPatientTimer();
    }
}
