/*
 * Fetches and parses a patient's coded clinical record from SystmOne, and also runs the
 * record-change polling and patient search built on the same request channel. The three XML
 * requests built here all go through GetResponseFromSystmOne, which returns an empty string when
 * the socket is dead or the response reports an instance change, and null when the connector
 * itself returns null. LoadClinicalEvents and CheckForPatientChanges capture a patient-load
 * context version and check it again after each await, so work started for one patient stops and
 * is recorded as ContextChanged once the session has moved on. A shared stopwatch defers
 * full-record fetches for 30 seconds after an empty or malformed response. Initialize waits four
 * hours before retrying after a failed initialisation.
 */
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

/* * * * *
 *
 *  - Handles all communications between SystmOne and the application
 *
 * */

namespace VelraTix.PlatformServices
{
    /*
     *  Service to interact with the SystmOne apis
     */
    internal partial class S1ApiService : IApiService
    {
        /// <summary>
        /// Sets up the static state that every S1ApiService instance shares: both "last handled"
        /// timestamps start at DateTime.MinValue, so the first change event of each kind is never
        /// treated as too recent, and the semaphore is created with one slot, so only one holder
        /// can enter it at a time.
        /// </summary>
        static S1ApiService()
        {
            _lastPatientRecordChangeHandled = DateTime.MinValue;
            _lastWindowStateChangeHandled = DateTime.MinValue;
            _patientRecordChangeLock = new object();
            _windowStateChangeLock = new object();
            _loadPatientSemaphore = new SemaphoreSlim(1, 1);
            _patientLoadContext = new PatientLoadContextVersion();
            _s1FilebackKillSwitchEnabled = false;
        }

