/*
 * Polls the clinical system for recent entries on the open patient and reloads clinical events
 * when changes appear, re-checks for a patient switch when the window is activated, and writes
 * consultation data back to the record. Outbound calls go through GetResponseFromSystmOne, which
 * uses a test override when one is set, otherwise checks the socket and turns "no API response"
 * replies or a dead socket into an empty string. CheckForPatientChanges captures a patient load
 * context before its first await and re-checks it after each await, so results for a patient who
 * is no longer open are dropped. FileBack retries once with the message and codes removed when the
 * first write is not acknowledged. EnsureWeAreStillConnectedToS1 raises ServiceStateChanged with
 * READY or AUTH_NEEDED and waits four hours after a failed initialisation.
 */
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data;
using VelraTix.Services.Services;
using Newtonsoft.Json;
using System.Reflection;
using System.Xml.Serialization;

using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Used when communicating with the clinical system
    /// </summary>
    internal partial class S1ApiService : IApiService
    {        
        public async Task CheckForPatientChanges()
        {
            _logger.LogDebug("[S1ApiService:CheckForPatientChanges] => Checking for patient changes");
            // The debug line above is written even when the service is not initialised; the method
            // then returns without contacting the clinical system.
            if (!IsInitialized) return;

            try
            {
                if (!_sessionManager.HasPatient) return;
                // The snapshot identifies which patient load this poll belongs to, and every later
                // IsPatientLoadContextCurrent call compares against it.
                var patientLoadContext = _patientLoadContext.Capture();

                // Build request templates
                string endDate = DateTime.UtcNow.ToString(SystmOne_Api_DateFormat);

                // Start date back window
                DateTime minUtc = DateTime.UtcNow.AddMinutes(-5);
                // The window is the last five minutes ending now, in UTC. For example, a call at
                // 10:05 UTC asks for entries dated 10:00 to 10:05, so this check does not report
                // entries older than that.
                string startDate = minUtc.ToString(SystmOne_Api_DateFormat);
                
                // Local-time ticks give each poll its own RequestUID suffix.
                string requestUid = DateTime.Now.Ticks.ToString();

                // The request asks GetPatientRecord for Snomed-coded entries filtered only by
                // entry date; the empty ClinicalCodes element applies no code filter.
                string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<ClientIntegrationRequest>" +
                    $"<APIKey>{_connector.APIKey}</APIKey>" +
                    $"<DeviceID>{SessionId}</DeviceID>" +
                    $"<DeviceVersion>{DeviceVersion}</DeviceVersion>" +
                    $"<RequestUID>JOY-REQ-RecordCheck-{requestUid}</RequestUID>" +
                    "<Function>GetPatientRecord</Function>" +
                    "<FunctionVersion>1.0</FunctionVersion>" +
                    "<OutputScheme>" +
                    "<Codes>Snomed</Codes>" +
                    "</OutputScheme>" +
                    "<FunctionParameters>" +
                    "<Filter>" +
                    $"<MinEntryDate>{startDate}</MinEntryDate>" +
                    $"<MaxEntryDate>{endDate}</MaxEntryDate>" +
                    "<ClinicalCodes></ClinicalCodes>" +
                    "</Filter>" +
                    "</FunctionParameters>" +
                    "</ClientIntegrationRequest>";

                // An empty string comes back when the socket is down or the reply is a "no API
                // response", so the empty check below ends the poll in both cases.
                string response = await GetResponseFromSystmOne(request, logVerbose: false);

                // The patient may have changed while the request was awaited, so a reply for an
                // older context is ignored.
                if (!IsPatientLoadContextCurrent(patientLoadContext)) return;

                // If empty, no new events at all
                if (string.IsNullOrEmpty(response)) return;

                // Only a positive result from DetectChangesInResponse leads to a full reload of
                // clinical events.
                if (DetectChangesInResponse(response))
                {
                    _logger.LogInformation(
                        "[S1ApiService:CheckForPatientChanges] => Patient record change detected for: {NhsNumber}",
                        _sessionManager.CurrentPatient?.NHSNumber);

                    if (_sessionManager.HasPatient)
                    {
                        var currentPatient = _sessionManager.CurrentPatient;
                        var proactiveCareLoad = currentPatient?.ProactiveCareLoad;

                        // Both the current patient and its ProactiveCareLoad must still match the
                        // captured context before the reload starts.
                        if (!IsPatientLoadContextCurrent(
                            patientLoadContext,
                            currentPatient,
                            proactiveCareLoad))
                        {
                            return;
                        }

                        // Reload clinical events
                        await LoadClinicalEvents(currentPatient, patientLoadContext, proactiveCareLoad);

                        if (!IsPatientLoadContextCurrent(
                            patientLoadContext,
                            currentPatient,
                            proactiveCareLoad))
                        {
                            // The load already began, so it is marked complete with ContextChanged
                            // instead of being published for a patient who is no longer current.
                            ClinicalRecordLoadAccounting.Complete(
                                currentPatient,
                                ClinicalRecordLoadTerminalReason.ContextChanged);
                            return;
                        }

                        // Only proceed if the patient context hasn't changed while events were being extracted.
                        if (!ClinicalRecordLoadAccounting.TryPublishCurrent(
                            _sessionManager,
                            currentPatient,
                            proactiveCareLoad))
                        {
                            // A false result from TryPublishCurrent means the session moved to
                            // another patient during the refresh; the loaded data is not published
                            // and only this message is logged.
                            _logger.LogInformation(
                                "[S1ApiService:CheckForPatientChanges] Patient context changed while record refresh was in flight; discarding stale load");
                        } 
                        
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers always see the task complete
                // normally.
                _logger.LogError("[S1ApiService:CheckForPatientChanges] => Error checking for patient changes: {Message} {StackTrace}",
                    ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Checks for a patient switch when the window regains focus/activation.
        /// Throttled to once every 5 seconds to avoid excessive API calls from focus/activation churn.
        /// </summary>
        public async Task CheckPatientChangesOnActivation(bool forceRefresh = false)
        {
            try
            {
                // Throttle: skip if last check was less than 5 seconds ago (unless forced)
                if (!forceRefresh)
                {
                    // The timestamp uses local time and is set only after LoadPatientDetails
                    // returns. For example, a check at 12:00:00 followed by activation at 12:00:03
                    // gives 3 seconds and is skipped, while activation at 12:00:06 goes ahead.
                    double secondsSinceLastCheck = (DateTime.Now - _lastPatientRecordCheck).TotalSeconds;
                    if (secondsSinceLastCheck < 5)
                    {
                        _logger.LogDebug(
                            "[S1ApiService:CheckPatientChangesOnActivation] => Skipping check - last check was {Seconds}s ago",
                            secondsSinceLastCheck);
                        return;
                    }
                }

                _logger.LogInformation("[S1ApiService:CheckPatientChangesOnActivation] => {Type} - checking if patient switched",
                    forceRefresh ? "Manual refresh" : "Window activated");

                // Load patient details from clinical system to check if patient switched
                await LoadPatientDetails(useBackoffCheck: false);
                // If LoadPatientDetails throws, this line is skipped, so the next activation is
                // not throttled.
                _lastPatientRecordCheck = DateTime.Now;
            }
            catch (Exception ex)
            {
                _logger.LogError("[S1ApiService:CheckPatientChangesOnActivation] => Error checking for patient switch on activation: {Message} {StackTrace}",
                    ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true when either the first write or the stripped retry is acknowledged, and
        /// false when the kill switch is on, the type is VoiceWrap, or both attempts fail.
        /// </summary>
        public async Task<bool> FileBack(ServiceFilebackRequest fbrequest)
        {
            // A supplied NHS number means the consultation is filed for a patient who is not open
            // in the clinical system.
            bool isNhsOverride = !string.IsNullOrEmpty(fbrequest.NhsNumberOverride);
            string resolvedNhs = string.Empty;
            bool leaveRecordOpen = false;

            if (_s1FilebackKillSwitchEnabled)
            {
                _logger.LogWarning("[S1ApiService:FileBack] => Kill switch enabled - FileBack blocked");
                return false;
            }

            // Step 1: Resolve NHS number and commit mode
            if (isNhsOverride)
            {
                resolvedNhs = fbrequest.NhsNumberOverride!;
                // Background consultation: patient is not open in SystmOne
                leaveRecordOpen = false;
            }
            else
            {
                // With no override and no open patient, the NHS number is an empty string and the
                // request is still built.
                resolvedNhs = _sessionManager.CurrentPatient?.NHSNumber ?? string.Empty;
                leaveRecordOpen = true;
            }

            // Step 2: Build patient record based on type
            UpdatePatientRecord? patientRecord = null;

            switch (fbrequest.Type)
            {
                case Core.Enums.FilebackType.Codes:
                // Sharing a branch with Codes means any type not listed here is sent as a direct
                // pass-through as well.
                default:
                    // Codes: direct pass-through
                    patientRecord = new UpdatePatientRecord
                    {
                        NHSNumber = resolvedNhs,
                        Title = fbrequest.Title,
                        Message = fbrequest.Message,
                        Date = fbrequest.RequestedDateTime,
                        SnomedCodes = fbrequest.SnomedCodes,
                        LeaveRecordOpen = leaveRecordOpen
                    };
                    break;

                // The Audio record is built only from the requested date and the consultation
                // object; resolvedNhs and leaveRecordOpen are not passed to it.
                case Core.Enums.FilebackType.Audio:
                    // Audio: build the consultation record
                    patientRecord = CreateConsultationPatientRecord(fbrequest.RequestedDateTime, fbrequest.ConsultationObject);
                    break;

                case Core.Enums.FilebackType.VoiceWrap:
                    // Voice Wrap: not supported through this channel
                    return false;
            }
            // The UID comes from the requested time's ticks, so two filebacks with the same
            // requested time get the same RequestUID.
            var requestUid = $"S1-REQ-{"services"}-{fbrequest.RequestedDateTime.Ticks}";

            ClientIntegrationRequest clientIntegrationRequest = new()
            {
                APIKey = _connector.APIKey,
                FunctionParameters = patientRecord,
                DeviceVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                DeviceId = SessionId,
                Function = "UpdatePatientRecord",
                FunctionVersion = "1.0",
                RequestUID = requestUid
            };

            // writer1 holds the first request and writer2 holds the retry, so the retry XML is not
            // appended to the first.
            XmlSerializer serializer = new XmlSerializer(typeof(ClientIntegrationRequest));    
            using StringWriter writer1 = new StringWriter();
            using StringWriter writer2 = new StringWriter();

            serializer.Serialize(writer1, clientIntegrationRequest);
            string xml = writer1.ToString();

            var response = await GetResponseFromSystmOne(xml, logVerbose: true);
            
            // Failure is either an empty reply or any reply whose text contains "ErrorMessage".
            if (String.IsNullOrEmpty(response) || response.Contains($"ErrorMessage"))
            { 
                // Codes are joined with a trailing separator, so codes A and B give "A, B, ".
                string failed_codes = "";
                
                // portion of requested event did not fileback, try to leave it in the message
                patientRecord.SnomedCodes.ForEach(x => failed_codes += x.Code + ", ");
                // The retry keeps the rest of the record but clears the message and codes so an
                // entry can still be filed; the dropped codes survive only in the error log.
                patientRecord.Message = String.Empty;
                patientRecord.SnomedCodes = new List<SnomedCode>();
                clientIntegrationRequest.FunctionParameters = patientRecord;
                serializer = new XmlSerializer(typeof(ClientIntegrationRequest));     
                 
                try { serializer.Serialize(writer2, clientIntegrationRequest); } catch { }
                xml = writer2.ToString();
                
                response = await GetResponseFromSystmOne(xml, logVerbose: true);
                // The dropped codes are logged whatever the retry's outcome.
                _logger.LogError($"[S1ApiService:FileBack] => Failed to fileback with these codes: {failed_codes}");
                if (String.IsNullOrEmpty(response) || response.Contains($"ErrorMessage"))
                {
                    _logger.LogError("[S1ApiService:FileBack] => Retry fileback also failed, SystmOne did not acknowledge the record");
                    return false;
                }
                // Fallback succeeded, treat as success
            }
            else
            {
                _logger.LogInformation("[S1ApiService:FileBack] => Successful fileback");
            }
            // The using declarations also dispose both writers when the method exits.
            writer1.Close();
            writer2.Close();
            return true;
        }

        /// <summary>
        /// Returns null only when the connector itself returns null, and an empty string when the
        /// socket is down or the reply carries the no-API-response flag.
        /// </summary>
        public async Task<string?> GetResponseFromSystmOne(string message, int receiveTimeout = 0, bool logVerbose = false)
        {
            // Check for controllable dependency injection
            if (_responseOverride is not null)
            {
                // The override skips the socket check and all of the processing below.
                return await _responseOverride(message, receiveTimeout, logVerbose);
            }

            bool socketAlive = await _connector.S1SocketAlive();
            if (!socketAlive)
            {
                // This message and the one for an empty reply share _showConnectionErrorTimeout,
                // so together they are logged at most once every ten minutes.
                if (DateTime.Now > _showConnectionErrorTimeout)
                {
                    _logger.LogError("[S1ApiService::GetResponseFromSystmOne] => VelraTix wasn't able to connect to the clinical system (Socket not alive)");
                    _showConnectionErrorTimeout = DateTime.Now.AddMinutes(10);
                }                
                return "";
            }

            string? response = await _connector.GetResponseFromSystmOne(message, receiveTimeout, logVerbose);
            
            if (response is null) return null;

            // Only the no-API-response flag from the parsed reply is used here.
            var (_, noApiResponse, _, _) = SystmOneHelpers.ExtractFunctionNameFromResponse(response);

            // Don't check for a data format if we just changed instances
            if (_instanceChangeDetected) return response;

            // Check for "hard" no response (socket live but no response)
            if (String.IsNullOrEmpty(response) & socketAlive)
            {
                // socketAlive is always true at this point, so any empty reply is logged here and
                // then returned unchanged.
                if (DateTime.Now > _showConnectionErrorTimeout)
                {
                    _logger.LogError("VelraTix wasn't able to connect to the clinical system");
                    _showConnectionErrorTimeout = DateTime.Now.AddMinutes(10);
                }
            }

            // A reply flagged as no API response is returned to callers as an empty string.
            if (noApiResponse) return "";
            
            return response;
        }


        /// <summary>
        /// Used to ensure connection with S1 remains alive
        /// </summary>
        public async Task EnsureWeAreStillConnectedToS1()
        {
            // After a failed initialisation, calls return here until four hours have passed;
            // success does not set _retryTime, so later calls check every time.
            if (DateTime.Now < _retryTime) return;

            // The device ID result is not used; IsInitialized is read after this call completes.
            await _connector.GetDeviceId();
            if (!IsInitialized)
            {
                var status = new ClinicalSystemStatus()
                {
                    state = Core.Enums.ClinicalSystemState.AUTH_NEEDED,
                    title = "Hmm ... something went wrong",
                    message = "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system",
                    show_dialog = true
                };
                // Subscribers receive an AUTH_NEEDED status with show_dialog set, for a dialog to
                // be shown to the user.
                ServiceStateChanged?.Invoke(this, new ServiceStatusEventArgs { status = status });
                // The logged figure of 4 hours matches the delay set on the next line.
                _logger.LogError("Unable to initialize clinical system. Retrying in {retryTime} hours", 4);
                _retryTime = DateTime.Now.AddHours(4);
            }
            else
            {
                var status = new ClinicalSystemStatus()
                {
                    state = Core.Enums.ClinicalSystemState.READY
                };
                // READY is raised on every successful check, not only when the state changes.
                ServiceStateChanged?.Invoke(this, new ServiceStatusEventArgs { status = status });
            }
        }
    }
}
