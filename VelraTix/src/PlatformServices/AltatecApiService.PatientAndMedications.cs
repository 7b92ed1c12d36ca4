/*
 * Reads the selected patient, their demographics, coded clinical record and medication issues
 * through a COM interface, and turns the returned XML into patient objects using LoadXmlDocument
 * and CreateNamespaceManager with the "mr" prefix. Most COM calls run through _comCircuitBreaker.
 * LoadAdditionalPatientData drives the heavy loads in order: the coded record is fetched, parsed
 * and committed to the patient only while a caller-supplied liveness check still passes, and
 * medications follow, with liveness rechecked after each step. IsLiveAltatecPatientCurrentAsync
 * supplies that check by comparing the captured session, organisation and load trace, and the live
 * patient id, against current state. Failures in the clinical record load record a terminal reason
 * on ClinicalRecordLoadAccounting, and most fetch and parse helpers return null, empty lists or
 * false rather than throwing.
 */
using System.Xml;
using BELNORA;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Providers;
using VelraTix.Models;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

internal partial class AltatecApiService : IApiService
{
    private string SessionIdForLog => string.IsNullOrEmpty(_sessionId) ? "<none>" : "<redacted>";

    /// <summary>
    /// Returns the patient id selected in the COM session, or null when COM access, initialisation
    /// or the session is missing, or when the breaker is already open. If the breaker rejects the
    /// call after the state check, the catch returns -1 instead of null; other exceptions reach the
    /// caller.
    /// </summary>
    private async Task<int?> GetCurrentPatientId()
    {
        _logger.LogDebug("[AltatecApiService::GetCurrentPatientId] => Calling ALTATEC.GetCurrentPatientID. Params: {SessionId}", SessionIdForLog);

        var altatec = GetComAccessExpectSet("GetCurrentPatientId");

        if (altatec == null)
        {
            return null;
        }

        if (!IsInitialised || string.IsNullOrWhiteSpace(_sessionId))
        {
            _logger.LogWarning("[AltatecApiService::GetCurrentPatientId] Session invalid or not initialised, skipping GetCurrentPatientID");
            return null;
        }

        // The state check avoids calling ExecuteAsync at all while open; the catch below handles a
        // breaker that opens between this check and the call.
        if (_comCircuitBreaker.State == CircuitState.Open)
        {
            _logger.LogWarning("[AltatecApiService::GetCurrentPatientId] Circuit breaker is open for GetCurrentPatientID, skipping operation");
            return null;
        }

        try
        {
            return await _comCircuitBreaker.ExecuteAsync("GetCurrentPatientID", async () =>
            {
                // Only the first out value, the patient number, is used; the other two outputs are
                // discarded and the call's return value is not checked, so number is returned
                // whatever the call reports.
                altatec.GetCurrentPatientID(_sessionId, out var number, out _, out _);
                return (int?)number;
            });
        }
        catch (CircuitBreakerOpenException ex)
        {
            _logger.LogWarning(ex, "[AltatecApiService::GetCurrentPatientId] => Circuit breaker open for GetCurrentPatientID, skipping operation");
            return -1;
        }
    }

    /// <summary>
    /// Checks that the session id and organisation id captured when a load began still equal the
    /// current ones, comparing ordinally so a change in case counts as a change. With a patient, it
    /// also asks ClinicalRecordLoadAccounting whether the captured load trace is still current for
    /// that patient in the session manager; with no patient only the two ids are compared.
    /// </summary>
    private bool MatchesLiveAltatecContext(string capturedSessionId, string capturedOrganisationId, Patient? patient = null, Core.ProactiveCare.PatientLoadTrace? capturedLoad = null)
    {
        if (!string.Equals(_sessionId, capturedSessionId, StringComparison.Ordinal) ||
            !string.Equals(OrganisationId, capturedOrganisationId, StringComparison.Ordinal))
        {
            return false;
        }

        return patient is null || ClinicalRecordLoadAccounting.IsCurrent(_sessionManager, patient, capturedLoad);
    }