        /// <summary>
        /// Runs three cheap gates first (context still current, fetching enabled, no recent
        /// failure), then Initialize, then one large request. Each gate that fails reports through
        /// ClinicalRecordLoadAccounting: Defer for conditions that may clear on a later try, and
        /// Complete for terminal ones. The patient is only written to after a final context check,
        /// so a patient switch during the up-to-three-minute fetch leaves the new patient's data
        /// untouched.
        /// </summary>
        private async Task<bool> LoadClinicalEvents(Patient patient, long contextVersion, PatientLoadTrace capturedLoad)
        {
            _logger.LogInformation("[S1ApiService::LoadClinicalEvents] START - NHS={NHS}", patient?.NHSNumber ?? "null");

            // Check if we can fetch clinical events (same as Altatec)
            if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
            {
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            if (!Models.SystemSettingsData.CanFetchClinicalEvents())
            {
                _logger.LogWarning("[S1ApiService::LoadClinicalEvents] CanFetchClinicalEvents returned false - skipping");
                ClinicalRecordLoadAccounting.Defer(
                    patient,
                    ClinicalRecordLoadRetryableReason.FetchDisabled);
                return false;
            }

            // Skip loading clinical events if we are within the timeout period after a previous failure
            if (codedRecordStopwatch.IsRunning && codedRecordStopwatch.ElapsedMilliseconds < 30000)
            {
                _logger.LogInformation("[S1ApiService::LoadClinicalEvents] Skip loading clinical events due to timeout (elapsed: {Elapsed}ms)", codedRecordStopwatch.ElapsedMilliseconds);
                ClinicalRecordLoadAccounting.Defer(
                    patient,
                    ClinicalRecordLoadRetryableReason.S1Throttled);
                return false;
            }

            // Initialize may await the connector and change IsInitialized, so the context check
            // and the IsInitialized check below must run after it, not before.
            await Initialize();

            if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
            {
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            if (!IsInitialized)
            {
                _logger.LogWarning("[S1ApiService::LoadClinicalEvents] Not initialized - skipping");
                ClinicalRecordLoadAccounting.Defer(
                    patient,
                    ClinicalRecordLoadRetryableReason.S1NotInitialized);
                return false;
            }

            _logger.LogInformation("[S1ApiService::LoadClinicalEvents] Fetching clinical events from SystmOne");
            string response = string.Empty;
            try
            {
                // The request window covers the last five years of entries, up to now, both in UTC
                // and in the SystmOne API date format.
                var startDateTime = DateTime.UtcNow;
                startDateTime = startDateTime.AddYears(-5);
                string minDate = startDateTime.ToString(SystmOne_Api_DateFormat);
                string maxDate = DateTime.UtcNow.ToString(SystmOne_Api_DateFormat);

                // The API key, session and device values are inserted without escaping. The empty
                // ClinicalCodes and Medication filters put no code or medication restriction on
                // the request; only the entry-date window narrows it.
                string message = $@"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><MinEntryDate>{minDate}</MinEntryDate><MaxEntryDate>{maxDate}</MaxEntryDate><ClinicalCodes></ClinicalCodes><Medication></Medication></Filter></FunctionParameters></ClientIntegrationRequest>";

                // GetResponseFromSystmOne returns "" or null for a dead socket, an instance change
                // or a connector failure, so both count as "no response" in the checks below.
                response = await GetResponseFromSystmOne(message, 180000); // Give 3 minutes
                // The stopwatch restarts only after a failed fetch. Any LoadClinicalEvents call
                // within 30 seconds of a failure is therefore deferred as S1Throttled.
                if (string.IsNullOrEmpty(response))
                    codedRecordStopwatch.Restart();
                else
                    codedRecordStopwatch.Reset();

                // This check comes before the empty-response test, so a patient switch during the
                // fetch is recorded as ContextChanged rather than S1EmptyResponse, even when the
                // response was empty.
                if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                    return false;
                }

                if (string.IsNullOrEmpty(response))
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.S1EmptyResponse);
                    return false;
                }

                // LoadXml throws XmlException on a truncated or malformed response. One of the two
                // catch blocks below handles it, depending on the exception message.
                var document = new XmlDocument();
                document.LoadXml(response);
                var snomedCodes = document.GetElementsByTagName("Clinical");
                // A well-formed response with no Clinical element is a valid empty record. It is
                // marked as a successful empty load, and the patient's existing lists are not
                // replaced.
                if (snomedCodes.Count == 0)
                {
                    if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                    {
                        ClinicalRecordLoadAccounting.Complete(
                            patient,
                            ClinicalRecordLoadTerminalReason.ContextChanged);
                        return false;
                    }
                    ClinicalRecordLoadAccounting.MarkSuccessfulEmpty(patient);
                    return true;
                }

                var clinicalEvents = new List<SnomedCode>();
                var medication = new List<string>();
                var problems = new List<SnomedCode>();
                var examinationResults = new List<SnomedCode>();

                // Only the first Clinical element is read. Each Event carries the date, author and
                // location shared by all the codes and medications inside it, so those attributes
                // are read once per event and copied onto every code.
                foreach (XmlNode codeSet in snomedCodes[0].SelectNodes("Event"))
                {
                    string assignedDateRaw = codeSet.Attributes?["DateTime"]?.Value ?? "";
                    // FormatAuthor splits the raw DoneBy attribute into a display name and a job
                    // title. A missing attribute is passed in as "".
                    var (doneBy, jobTitle) = S1CodedRecordParser.FormatAuthor(codeSet.Attributes?["DoneBy"]?.Value ?? "");
                    string doneAt = codeSet.Attributes?["DoneAt"]?.Value ?? "";
                    string userName = codeSet.Attributes?["UserName"]?.Value ?? "";

                    foreach (XmlNode snomedCode in codeSet.SelectNodes("ClinicalCode"))
                    {
                        var code = new SnomedCode()
                        {
                            Code = snomedCode.SelectSingleNode("Code")?.Attributes?["Code"]?.Value,
                            Term = snomedCode.SelectSingleNode("Code")?.Attributes?["Term"]?.Value,
                            Value = snomedCode.SelectSingleNode("Value")?.InnerText,
                            Units = snomedCode.SelectSingleNode("Units")?.InnerText,
                            DescriptiveText = snomedCode.SelectSingleNode("FreeText")?.InnerText?.Trim()
                        };

                        // Parse the date
                        code.AssignedDate = TryExtractAssignedDate(assignedDateRaw);
                        code.DoneAt = doneAt;
                        code.DoneBy = doneBy;
                        code.JobTitle = jobTitle;
                        code.UserName = userName;

                        // Clinical events are de-duplicated by Code: the first occurrence is kept
                        // unless a later one passes IsNewerOrUndefinedAssignedDate, in which case
                        // the whole entry is replaced at the same index, taking on the later
                        // author and location. If both occurrences carry parseable dates and the
                        // later one's date is earlier, the first one stays.
                        var existingCode = clinicalEvents.FirstOrDefault(x => x.Code == code.Code);
                        if (existingCode == null)
                        {
                            clinicalEvents.Add(code);
                        }
                        else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingCode.AssignedDate))
                        {
                            int existingIndex = clinicalEvents.IndexOf(existingCode);
                            if (existingIndex >= 0)
                            {
                                clinicalEvents[existingIndex] = code;
                            }
                        }

                        // A code with a ProblemUID counts as a problem. It is active, and listed,
                        // when there is no ProblemEndDate, when the end date can't be parsed, or
                        // when the end date is later than the current local time. A code that
                        // already exists only has its AssignedDate moved forward; its other fields
                        // are kept.
                        if (snomedCode.SelectSingleNode("ProblemUID") is not null)
                        {
                            var problemEndDateNode = snomedCode.SelectSingleNode("ProblemEndDate");
                            if (problemEndDateNode == null || !DateTime.TryParse(problemEndDateNode.InnerText, out DateTime ProblemEndDateTime) || ProblemEndDateTime > DateTime.Now)
                            {
                                var existingProblemCode = problems.FirstOrDefault(x => x.Code == code.Code);
                                if (existingProblemCode == null)
                                {
                                    problems.Add(code);
                                }
                                else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingProblemCode.AssignedDate))
                                {
                                    existingProblemCode.AssignedDate = code.AssignedDate;
                                }
                            }
                        }
                        else
                        {
                            // possible Examination Results
                            if (!string.IsNullOrEmpty(code.Value) && !string.IsNullOrEmpty(code.Units))
                            {
                                var existingExaminationResult = examinationResults.FirstOrDefault(x => x.Code == code.Code);
                                if (existingExaminationResult == null)
                                {
                                    var newCode = code.Clone();
                                    newCode.Title = $"{code.Term} at {code.Value} {code.Units}";
                                    examinationResults.Add(newCode);
                                }
                                else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingExaminationResult.AssignedDate))
                                {
                                    existingExaminationResult.AssignedDate = code.AssignedDate;
                                    existingExaminationResult.Value = code.Value;
                                    existingExaminationResult.Units = code.Units;
                                    existingExaminationResult.Title = $"{code.Term} at {code.Value} {code.Units}";
                                }
                            }
                        }
                    }

                    foreach (XmlNode medicationNode in codeSet.SelectNodes("Medication"))
                    {
                        var drugName = medicationNode.SelectSingleNode("Drug")?.Attributes?["Name"]?.Value;
                        var endDateNode = medicationNode.SelectSingleNode("EndDate");
                        // Only drugs with a parseable EndDate of today or later are listed. A drug
                        // with no EndDate is left out, and the same drug name can appear more than
                        // once.
                        if (drugName != null && endDateNode != null && DateTime.TryParse(endDateNode.InnerText, out DateTime medicationDateTime) && medicationDateTime.Date >= DateTime.Today)
                        {
                            medication.Add(drugName);
                        }
                    }
                }

                // This is the last point where the load can be abandoned. Everything after it
                // writes to the patient object.
                if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                    return false;
                }

                // Always set the clinical data, replacing existing data with fresh data from API
                patient.ClinicalEvents = clinicalEvents.OrderByDescending(c => c.GetDateTime ?? DateTime.MinValue).ToList();
                patient.Medication = medication;
                patient.Problems = problems.OrderByDescending(p => p.GetDateTime ?? DateTime.MinValue).ToList();
                patient.ExaminationResults = examinationResults.OrderByDescending(e => e.GetDateTime ?? DateTime.MinValue).ToList();
                patient.IsClinicalRecordLoadComplete = true;

                _logger.LogInformation("[S1ApiService::LoadClinicalEvents] COMPLETE - NHS={NHS}, ClinicalEvents={Count}, Medications={MedCount}, Problems={ProbCount}",
                    patient?.NHSNumber ?? "null",
                    patient.ClinicalEvents?.Count ?? 0,
                    patient.Medication?.Count ?? 0,
                    patient.Problems?.Count ?? 0);
            }
            catch (Exception ex) when (Regex.IsMatch(ex.Message, "unexpected end of file|elements are not closed", RegexOptions.IgnoreCase))
            {
                // Restarting the stopwatch makes the next 30 seconds of LoadClinicalEvents calls
                // defer as S1Throttled, the same as after an empty response.
                codedRecordStopwatch.Restart();
                patient.IsClinicalRecordLoadComplete = false;
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ClinicalRecordLoadTerminalReason.S1InvalidResponse);

                if (!string.IsNullOrEmpty(response))
                {
                    // Save file to Logs folder
                    string logsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Logs");
                    Directory.CreateDirectory(logsDirectory);
                    var message = $"error-{DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss")}.xml";
                    await File.WriteAllTextAsync(Path.Combine(logsDirectory, message), response);
                    _logger.LogInformation("Corrupted XML for clinical events logged to `/Logs`");

                    // Log the exception to Rollbar
                    Rollbar.RollbarLocator.RollbarInstance.Info("Corrupted XML for clinical events logged to `/Logs`, look for machine ID: " + VelraTix.Core.Helpers.Helpers.GetMachineId() + " for user " + _sessionManager.CurrentUser?.FullName);
                }
            }
            catch (Exception ex)
            {
                // Any other failure also starts the 30-second throttle. XmlException is recorded
                // as an invalid response; every other exception, including errors from the
                // connector, is recorded as a poll failure.
                codedRecordStopwatch.Restart();
                patient.IsClinicalRecordLoadComplete = false;
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ex is XmlException
                        ? ClinicalRecordLoadTerminalReason.S1InvalidResponse
                        : ClinicalRecordLoadTerminalReason.S1PollFailed);
                _logger.LogError("Error loading clinical events: {Message} {StackTrace}",
                     ex.Message, ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Returns true when the candidate should replace the existing entry: when either value is
        /// empty or can't be parsed, or when the candidate date is strictly later. For example, an
        /// empty candidate against a parseable existing date returns true, so an undated entry
        /// replaces a dated one. Equal dates return false, so the earlier occurrence is kept.
        /// </summary>
        private static bool IsNewerOrUndefinedAssignedDate(string candidate, string existing)
        {
            DateTime? candidateDate = null;
            DateTime? existingDate = null;
            if (!string.IsNullOrEmpty(candidate) && DateTime.TryParse(candidate, out var candidateParsed))
                candidateDate = candidateParsed;
            if (!string.IsNullOrEmpty(existing) && DateTime.TryParse(existing, out var existingParsed))
                existingDate = existingParsed;
            if (!candidateDate.HasValue || !existingDate.HasValue)
                return true;
            return candidateDate.Value > existingDate.Value;
        }
        /// <summary>
        /// Keeps only the text before the first 'T', which drops the time part of a combined
        /// date-time value such as "xT12:00", leaving "x". A value with no 'T' is returned as it
        /// is, and null or empty input gives null.
        /// </summary>
        private static string? TryExtractAssignedDate(string dateTimeValue)
        {
            if (string.IsNullOrEmpty(dateTimeValue))
                return null;
            try
            {
                var tIndex = dateTimeValue.IndexOf('T');
                return tIndex >= 0 ? dateTimeValue.Substring(0, tIndex) : dateTimeValue;
            }
            catch
            {
                return dateTimeValue;
            }
        }


        /*
          * Verifies the SystmOne connection has been established
          */
        private async Task Initialize()
        {
            // While _retryTime is in the future, this returns without contacting the connector or
            // raising ServiceStateChanged, so callers see whatever IsInitialized already holds.
            if (DateTime.Now < _retryTime)
            {
                return;
            }

            // IsInitialized is read only after GetDeviceId has finished, so it reflects this
            // attempt.
            await _connector.GetDeviceId();

            if (!IsInitialized)
            {
                var clinicalSystemStatus = new ClinicalSystemStatus()
                {
                    state = Core.Enums.ClinicalSystemState.FailedInitialisation,
                    title = "Hmm ... something went wrong",
                    message = "You might need to turn on the relevant APIs, get user permission or approve VelraTix in the clinical system",
                    show_dialog = true
                };

                ServiceStateChanged?.Invoke(this, new ServiceStatusEventArgs() { status = clinicalSystemStatus });

                // A failed initialisation raises a dialog-bearing status and then pushes
                // _retryTime four hours ahead, which stops repeated attempts and repeated dialogs
                // in that window.
                _logger.LogError("Unable to initialize clinical system. Retrying in {retryTime} hours", 4);
                _retryTime = DateTime.Now.AddHours(4);
            }
            else
            {
                // A successful check raises a Connected status on every call that gets past the
                // retry gate, not only when the state changes.
                var clinicalSystemStatus = new ClinicalSystemStatus()
                {
                    state = Core.Enums.ClinicalSystemState.Connected
                };

                ServiceStateChanged?.Invoke(this, new ServiceStatusEventArgs() { status = clinicalSystemStatus });
            }
        }

        /*
         *  Calls the client and sends the request to the TCP Server, SystmOne
         *  Standardized calling
         */
        private async Task<string?> GetResponseFromSystmOne(string message, int receiveTimeout = 0, bool logVerbose = true)
        {
            // When a response override is set, it replaces the whole socket path, including the
            // liveness check and instance-change handling.
            if (_responseOverride != null)
            {
                return await _responseOverride(message, receiveTimeout, logVerbose);
            }

            bool isRunning = await _connector.S1SocketAlive();

            if (!isRunning)
            {
                // The "socket not alive" error is logged at most once every ten minutes. The
                // ten-minute window is shared with the empty-response error below.
                if (DateTime.Now > _showConnectionErrorTimeout)
                {
                    _logger.LogError("[S1ApiService::GetResponseFromSystmOne] => VelraTix wasn't able to connect to the clinical system (Socket not alive)");
                    _showConnectionErrorTimeout = DateTime.Now.AddMinutes(10);
                }
                return "";
            }

            string response = await _connector.GetResponseFromSystmOne(message, receiveTimeout, logVerbose);

            // Check for null response (network failure - don't retry)
            if (response == null)
            {
                // The caller sees null for a connector failure and "" for a dead socket or an
                // instance change. LoadClinicalEvents and CheckForPatientChanges treat both the
                // same way, through string.IsNullOrEmpty.
                return null; // Return null to indicate network failure, not empty response
            }

            // Extract all response data in one parsing operation
            var (functionName, hasInstanceChange, notifyMessage, xmlDocument) = SystmOneHelpers.ExtractFunctionNameFromResponse(response);
            bool wasInvalidInstance = hasInstanceChange;

            // If we detected instance change, we don't need response & return to stop processing
            if (_instanceChangeDetected)
            {
                return response;
            }

            // Detect potential timeout/empty response
            if (string.IsNullOrEmpty(response) && isRunning && DateTime.Now > _showConnectionErrorTimeout)
            {
                _logger.LogError("VelraTix wasn't able to connect to the clinical system");
                _showConnectionErrorTimeout = DateTime.Now.AddMinutes(10);
            }

            // Instance change detection based on error response
            if (wasInvalidInstance)
            {
                return "";
            }

            return response;
        }

        /*
         *  Detect changes in record based on API response
         */
        private bool DetectChangesInResponse(string response)
        {
            try
            {
                var document = new XmlDocument();
                document.LoadXml(response);

                // Check if ClinicalItems (coded record) is not empty - this indicates record changes
                var clinicalItems = document.GetElementsByTagName("ClinicalItems");
                if (clinicalItems.Count > 0 && clinicalItems[0].ChildNodes.Count > 0)
                {
                    return true; // Record changes detected
                }

                // Check ResponseHeader timestamp to detect very recent changes
                var responseHeader = document.GetElementsByTagName("ResponseHeader");
                if (responseHeader.Count > 0)
                {
                    var timestampNode = responseHeader[0]?.SelectSingleNode("Timestamp");
                    if (!string.IsNullOrEmpty(timestampNode?.InnerText))
                    {
                        if (DateTime.TryParse(timestampNode.InnerText, out DateTime timestamp))
                        {
                            var timeDiff = DateTime.Now - timestamp;
                            // If response timestamp is very recent (within last 10 seconds), something may have changed
                            if (timeDiff.TotalSeconds < 10)
                            {
                                return true; // Recent activity detected
                            }
                        }
                    }
                }

                return false; // No significant changes detected
            }
            catch (Exception ex)
            {
                _logger.LogError("Error parsing response for change detection: {Message} {StackTrace}",
                    ex.Message, ex.StackTrace);
                return false; // If we can't parse, assume no changes to avoid unnecessary refreshes
            }
        }

        /*
         *  Check if the patient's coded record has changed and reload if needed
         *  This is more reliable than clinical events because clinical events can be empty
         */
        private async Task CheckForPatientChanges()
        {
            // Polls only the last five minutes of record entries and, if DetectChangesInResponse
            // finds a change, reloads the full record through LoadClinicalEvents and publishes it.
            // Both steps use one captured context version, so a patient switch at any point stops
            // the refresh.
            _logger.LogDebug("[S1ApiService:CheckForPatientChanges] => Checking for patient changes");
            if (!IsInitialized) return;

            try
            {
                if (!_sessionManager.HasPatient) return;

                // The version is captured before the request is sent, so a patient switch during
                // the await is detected by the checks that follow.
                long contextVersion = _patientLoadContext.Capture();

                var maxDate = DateTime.UtcNow.ToString(SystmOne_Api_DateFormat);
                // Despite the variable name, this is five minutes before now in UTC, which keeps
                // the poll response small.
                var sevenDaysAgoDate = DateTime.UtcNow.AddMinutes(-5).ToString(SystmOne_Api_DateFormat);

                var requestUid = DateTime.Now.Ticks.ToString();
                string message = $@"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>JOY-REQ-RecordCheck-{requestUid}</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><MinEntryDate>{sevenDaysAgoDate}</MinEntryDate><MaxEntryDate>{maxDate}</MaxEntryDate><ClinicalCodes></ClinicalCodes></Filter></FunctionParameters></ClientIntegrationRequest>";

                string response = await GetResponseFromSystmOne(message, 0, false);
                // Only the version is compared here, because no patient or load has been picked
                // yet.
                if (!IsPatientLoadContextCurrent(contextVersion, null, null))
                {
                    return;
                }
                if (string.IsNullOrEmpty(response))
                {
                    return;
                }

                // Check for actual record changes rather than just counting events
                if (DetectChangesInResponse(response))
                {
                    _logger.LogInformation("[S1ApiService:CheckForPatientChanges] => Patient record change detected for: {NhsNumber}",
                        _sessionManager.CurrentPatient?.NHSNumber);

                    // Detected record changes - refresh all data
                    if (_sessionManager.HasPatient)
                    {
                        var patient = _sessionManager.CurrentPatient;
                        // The patient and its proactive-care load are read together, so that the
                        // reload and the publish are checked against the same snapshot.
                        var capturedLoad = patient?.ProactiveCareLoad;
                        if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                        {
                            return;
                        }
                        // The result is not checked. Whether the reload counts is decided by the
                        // context check and TryPublishCurrent below.
                        await LoadClinicalEvents(patient, contextVersion, capturedLoad);
                        if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                        {
                            ClinicalRecordLoadAccounting.Complete(
                                patient,
                                ClinicalRecordLoadTerminalReason.ContextChanged);
                            return;
                        }
                        // Publishing can still fail when the session's current patient or load no
                        // longer matches the snapshot. The refreshed data is then discarded and
                        // only logged.
                        if (!ClinicalRecordLoadAccounting.TryPublishCurrent(_sessionManager, patient, capturedLoad, false))
                        {
                            _logger.LogInformation("[S1ApiService:CheckForPatientChanges] Patient context changed while record refresh was in flight; discarding stale load");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("[S1ApiService:CheckForPatientChanges] => Error checking for patient changes: {Message} {StackTrace}",
                    ex.Message, ex.StackTrace);
            }
        }

        public async Task CheckPatientChangesOnActivation(bool forceRefresh = false)
        {
            try
            {
                // Prevent excessive checks unless forced
                if (!forceRefresh)
                {
                    // Unless forced, a check within 5 seconds of the last one is skipped. For
                    // example, an activation 3 seconds after a check returns early; one 6 seconds
                    // after goes through.
                    var timeSinceLastCheck = DateTime.Now.Subtract(_lastPatientRecordCheck);
                    if (timeSinceLastCheck.TotalSeconds < 5)
                    {
                        _logger.LogDebug("[S1ApiService:CheckPatientChangesOnActivation] => Skipping check - last check was {Seconds}s ago",
                            timeSinceLastCheck.TotalSeconds);
                        return;
                    }
                }

                _logger.LogInformation("[S1ApiService:CheckPatientChangesOnActivation] => {Type} - checking if patient switched",
                    forceRefresh ? "Manual refresh" : "Window activated");

                // Force check if patient has switched and reset data if so
                await LoadPatientDetails(false);

                // The timestamp is updated only after LoadPatientDetails returns without throwing,
                // so a failed check does not start the 5-second window.
                _lastPatientRecordCheck = DateTime.Now;
            }
            catch (Exception ex)
            {
                _logger.LogError("[S1ApiService:CheckPatientChangesOnActivation] => Error checking for patient switch on activation: {Message} {StackTrace}",
                    ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Always returns a list and never throws: an initialisation failure, an empty response, a
        /// SystmOne ErrorMessage or any exception all give an empty or partly filled list.
        /// </summary>
        public async Task<List<PatientSearchResult>> PatientSearchAsync(string postCode, string gender)
        {
            var results = new List<PatientSearchResult>();

            try
            {
                _logger.LogInformation("[S1ApiService:PatientSearchAsync] => Searching for patients with PostCode={PostCode}, Gender={Gender}", postCode, gender);

                await Initialize();

                if (!IsInitialized)
                {
                    _logger.LogWarning("[S1ApiService:PatientSearchAsync] => Not initialized, cannot perform search");
                    return results;
                }

                var requestUid = DateTime.Now.Ticks.ToString();
                // SecurityElement.Escape turns characters such as <, > and & into XML entities, so
                // the caller's postcode and gender text can't change the structure of the request.
                var escapedPostCode = System.Security.SecurityElement.Escape(postCode);
                var escapedGender = System.Security.SecurityElement.Escape(gender);
                string message = $@"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>JOY-REQ-PatientSearch-{requestUid}</RequestUID><Function>PatientSearch</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters><PostCode>{escapedPostCode}</PostCode><Gender>{escapedGender}</Gender></FunctionParameters></ClientIntegrationRequest>";

                string response = await GetResponseFromSystmOne(message, 0, true);

                if (string.IsNullOrEmpty(response))
                {
                    _logger.LogWarning("[S1ApiService:PatientSearchAsync] => Empty response from SystmOne");
                    return results;
                }

                var document = new XmlDocument();
                document.LoadXml(response);

                // Check for error
                var error = document.GetElementsByTagName("ErrorMessage");
                // An ErrorMessage element anywhere in the response means no results are parsed,
                // even if Result elements are also present.
                if (error.Count > 0)
                {
                    _logger.LogWarning("[S1ApiService:PatientSearchAsync] => Error from SystmOne: {Error}", error[0]?.InnerText);
                    return results;
                }

                var patientNodes = document.GetElementsByTagName("Result");
                _logger.LogInformation("[S1ApiService:PatientSearchAsync] => Found {Count} matching patients", patientNodes.Count);

                // Each Result element becomes one search result. A child element that is missing
                // leaves its field null instead of skipping the patient.
                foreach (XmlNode patientNode in patientNodes)
                {
                    var result = new PatientSearchResult
                    {
                        PseudoNumber = patientNode.SelectSingleNode("Identity/PseudoNumber")?.InnerText,
                        StrategicReportingIdentifier = patientNode.SelectSingleNode("Identity/StrategicReportingIdentifier")?.InnerText,
                        FirstName = patientNode.SelectSingleNode("FirstName")?.InnerText,
                        Surname = patientNode.SelectSingleNode("Surname")?.InnerText,
                        DateOfBirth = patientNode.SelectSingleNode("DateOfBirth")?.InnerText,
                        Sex = patientNode.SelectSingleNode("Sex")?.InnerText,
                        Telephone = patientNode.SelectSingleNode("Telephone")?.InnerText,

                        // Address fields
                        HouseName = patientNode.SelectSingleNode("Address/HouseName")?.InnerText,
                        HouseNumber = patientNode.SelectSingleNode("Address/HouseNumber")?.InnerText,
                        Road = patientNode.SelectSingleNode("Address/Road")?.InnerText,
                        Locality = patientNode.SelectSingleNode("Address/Locality")?.InnerText,
                        Town = patientNode.SelectSingleNode("Address/Town")?.InnerText,
                        County = patientNode.SelectSingleNode("Address/County")?.InnerText,
                        Postcode = patientNode.SelectSingleNode("Address/Postcode")?.InnerText
                    };

                    results.Add(result);
                }

                _logger.LogInformation("[S1ApiService:PatientSearchAsync] => Successfully parsed {Count} patient results", results.Count);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ApiService:PatientSearchAsync] => Error during patient search");
            }

            return results;
        }
    }
}
