/*
 * Fetches a patient's coded record from SystmOne for the last five years and parses the XML into
 * clinical events, active problems, examination results and current medication on the patient, and
 * also loads the logged-on organisation and user into the session. LoadClinicalEvents checks the
 * patient load context again after each await and reports many of its exits to
 * ClinicalRecordLoadAccounting, either as terminal reasons or as retryable deferrals. A shared
 * stopwatch, restarted after each record fetch, spaces fetches at least 30 seconds apart.
 * LoadLoginDetails clears session organisation or user on a failed or empty lookup only when the
 * connectivity service reports online.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data.ClinicalObservers;
using VelraTix.Data.SessionManager;
using VelraTix.Models;
using VelraTix.SharedLibrary;
using VelraTix.SystmOne;
using Microsoft.Extensions.Logging;
using Rollbar;
using Rollbar.DTOs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;

namespace VelraTix.PlatformServices;

internal partial class S1ApiService : IApiService
{
    public async Task<bool> LoadClinicalEvents(
        Patient patient,
        ulong contextVersion,
        ulong capturedLoad)
    {
        _logger.LogInformation("[S1ApiService::LoadClinicalEvents] START - NHS={NHS}", patient?.NHSNumber ?? "null");

        // The context check runs before any work, so a patient or load that changed since the
        // caller captured contextVersion and capturedLoad ends as terminal ContextChanged and is
        // not retried.
        if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
        {
            ClinicalRecordLoadAccounting.Complete(
                patient,
                ClinicalRecordLoadTerminalReason.ContextChanged);
            return false;
        }

        if (!SystemSettingsData.CanFetchClinicalEvents())
        {
            _logger.LogWarning("[S1ApiService::LoadClinicalEvents] CanFetchClinicalEvents returned false - skipping");
            // A disabled fetch setting is deferred rather than completed, so the load stays
            // retryable.
            ClinicalRecordLoadAccounting.Defer(
                patient,
                ClinicalRecordLoadRetryableReason.FetchDisabled);
            return false;
        }

        // Throttle: if the last fetch response came back 12,000 ms ago, the call is deferred as
        // S1Throttled; at 30,000 ms or more, or if the stopwatch has never started, the fetch goes
        // ahead.
        if (codedRecordStopwatch.IsRunning && codedRecordStopwatch.ElapsedMilliseconds < 30000)
        {
            _logger.LogInformation("[S1ApiService::LoadClinicalEvents] Skip loading clinical events due to timeout (elapsed: {Elapsed}ms)", codedRecordStopwatch.ElapsedMilliseconds);
            ClinicalRecordLoadAccounting.Defer(
                patient,
                ClinicalRecordLoadRetryableReason.S1Throttled);
            return false;
        }

        // Ensure initialization before loading clinical events
        await Initialize();

        // The context is checked again because the patient may have changed while Initialize was
        // awaited.
        if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
        {
            ClinicalRecordLoadAccounting.Complete(
                patient,
                ClinicalRecordLoadTerminalReason.ContextChanged);
            return false;
        }

        // Double check initialization status
        if (!IsInitialized)
        {
            _logger.LogWarning("[S1ApiService::LoadClinicalEvents] Not initialized - skipping");
            ClinicalRecordLoadAccounting.Defer(
                patient,
                ClinicalRecordLoadRetryableReason.S1NotInitialized);
            return false;
        }

        _logger.LogInformation("[S1ApiService::LoadClinicalEvents] Fetching clinical events from SystmOne");

        var lastResponse = "";
        var result = 0;
        try
        {
            // The window runs from five years before now to now, both in UTC and formatted with
            // SystmOne_Api_DateFormat; the ClinicalCodes and Medication filter elements are sent
            // empty.
            var minEntryDate = DateTime.UtcNow.AddYears(-5).ToString(SystmOne_Api_DateFormat);
            var maxEntryDate = DateTime.UtcNow.ToString(SystmOne_Api_DateFormat);
            var requestBody = @$"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><MinEntryDate>{minEntryDate}</MinEntryDate><MaxEntryDate>{maxEntryDate}</MaxEntryDate><ClinicalCodes></ClinicalCodes><Medication></Medication></Filter></FunctionParameters></ClientIntegrationRequest>";
            lastResponse = await GetResponseFromSystmOne(requestBody, 180000, true);

            // The stopwatch restarts once a response arrives, whatever its content, so the 30
            // second throttle counts from the last response.
            codedRecordStopwatch.Restart();

            if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
            {
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            // A null or empty response is terminal S1EmptyResponse and is not parsed.
            if (string.IsNullOrEmpty(lastResponse))
            {
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ClinicalRecordLoadTerminalReason.S1EmptyResponse);
                return false;
            }

            var xmlDoc = new XmlDocument();
            // Malformed XML throws here and is handled by the catch blocks below.
            xmlDoc.LoadXml(lastResponse);
            var clinicalNodes = xmlDoc.GetElementsByTagName("Clinical");

            // A record with no Clinical element counts as a successful empty load, but only after
            // the context is checked again, so a stale patient is not marked.
            if (clinicalNodes.Count == 0)
            {
                if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                    return false;
                }

                ClinicalRecordLoadAccounting.MarkSuccessfulEmpty(patient);
                // Valid empty response - successful load with no events
                return true;
            }

            var codes = new List<SnomedCode>();
            var medicationCodes = new List<string>();
            var problemCodes = new List<SnomedCode>();
            var examinationResultCodes = new List<SnomedCode>();

            // Only the Event children of the first Clinical element are read.
            foreach (XmlNode s1ClinicalEvent in clinicalNodes[0].SelectNodes("Event"))
            {
                // Get Event Date
                var dateTimeString = s1ClinicalEvent.Attributes?["DateTime"]?.Value ?? "";

                // Extract user profile information
                var (Organisation, Job) = S1CodedRecordParser.FormatAuthor(s1ClinicalEvent.Attributes?["DoneBy"]?.Value ?? "");
                var jobTitle = Job;
                var doneBy = Organisation;
                var doneAt = s1ClinicalEvent.Attributes?["DoneAt"]?.Value ?? "";
                var username = s1ClinicalEvent.Attributes?["UserName"]?.Value ?? "";

                foreach (XmlNode s1ClinicalCode in s1ClinicalEvent.SelectNodes("ClinicalCode"))
                {
                    var code = new SnomedCode
                    {
                        Code = s1ClinicalCode.SelectSingleNode("Code")?.Attributes?["Code"]?.Value,
                        Term = s1ClinicalCode.SelectSingleNode("Code")?.Attributes?["Term"]?.Value,
                        Value = s1ClinicalCode.SelectSingleNode("Value")?.InnerText,
                        Units = s1ClinicalCode.SelectSingleNode("Units")?.InnerText,
                        DescriptiveText = s1ClinicalCode.SelectSingleNode("FreeText")?.InnerText?.Trim()
                    };

                    code.AssignedDate = TryExtractAssignedDate(dateTimeString);
                    code.DoneAt = doneAt;
                    code.DoneBy = doneBy;
                    code.JobTitle = jobTitle;
                    code.UserName = username;

                    // Codes are deduplicated by Code: the first occurrence is kept unless
                    // IsNewerOrUndefinedAssignedDate says the new one should replace it, in which
                    // case the whole object is swapped in.
                    var existingCode = codes.FirstOrDefault(x => x.Code == code.Code);
                    if (existingCode == null)
                    {
                        codes.Add(code);
                    }
                    else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingCode.AssignedDate))
                    {
                        var index = codes.IndexOf(existingCode);
                        if (index >= 0)
                        {
                            codes[index] = code;
                        }
                    }

                    // A code with a ProblemUID is a problem and is kept only when it has no end
                    // date, an unparsable end date, or an end date later than the local now; an
                    // end date of yesterday drops it.
                    if (s1ClinicalCode.SelectSingleNode("ProblemUID") != null)
                    {
                        var endDate = s1ClinicalCode.SelectSingleNode("ProblemEndDate");
                        if (endDate == null || !DateTime.TryParse(endDate.InnerText, out var parsed) || parsed > DateTime.Now)
                        {
                            // The same SnomedCode instance goes into both codes and problemCodes,
                            // so updating AssignedDate on a stored problem also changes that
                            // object wherever it still sits in codes.
                            var existingProblemCode = problemCodes.FirstOrDefault(x => x.Code == code.Code);
                            if (existingProblemCode == null)
                            {
                                problemCodes.Add(code);
                            }
                            else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingProblemCode.AssignedDate))
                            {
                                existingProblemCode.AssignedDate = code.AssignedDate;
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(code.Value) && !string.IsNullOrEmpty(code.Units))
                    {
                        var existingExamCode = examinationResultCodes.FirstOrDefault(x => x.Code == code.Code);
                        if (existingExamCode == null)
                        {
                            var examResultCode = code.Clone();
                            // For Term "Body weight", Value "70" and Units "kg" the title becomes
                            // "Body weight at 70 kg".
                            examResultCode.Title = $"{code.Term} at {code.Value} {code.Units}";
                            examinationResultCodes.Add(examResultCode);
                        }
                        else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingExamCode.AssignedDate))
                        {
                            existingExamCode.AssignedDate = code.AssignedDate;
                            existingExamCode.Value = code.Value;
                            existingExamCode.Units = code.Units;
                            existingExamCode.Title = $"{code.Term} at {code.Value} {code.Units}";
                        }
                    }
                }

                // A medication counts as current only with a drug name and a parsable end date of
                // today or later, so items without an EndDate are left out; repeated names are not
                // deduplicated.
                foreach (XmlNode s1Medication in s1ClinicalEvent.SelectNodes("Medication"))
                {
                    var medication = s1Medication.SelectSingleNode("Drug")?.Attributes?["Name"]?.Value;
                    var endDate = s1Medication.SelectSingleNode("EndDate");
                    if (medication != null &&
                        endDate != null &&
                        DateTime.TryParse(endDate.InnerText, out var date) &&
                        date.Date >= DateTime.Today)
                    {
                        medicationCodes.Add(medication);
                    }
                }
            }

            // A last context check runs before any patient field is written, so a stale load never
            // overwrites a newer patient's record.
            if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
            {
                ClinicalRecordLoadAccounting.Complete(
                    patient,
                    ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            // The lists are sorted newest first; items whose GetDateTime is null sort last as
            // DateTime.MinValue.
            patient.ClinicalEvents = codes
            .OrderByDescending(c =>
            {
                var dt = c.GetDateTime;
                return dt ?? DateTime.MinValue;
            })
            .ToList();

            patient.Medication = medicationCodes;

            patient.Problems = problemCodes
               .OrderByDescending(p =>
               {
                   var dt = p.GetDateTime;
                   return dt ?? DateTime.MinValue;
               })
               .ToList();

            patient.ExaminationResults = examinationResultCodes
                .OrderByDescending(e =>
                {
                    var dt = e.GetDateTime;
                    return dt ?? DateTime.MinValue;
                })
                .ToList();

            patient.IsClinicalRecordLoadComplete = true;

            // LOG: Clinical events loaded with patient context
            _logger.LogInformation("[S1ApiService::LoadClinicalEvents] COMPLETE - NHS={NHS}, ClinicalEvents={Count}, Medications={MedCount}, Problems={ProbCount}",
                patient?.NHSNumber ?? "null",
                patient.ClinicalEvents?.Count ?? 0,
                patient.Medication?.Count ?? 0,
                patient.Problems?.Count ?? 0);
        }
        catch (Exception e) when (Regex.IsMatch(e.Message, "unexpected end of file|elements are not closed", RegexOptions.IgnoreCase))
        {
            result = 1;
        }
        catch (Exception ex)
        {
            // Any other failure is terminal: an XmlException is recorded as S1InvalidResponse and
            // anything else as InvalidPayload.
            patient.IsClinicalRecordLoadComplete = false;
            ClinicalRecordLoadAccounting.Complete(
                patient,
                ex is XmlException
                    ? ClinicalRecordLoadTerminalReason.S1InvalidResponse
                    : ClinicalRecordLoadTerminalReason.InvalidPayload);
            _logger.LogError("Error loading clinical events: {Message} {StackTrace}", ex.Message, ex.StackTrace);
        }

        // Only the truncated-XML path continues past this point.
        if (result != 1)
        {
            return false;
        }

        // A truncated response is recorded as terminal S1InvalidResponse before the response is
        // saved.
        patient.IsClinicalRecordLoadComplete = false;
        ClinicalRecordLoadAccounting.Complete(
            patient,
            ClinicalRecordLoadTerminalReason.S1InvalidResponse);

        if (string.IsNullOrEmpty(lastResponse))
        {
            return false;
        }

        // The raw response goes to LocalApplicationData\VelraTix\Logs under a name of the form
        // error-yyyy-MM-dd HH-mm-ss.xml in local time; two failures within the same second write
        // to the same file name.
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Logs");
        Directory.CreateDirectory(path);
        var dateTime = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        var file_name = "error-" + dateTime + ".xml";
        await File.WriteAllTextAsync(Path.Combine(path, file_name), lastResponse);
        _logger.LogInformation("Corrupted XML for clinical events logged to `/Logs`");
        // A Rollbar info entry records the machine ID and current user name, so the saved file can
        // be matched to a machine.
        RollbarLocator.RollbarInstance
            .Info("Corrupted XML for clinical events logged to `/Logs`, look for machine ID: " + Helpers.GetMachineId() + " for user " + _sessionManager.CurrentUser?.FullName);

        return false;
    }

    /// <summary>
    /// Reads GetOrganisationMetaData for the logged-on user only; the first Site sets the session
    /// organisation and the first User sets the session user.
    /// </summary>
    public async Task LoadLoginDetails()
    {
        _logger.LogDebug("Loading login details");

        await Initialize();

        // When initialization fails, the organisation and user are cleared only while online; a
        // null connectivity service counts as offline, so the session state is kept.
        if (!IsInitialized)
        {
            _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Initialization failed - may be offline");
            var isOnline = _connectivityService?.IsOnline ?? false;
            if (isOnline)
            {
                _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing organization/user due to initialization failure while online");
                _sessionManager.ClearOrganization();
                _sessionManager.ClearUser();
            }
            else
            {
                _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving session state while offline");
            }
            return;
        }

        var requestBody = @$"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetOrganisationMetaData</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters><LoggedOnUserOnly/></FunctionParameters></ClientIntegrationRequest>";
        var xml = await GetResponseFromSystmOne(requestBody, 0, true);
        // A null response returns without touching the session, while an empty string clears
        // organisation and user when online.
        if (string.IsNullOrEmpty(xml))
        {
            if (xml != null)
            {
                var isOnline = _connectivityService?.IsOnline ?? false;
                if (isOnline)
                {
                    _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing organization/user due to empty response while online");
                    _sessionManager.ClearOrganization();
                    _sessionManager.ClearUser();
                }
                else
                {
                    _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving session state while offline (empty response)");
                }
            }
            return;
        }

        var metaData = new XmlDocument();
        // Nothing in this method catches exceptions, so malformed metadata XML throws out of
        // LoadLoginDetails.
        metaData.LoadXml(xml);

        var sites = metaData.GetElementsByTagName("Site");

        // With no Site element the method returns here, so the User elements are not read and the
        // session user is left unchanged.
        if (sites.Count == 0)
        {
            var isOnline = _connectivityService?.IsOnline ?? false;
            if (isOnline)
            {
                _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing organization due to no sites while online");
                _sessionManager.ClearOrganization();
            }
            else
            {
                _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving organization while offline (no sites)");
            }
            return;
        }
        else
        {
            // Only the first Site is used; a missing ID is logged together with the full response,
            // but processing continues with a null code.
            var code = sites[0]?.SelectSingleNode("ID")?.InnerText;
            var name = sites[0]?.SelectSingleNode("Name")?.InnerText;
            if (string.IsNullOrEmpty(code))
            {
                _logger.LogError("No code for S1 organization. Response data: {response}", xml);
            }

            // The NorriFen lookup and the heartbeat refresh run only when the organisation code
            // changes. Repeated logins at the same site do not repeat them.
            if (code != _sessionManager.CurrentOrganization?.Code)
            {
                var norriFen = await _joy.GetNorriFenWithCache(ClinicalSystem.SystmOne, code, false);
                var org = new ClinicalSystemOrganisation
                {
                    Code = code,
                    Name = name,
                    NorriFen = norriFen
                };

                // The new organisation is stored before the heartbeat refresh below, so the
                // refresh runs after the session holds the new NorriFen.
                _sessionManager.UpdateOrganization(org);

                // Update heartbeat context with new NorriFen
                if (System.Windows.Application.Current is App app)
                {
                    // The heartbeat context is refreshed so it carries the new NorriFen.
                    app.TryUpdateHeartbeatContext("S1ApiService.LoadLoginDetails");
                }
            }
        }

        var users = metaData.GetElementsByTagName("User");

        // With no User element the session user is cleared only while online.
        if (users.Count == 0)
        {
            var isOnline = _connectivityService?.IsOnline ?? false;
            if (isOnline)
            {
                _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing user due to no users while online");
                _sessionManager.ClearUser();
            }
            else
            {
                _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving user state while offline (no users)");
            }
        }
        else
        {
            // Only the first User element is read; any missing child element gives a null field.
            var userName = users[0]?.SelectSingleNode("UserName")?.InnerText;
            var title = users[0]?.SelectSingleNode("Title")?.InnerText;
            var firstName = users[0]?.SelectSingleNode("FirstName")?.InnerText;
            var lastName = users[0]?.SelectSingleNode("Surname")?.InnerText;
            var email = users[0]?.SelectSingleNode("Email")?.InnerText;
            var role = users[0]?.SelectSingleNode("Role")?.InnerText;

            // The user is replaced only when the UserName differs from the current Identifier, so
            // changes to name, email or role under the same username are not picked up.
            if (userName != _sessionManager.CurrentUser?.Identifier)
            {
                var user = new User
                {
                    Identifier = userName,
                    FirstName = firstName,
                    LastName = lastName,
                    Title = title,
                    Email = email,
                    JobRole = role,
                };
                _sessionManager.UpdateUser(user);
                // Rollbar's person is set to this identifier, or to "Unknown ID" when the username
                // is null or empty, so later Rollbar reports are tagged with this user.
                var identifier = string.IsNullOrEmpty(user.Identifier) ? "Unknown ID" : user.Identifier;

                var options = new RollbarPayloadAdditionOptions()
                {
                    Person = new Person(identifier)
                    {
                        Email = user.Email,
                        UserName = user.Identifier
                    }
                };
                RollbarInfrastructure.Instance.Config.RollbarLoggerConfig.RollbarPayloadAdditionOptions.Reconfigure(options);
            }
        }

    }
}