    /// <summary>
    /// Context is checked both before and after the awaited GetCurrentPatientId call, because the
    /// session or selected patient can change while it runs. Example: expected 42, context
    /// unchanged and live id 42 gives true; a live id of 43, null or -1 gives false.
    /// </summary>
    private async Task<bool> IsLiveAltatecPatientCurrentAsync(int expectedPatientId, string capturedSessionId,
        string capturedOrganisationId, Patient? patient = null, Core.ProactiveCare.PatientLoadTrace? capturedLoad = null)
    {
        if (!MatchesLiveAltatecContext(capturedSessionId, capturedOrganisationId, patient, capturedLoad))
        {
            return false;
        }

        var liveId = await GetCurrentPatientId();

        return liveId == expectedPatientId &&
                MatchesLiveAltatecContext(capturedSessionId, capturedOrganisationId, patient, capturedLoad);
    }

    /// <summary>
    /// Resolves an NHS number to a database id by asking the COM session for matching patients.
    /// Returns null when COM access is unavailable, the breaker is open, or no entry carries a
    /// positive DBID. Unlike GetCurrentPatientId, it does not check initialisation or the session
    /// id first.
    /// </summary>
    private async Task<int?> GetMatchedPatientDbIdAsync(string nhsNumber)
    {
        var altatec = GetComAccessExpectSet("GetMatchedPatientDbIdAsync");

        if (altatec == null)
        {
            return null;
        }

        if (_comCircuitBreaker.State == CircuitState.Open)
        {
            _logger.LogWarning("[AltatecApiService::GetMatchedPatientDbIdAsync] Circuit breaker is open — skipping NHS={NhsNumber}", nhsNumber);
            return null;
        }

        try
        {
            var dbId = await _comCircuitBreaker.ExecuteAsync("GetMatchedPatient", async () =>
            {
                // The match term is the NHS number alone; the matched list is read for the DBID.
                altatec.GetMatchedPatient(_sessionId, nhsNumber, out var matches, out _, out _);
                // A null matches value becomes a null string here, which the parser turns into a
                // null result.
                return ParseDbIdFromMatchedList(matches?.ToString(), nhsNumber);
            });

            return dbId;
        }
        catch (CircuitBreakerOpenException ex)
        {
            _logger.LogWarning(ex, "[AltatecApiService::GetMatchedPatientDbIdAsync] Circuit breaker open for NHS={NhsNumber}", nhsNumber);
            return null;
        }
    }

    /// <summary>
    /// Scans PatientList/Patient nodes for entries whose NhsNumber equals the requested one,
    /// ignoring case, and returns the first DBID that parses as an int above zero. A matching entry
    /// with a missing, non-numeric or zero DBID is skipped and the scan continues, so a later entry
    /// for the same number can still supply the id. Malformed XML is logged and yields null.
    /// </summary>
    private int? ParseDbIdFromMatchedList(string? matchesXml, string nhsNumber)
    {
        if (string.IsNullOrEmpty(matchesXml))
        {
            return null;
        }

        try
        {
            var doc = LoadXmlDocument(matchesXml);
            var nsmgr = CreateNamespaceManager(doc);
            var patientNodes = doc.SelectNodes("//mr:PatientList/mr:Patient", nsmgr);

            if (patientNodes == null || patientNodes.Count == 0)
            {
                _logger.LogWarning("[AltatecApiService::ParseDbIdFromMatchedList] No patients in match result for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            foreach (XmlNode node in patientNodes)
            {
                var nodeNhs = node.SelectSingleNode("mr:NhsNumber", nsmgr)?.InnerText ?? string.Empty;
                if (!string.Equals(nodeNhs, nhsNumber, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var dbIdText = node.SelectSingleNode("mr:DBID", nsmgr)?.InnerText;
                if (int.TryParse(dbIdText, out var dbId) && dbId > 0)
                {
                    _logger.LogInformation("[AltatecApiService::ParseDbIdFromMatchedList] Matched NHS={NhsNumber} → DBID={DbId}", nhsNumber, dbId);
                    return dbId;
                }
            }

            _logger.LogWarning("[AltatecApiService::ParseDbIdFromMatchedList] NHS={NhsNumber} not found in match results", nhsNumber);
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[AltatecApiService::ParseDbIdFromMatchedList] Failed to parse match results for NHS={NhsNumber}", nhsNumber);
            return null;
        }
    }

    /// <summary>
    /// Returns null when COM access is unavailable or the breaker is open, an empty string when the
    /// call returns a code other than OK, and the record text on OK. ParseAndCreatePatient treats
    /// both null and empty as no patient selected.
    /// </summary>
    private async Task<string> GetPatientDemographics(int patientId)
    {
        _logger.LogInformation("[AltatecApiService::GetPatientDemographics] => Calling ALTATEC.GetPatientDemographics. Params: {SessionId}", SessionIdForLog);

        var altatec = GetComAccessExpectSet("GetPatientDemographics");

        if (altatec == null)
        {
            return null!;
        }

        try
        {
            return await _comCircuitBreaker.ExecuteAsync("GetPatientDemographics", async () =>
            {
                var demographicResult = string.Empty;
                var responseCode = altatec.GetPatientDemographics(_sessionId, patientId, out var demographicRecord, out _,
                    out var additionalInformation);

                if (responseCode is not (int)ResultCode.OK)
                {
                    LogErrorResponse("ALTATEC.GetPatientDemographics", responseCode, additionalInformation,
                        null);
                }
                else
                {
                    LogSuccessResponse("ALTATEC.GetPatientDemographics", responseCode,
                        additionalInformation, null);
                    // demographicRecord is read only on OK, so a failed call never reaches
                    // ToString on it.
                    demographicResult = demographicRecord.ToString();
                }

                return demographicResult;
            });
        }
        catch (CircuitBreakerOpenException ex)
        {
            _logger.LogWarning(ex, "[AltatecApiService::GetPatientDemographics] => Circuit breaker open for GetPatientDemographics, skipping operation");
            return null!;
        }
    }

    /// <summary>
    /// Builds the patient from demographic XML, returning null for empty input, a missing first or
    /// last name, or any parse error. Mobile maps to PhoneNumber and HomeTelephone to
    /// AlternateNumber; Ethnicity is always null because ExtractPatientData does not read it.
    /// </summary>
    private ALTATECPatient? ParseAndCreatePatient(string demographicXml)
    {
        try
        {
            if (string.IsNullOrEmpty(demographicXml))
            {
                _logger.LogDebug("[AltatecApiService::ParseAndCreatePatient] => Empty patient data, more than likely no patient selected");
                return null;
            }

            var doc = LoadXmlDocument(demographicXml);
            var nsmgr = CreateNamespaceManager(doc);
            var patientData = ExtractPatientData(doc, nsmgr);

            if (!IsValidPatientData(patientData))
            {
                return null;
            }

            return new ALTATECPatient
            {
                FirstName = patientData.FirstName,
                LastName = patientData.LastName,
                NHSNumber = patientData.NhsNumber,
                DateOfBirth = patientData.DateOfBirth,
                Gender = patientData.Gender,
                Ethnicity = null,
                Email = patientData.Email,
                PhoneNumber = patientData.PhoneNumber,
                AlternateNumber = patientData.HomeNumber,
                AddressLine1 = patientData.AddressLine1,
                AddressLine2 = patientData.AddressLine2,
                City = patientData.City,
                PostCode = patientData.PostCode,
                DBId = patientData.DbId,
                Title = patientData.Title
            };
        }
        catch (XmlException exX)
        {
            HandleXmlParsingError(demographicXml, exX);
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[AltatecApiService::ParseAndCreatePatient] Unexpected error creating patient from demographic record");
            return null;
        }
    }

    /// <summary>
    /// Only the exception message and stack trace reach the logger; the record text in
    /// loggingProperties is not passed to it.
    /// </summary>
    private void HandleXmlParsingError(string demographicXml, XmlException ex)
    {
        var loggingProperties = new Dictionary<string, object>
        {
            {"demographic_record", demographicXml}
        };

        _logger.LogError(ex, "[AltatecApiService::ParseAndCreatePatient] Unable to parse patient demographic record {Message} {StackTrace}", ex.Message,
            ex.StackTrace);
    }

    /// <summary>
    /// Each field comes from the first matching node under any Registration element, because "//"
    /// searches the whole document; missing elements become empty strings. DBID becomes 0 when
    /// absent or non-numeric, so "abc" gives 0. Date of birth and sex are kept as raw text.
    /// </summary>
    private static AltatecPatientData ExtractPatientData(XmlDocument doc, XmlNamespaceManager nsmgr)
    {
        var dbIdText = doc.SelectSingleNode("//mr:Registration/mr:DBID", nsmgr)?.InnerText ?? "0";
        var dbId = int.TryParse(dbIdText, out var parsedDbId) ? parsedDbId : 0;

        return new AltatecPatientData
        {
            FirstName = doc.SelectSingleNode("//mr:Registration/mr:FirstNames", nsmgr)?.InnerText ?? string.Empty,
            LastName = doc.SelectSingleNode("//mr:Registration/mr:FamilyName", nsmgr)?.InnerText ?? string.Empty,
            NhsNumber = doc.SelectSingleNode("//mr:Registration/mr:NhsNumber", nsmgr)?.InnerText ?? string.Empty,
            DateOfBirth = doc.SelectSingleNode("//mr:Registration/mr:DateOfBirth", nsmgr)?.InnerText ?? string.Empty,
            Gender = doc.SelectSingleNode("//mr:Registration/mr:Sex", nsmgr)?.InnerText ?? string.Empty,
            Email = doc.SelectSingleNode("//mr:Registration/mr:Email", nsmgr)?.InnerText ?? string.Empty,
            PhoneNumber = doc.SelectSingleNode("//mr:Registration/mr:Mobile", nsmgr)?.InnerText ?? string.Empty,
            AddressLine1 = doc.SelectSingleNode("//mr:Registration/mr:Address/mr:HouseNameFlat", nsmgr)?.InnerText ?? string.Empty,
            AddressLine2 = doc.SelectSingleNode("//mr:Registration/mr:Address/mr:Street", nsmgr)?.InnerText ?? string.Empty,
            City = doc.SelectSingleNode("//mr:Registration/mr:Address/mr:Town", nsmgr)?.InnerText ?? string.Empty,
            PostCode = doc.SelectSingleNode("//mr:Registration/mr:Address/mr:PostCode", nsmgr)?.InnerText ?? string.Empty,
            HomeNumber = doc.SelectSingleNode("//mr:Registration/mr:HomeTelephone", nsmgr)?.InnerText ?? string.Empty,
            DbId = dbId,
            Title = doc.SelectSingleNode("//mr:Registration/mr:Title", nsmgr)?.InnerText ?? string.Empty
        };
    }

    /// <summary>
    /// Only first and last names are required; a patient with an empty NHS number, date of birth or
    /// a DBID of 0 is still created.
    /// </summary>
    private static bool IsValidPatientData(AltatecPatientData patientData)
    {
        return !string.IsNullOrEmpty(patientData.FirstName) && !string.IsNullOrEmpty(patientData.LastName);
    }

    /// <summary>
    /// Loads the coded record, then medications, for a patient that already has demographics. With
    /// no check supplied, isLivePatientCurrent always answers true. Returns true only when the
    /// coded record was committed and the context is still live after medications. Any exception
    /// marks the record incomplete and records AltatecUnexpectedError.
    /// </summary>
    private async Task<bool> LoadAdditionalPatientData(int patientId, ALTATECPatient patient, Func<Task<bool>>? isLivePatientCurrent = null)
    {
        try
        {
            isLivePatientCurrent ??= static () => Task.FromResult(true);

            // Coded record and medication issues each allocate a large XML string, so the coded branch is
            // loaded and committed before medications are requested.
            var clinicalRecordLoaded = await LoadClinicalEvents(patientId, patient, isLivePatientCurrent);
            // Runs even when LoadClinicalEvents returned false, so Complete can be called a second
            // time for the same load after LoadClinicalEvents has recorded its own reason.
            if (!await isLivePatientCurrent())
            {
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            // LoadMedications is synchronous. An empty list, from disabled fetching or a failure,
            // still replaces patient.Medication once the liveness check passes.
            var medications = LoadMedications(patientId);
            if (!await isLivePatientCurrent())
            {
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            patient.Medication = medications;
            // The result reflects only the coded record; a medication failure does not turn it
            // false.
            return clinicalRecordLoaded;
        }
        catch (Exception ex)
        {
            patient.IsClinicalRecordLoadComplete = false;
            ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.AltatecUnexpectedError);
            _logger?.LogWarning(ex, "Failed to load additional patient data, but continuing with basic patient info");
            return false;
        }
    }

    /// <summary>
    /// Returns the names of active medications, or an empty list when system settings disable
    /// clinical event fetching, the fetch returns nothing, or anything throws. It shares the
    /// CanFetchClinicalEvents gate with LoadClinicalEvents.
    /// </summary>
    private List<string> LoadMedications(int patientId)
    {
        if (!SystemSettingsData.CanFetchClinicalEvents())
        {
            return [];
        }

        try
        {
            var medicationResult = GetMedicationIssuesFromAltatec(patientId);

            if (medicationResult == null)
            {
                return [];
            }

            return ParseActiveMedications(medicationResult);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[AltatecApiService::LoadMedications] Unable to load medications. See {Message} {StackTrace} for more detail", ex.Message, ex.StackTrace);
            return [];
        }
    }

    /// <summary>
    /// Calls the COM method directly, not through the circuit breaker. patientId is unboxed as int,
    /// so a boxed value of another type throws InvalidCastException, which LoadMedications catches.
    /// XML is returned only when the response code is 1 and the outcome text is "1"; code 1 with
    /// outcome "0" is logged as an error and gives null.
    /// </summary>
    private string? GetMedicationIssuesFromAltatec(object patientId)
    {
        var altatec = GetComAccessExpectSet("GetMedicationIssuesFromAltatec");

        if (altatec == null)
        {
            return null;
        }

        _logger.LogInformation("[AltatecApiService::GetMedicationIssues] Calling ALTATEC.GetMedicationIssues. Params: {SessionId}", SessionIdForLog);

        var responseCode = altatec.GetMedicationIssues(_sessionId, (int)patientId, 180, out var medicationRecord,
            out var additionalInformation, out var outcome);

        if ((int)responseCode == 1 && outcome?.ToString() == "1")
        {
            LogSuccessResponse("ALTATEC.GetMedicationIssues", responseCode, additionalInformation, outcome);
            return medicationRecord?.ToString();
        }

        LogErrorResponse("ALTATEC.GetMedicationIssues", responseCode, additionalInformation, outcome);
        return null;
    }

    /// <summary>
    /// Collects the names of MedicationList/Medication nodes that IsMedicationActive accepts.
    /// DateTime.Now is read once before the loop so every entry is judged against the same instant.
    /// Names are not de-duplicated, so two active issues of one drug appear twice.
    /// </summary>
    private List<string> ParseActiveMedications(string medicationXml)
    {
        try
        {
            if (string.IsNullOrEmpty(medicationXml))
            {
                return [];
            }

            var doc = LoadXmlDocument(medicationXml);
            var nsmgr = CreateNamespaceManager(doc);
            var medicationNodes = doc.SelectNodes("//mr:MedicationList/mr:Medication", nsmgr);

            if (medicationNodes == null)
            {
                return [];
            }

            var activeMedications = new List<string>();
            var currentDate = DateTime.Now;

            foreach (XmlNode? medicationNode in medicationNodes)
            {
                var medication = ExtractMedicationInfo(medicationNode!, nsmgr);
                if (IsMedicationActive(medication, currentDate))
                {
                    activeMedications.Add(medication.Name);
                }
            }

            return activeMedications;
        }
        catch (XmlException exX)
        {
            HandleMedicationXmlParsingError(medicationXml, exX);
            return [];
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "[AltatecApiService::ParseActiveMedications] Error parsing medication data {Message} {StackTrace}", ex.Message, ex.StackTrace);
            return [];
        }
    }

    /// <summary>
    /// The last issue date is parsed with DATEFORMAT_PATTERN in the invariant culture, while the
    /// duration uses double.TryParse under the current culture. An unreadable date becomes MinValue
    /// and an unreadable duration becomes 0, and IsMedicationActive rejects both. The name comes
    /// from Drug/PreparationID/Term.
    /// </summary>
    private static AltatecMedicationInfo ExtractMedicationInfo(XmlNode medicationNode, XmlNamespaceManager nsmgr)
    {
        const string dateFormat = DATEFORMAT_PATTERN;

        var dateText = medicationNode.SelectSingleNode("mr:DateLastIssue", nsmgr)?.InnerText ?? string.Empty;
        var durationText = medicationNode.SelectSingleNode("mr:Duration", nsmgr)?.InnerText ?? "0";
        var drugName = medicationNode.SelectSingleNode("mr:Drug/mr:PreparationID/mr:Term", nsmgr)?.InnerText ?? string.Empty;

        var dateLastIssue = DateTime.TryParseExact(dateText, dateFormat, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out var parsedDate) ? parsedDate : DateTime.MinValue;

        var duration = double.TryParse(durationText, out var parsedDuration) ? parsedDuration : 0;

        return new AltatecMedicationInfo
        {
            Name = drugName,
            DateLastIssue = dateLastIssue,
            DurationInDays = duration
        };
    }

    /// <summary>
    /// Active means the last issue date plus the duration in days is on or after now. Example:
    /// issued at midnight on 1 March for 28 days ends at midnight on 29 March, so the drug is
    /// active on 28 March but not at 09:00 on 29 March. A fractional duration such as 0.5 adds half
    /// a day.
    /// </summary>
    private static bool IsMedicationActive(AltatecMedicationInfo medication, DateTime currentDate)
    {
        if (string.IsNullOrWhiteSpace(medication.Name) || medication.DateLastIssue == DateTime.MinValue ||
            medication.DurationInDays <= 0)
        {
            return false;
        }

        var endDate = medication.DateLastIssue.AddDays(medication.DurationInDays);
        return endDate >= currentDate;
    }

    private void HandleMedicationXmlParsingError(string medicationXml, XmlException ex)
    {
        var loggingProperties = new Dictionary<string, object>
        {
            {"medication_issues", medicationXml}
        };

        _logger.LogError(ex, "[AltatecApiService::ParseAndCreatePatient] Unable to parse medication XML data {Message} {StackTrace}", ex.Message,
            ex.StackTrace);
    }

    /// <summary>
    /// Fetches the coded record, checks liveness, rejects an empty reply, reads SMS consent, parses
    /// clinical data, then commits to the patient. Each failure exit records a terminal reason
    /// through Complete and returns false; true means the commit succeeded.
    /// </summary>
    private async Task<bool> LoadClinicalEvents(object patientId, Patient patient, Func<Task<bool>> isLivePatientCurrent)
    {
        if (!SystemSettingsData.CanFetchClinicalEvents())
        {
            ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.FetchDisabled);
            return false;
        }

        try
        {
            // The liveness check comes before looking at the result, so a stale empty response is
            // reported as ContextChanged rather than AltatecEmptyResponse.
            var codedRecordXml = GetCodedRecordFromAltatec(patientId);
            if (!await isLivePatientCurrent())
            {
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            if (string.IsNullOrWhiteSpace(codedRecordXml))
            {
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.AltatecEmptyResponse);
                return false;
            }

            // Check for explicit SMS consent/dissent — read from raw XML regardless of ClinicalCodes config.
            // Default to true (SMS allowed) if no consent event is present in the record.
            var smsConsent = DetermineSmsConsent(codedRecordXml);
            _logger.LogInformation("[AltatecApiService::LoadClinicalEvents] SmsConsent={SmsConsent} for patient", smsConsent);

            // A null from ParseClinicalData is recorded as AltatecInvalidResponse, the same reason
            // the catch below gives to an XmlException.
            var clinicalData = await ParseClinicalData(codedRecordXml);
            if (clinicalData is null)
            {
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.AltatecInvalidResponse);
                return false;
            }

            // Patient fields are written only inside the delegate handed to TryCommitCurrentAsync
            // together with the liveness check; a false result is recorded as ContextChanged. Each
            // list is sorted newest first, with undated items treated as MinValue so they sort
            // last.
            if (!await ClinicalRecordLoadAccounting.TryCommitCurrentAsync(isLivePatientCurrent, () =>
            {
                patient.SmsConsent = smsConsent;

                patient.ClinicalEvents = clinicalData.ClinicalEvents
                    .OrderByDescending(c => c.GetDateTime ?? DateTime.MinValue)
                    .ToList();

                patient.Problems = clinicalData.ProblemCodes
                    .OrderByDescending(p => p.GetDateTime ?? DateTime.MinValue)
                    .ToList();

                patient.ExaminationResults = clinicalData.ExaminationEvents
                    .OrderByDescending(e => e.GetDateTime ?? DateTime.MinValue)
                    .ToList();

                patient.IsClinicalRecordLoadComplete = true;
            }))
            {
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.ContextChanged);
                return false;
            }

            // CompactOnce applies to the next blocking full collection. The non-blocking,
            // optimized Collect below lets the runtime decide whether a collection happens now, so
            // the compaction may occur later.
            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect(2, GCCollectionMode.Optimized, blocking: false);
            return true;
        }
        catch (Exception ex)
        {
            patient.IsClinicalRecordLoadComplete = false;
            // Malformed XML counts as an invalid response; any other exception, including one
            // thrown by GetCodedRecordFromAltatec, counts as an unexpected error.
            ClinicalRecordLoadAccounting.Complete(patient, ex is XmlException
                ? ClinicalRecordLoadTerminalReason.AltatecInvalidResponse
                : ClinicalRecordLoadTerminalReason.AltatecUnexpectedError);
            _logger?.LogError(ex, "[AltatecApiService::LoadClinicalEvents] Unable to load clinical events. See {Message} {StackTrace} for more detail", ex.Message, ex.StackTrace);
            return false;
        }
    }

    /// <summary>
    /// The ordinal substring test skips XML parsing when neither code appears anywhere in the text.
    /// Otherwise it checks events in EventList and in consultation elements, keeps those whose
    /// MapCode is one of the two codes and whose AssignedDate falls within the last two months, and
    /// lets the latest decide. Example: consent 10 days ago and dissent 20 days ago give true; a
    /// dissent three months old is ignored and gives true.
    /// </summary>
    private bool DetermineSmsConsent(string codedRecordXml)
    {
        // If neither SMS consent nor dissent SNOMED code is present, default to allowed.
        if (!codedRecordXml.Contains("699237001", StringComparison.Ordinal) &&
            !codedRecordXml.Contains("513631000000106", StringComparison.Ordinal))
        {
            return true;
        }

        try
        {
            var doc = LoadXmlDocument(codedRecordXml);
            var nsmgr = CreateNamespaceManager(doc);
            var recencyThreshold = DateTime.UtcNow.AddMonths(-2);
            DateTime? latestDate = null;
            bool SmsConsent = true; // default allowed

            foreach (var xpath in new[] { "//mr:EventList/mr:Event", "//mr:ConsultationList/mr:Consultation/mr:ElementList/mr:ConsultationElement/mr:Event" })
            {
                var eventNodes = doc.SelectNodes(xpath, nsmgr);
                if (eventNodes == null) continue;

                foreach (XmlNode eventNode in eventNodes)
                {
                    var mapCode = eventNode.SelectSingleNode("mr:Code/mr:MapCode", nsmgr)?.InnerText;
                    // The substring test above can match the code anywhere in the text, so this
                    // exact MapCode comparison decides which events count.
                    if (mapCode != "699237001" && mapCode != "513631000000106") continue;

                    var dateText = eventNode.SelectSingleNode("mr:AssignedDate", nsmgr)?.InnerText;
                    // The date is read as the record's dd/MM/yyyy and ignores time zones, while the
                    // threshold is based on UtcNow. Events with an unreadable or missing date are
                    // skipped rather than treated as recent.
                    if (string.IsNullOrEmpty(dateText) || !DateTime.TryParseExact(dateText, DATEFORMAT_PATTERN, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var eventDate) || eventDate < recencyThreshold)
                        continue;

                    // Only a strictly later date replaces the current choice, so on equal dates
                    // the first event found stands, and EventList is searched before
                    // consultations.
                    if (latestDate == null || eventDate > latestDate)
                    {
                        latestDate = eventDate;
                        SmsConsent = mapCode == "699237001";
                    }
                }
            }

            if (latestDate.HasValue)
            {
                _logger.LogInformation("[AltatecApiService::DetermineSmsConsent] Found SMS {Status} event dated {Date}",
                    SmsConsent ? "consent" : "dissent", latestDate.Value.ToString("yyyy-MM-dd"));
            }

            // Stays true when no qualifying event was found, and so matches the default in the
            // early return.
            return SmsConsent;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[AltatecApiService::DetermineSmsConsent] Failed to parse SMS consent — defaulting to true");
            return true;
        }
    }

    /// <summary>
    /// Fetches the coded medical record XML, outside the circuit breaker. Memory diagnostics are
    /// logged before the call, only OutOfMemoryException from the call is caught here and gives
    /// null, and other exceptions reach LoadClinicalEvents. Only response code 1 returns the text;
    /// any other code is logged and gives null.
    /// </summary>
    private string? GetCodedRecordFromAltatec(object patientId)
    {
        var altatec = GetComAccessExpectSet("GetCodedRecordFromAltatec");

        if (altatec == null)
        {
            return null;
        }

        _logger.LogInformation("[AltatecApiService::GetCodedRecordFromAltatec] Calling ALTATEC.GetMedicalRecord. Params: {SessionId}", SessionIdForLog);

        // Best-effort diagnostics to differentiate OOM causes (x86 vs memory pressure vs huge payload).
        try
        {
            using var proc = System.Diagnostics.Process.GetCurrentProcess();
            // Converts bytes to megabytes, so 268,435,456 bytes logs as 256.00.
            var workingSetMb = proc.WorkingSet64 / (1024.0 * 1024.0);
            var privateMb = proc.PrivateMemorySize64 / (1024.0 * 1024.0);
            var gcHeapMb = GC.GetTotalMemory(forceFullCollection: false) / (1024.0 * 1024.0);

            _logger.LogInformation(
                "[AltatecApiService::GetCodedRecordFromAltatec] ProcessBitness={Bitness} WorkingSetMB={WorkingSetMB:F2} PrivateMB={PrivateMB:F2} GCHeapMB={GCHeapMB:F2}",
                Environment.Is64BitProcess ? "x64" : "x86",
                workingSetMb,
                privateMb,
                gcHeapMb);
        }
        catch
        {
            // ignore diagnostic failures
        }

        int responseCode;
        object? codedRecord = null;
        object? additionalInformation = null;
        object? outcome = null;

        try
        {
            // Convert.ToInt32 turns the COM return value into an int, and the out variables were
            // preset to null above for the logging calls that follow.
            responseCode = Convert.ToInt32(altatec.GetMedicalRecord(_sessionId, (int)patientId, out codedRecord, out additionalInformation,
                out outcome));
        }
        catch (OutOfMemoryException oex)
        {
            _logger.LogError(oex,
                "[AltatecApiService::GetCodedRecordFromAltatec] ALTATEC.GetMedicalRecord ran out of memory. This usually means the medical record XML is extremely large (or the process is x86). ProcessBitness={Bitness}",
                Environment.Is64BitProcess ? "x64" : "x86");
            return null;
        }

        if (responseCode == 1)
        {
            LogSuccessResponse("ALTATEC.GetMedicalRecord", responseCode, additionalInformation, outcome);
            // Uses the value directly when it is already a string, and falls back to ToString for
            // other COM types.
            var xmlText = codedRecord as string ?? codedRecord?.ToString();

            if (!string.IsNullOrEmpty(xmlText))
            {
                try
                {
                    // GetByteCount measures the UTF-8 size without building a byte array;
                    // 3,145,728 bytes logs as "3.00".
                    var utf8Bytes = System.Text.Encoding.UTF8.GetByteCount(xmlText);
                    var approxMb = utf8Bytes / (1024.0 * 1024.0);
                    _logger.LogInformation(
                        "[AltatecApiService::GetCodedRecordFromAltatec] CodedRecordXmlLengthChars={Chars} ApproxSizeMB={Megabytes}",
                        xmlText.Length,
                        approxMb.ToString("F2"));
                }
                catch
                {
                    // ignore conversion/logging failures
                }
            }

            return xmlText;
        }

        LogErrorResponse("ALTATEC.GetMedicalRecord", responseCode, additionalInformation, outcome);
        return null;
    }
}
