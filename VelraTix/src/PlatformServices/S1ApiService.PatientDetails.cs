/*
 * Loads patient records from SystmOne over its XML integration API, either for a given NHS number
 * or for the patient the client currently has open. RetrieveEhrByNhsNumberAsync sends a
 * demographics request and then, if settings allow, a two-year coded record request, and returns a
 * Patient without touching the session. LoadPatientDetails captures a load-context version and
 * runs loads one at a time behind a semaphore. It reads the open patient's demographics, publishes
 * them to the session manager, enriches them with clinical events, tracks the change, requests
 * insights and caches the result for offline use. After each awaited step it calls
 * IsPatientLoadContextCurrent, so a load overtaken by a newer context stops without publishing,
 * and offline failures fall back to the last cached patient.
 */
using VelraTix.Models;
using VelraTix.Core.Constants;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Helpers;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Rollbar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VelraTix.PlatformServices;

namespace VelraTix.PlatformServices
{
    internal partial class S1ApiService : IApiService
    {
        /// <summary>
        /// Builds a standalone Patient for the given NHS number. It returns null when the number is
        /// blank, initialisation leaves the service uninitialised, the demographics reply is empty,
        /// has no Demographics element or fails to parse. Clinical data is optional: coded record
        /// failures are logged and the demographics-only patient is still returned. Unlike
        /// LoadPatientDetails it never updates the session manager or the offline cache.
        /// </summary>
        public async Task<Patient> RetrieveEhrByNhsNumberAsync(string nhsNumber)
        {
            if (string.IsNullOrWhiteSpace(nhsNumber))
            {
                _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] Called with empty NHS number — skipping");
                return null;
            }

            // Initialize is awaited on every call, and its outcome is read only through the
            // IsInitialized flag checked next.
            await Initialize();

            if (!IsInitialized)
            {
                _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] Not initialized — skipping NHS={NhsNumber}", nhsNumber);
                return null;
            }

            // The NHS number goes through SecurityElement.Escape before it is placed in the
            // NhsNumber element, so an input such as "12<3" is sent as "12&lt;3" and cannot break
            // the surrounding XML.
            _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] Fetching demographics for NHS={NhsNumber}", nhsNumber);

            // Step 1: Fetch demographics by NHS number
            var demographicsRequest = string.Format(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<ClientIntegrationRequest>" +
                    "<APIKey>{0}</APIKey>" +
                    "<DeviceID>{1}</DeviceID>" +
                    "<DeviceVersion>{2}</DeviceVersion>" +
                    "<RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID>" +
                    "<Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion>" +
                    "<OutputScheme><Codes>Snomed</Codes></OutputScheme>" +
                    "<FunctionParameters>" +
                        "<Identity><NhsNumber>{3}</NhsNumber></Identity>" +
                        "<Filter><Demographics></Demographics></Filter>" +
                    "</FunctionParameters>" +
                "</ClientIntegrationRequest>",
                _connector.APIKey, SessionId, DeviceVersion, System.Security.SecurityElement.Escape(nhsNumber));

            // Passes 0 as the timeout argument here, while the coded record request below passes
            // 180000. A null or empty reply is treated as no record and ends the call with null.
            var demographicsResult = await GetResponseFromSystmOne(demographicsRequest, 0, true);
            if (string.IsNullOrEmpty(demographicsResult))
            {
                _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] Empty demographics response for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            Patient patient;
            try
            {
                var doc = new System.Xml.XmlDocument();
                // LoadXml throws on malformed XML. That exception, like any thrown while reading
                // fields, is caught below and turns into a null result.
                doc.LoadXml(demographicsResult);
                // GetElementsByTagName matches Demographics elements at any depth in the reply,
                // and only the first match is read.
                var demographicsList = doc.GetElementsByTagName("Demographics");
                if (demographicsList.Count == 0)
                {
                    _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] No Demographics node in response for NHS={NhsNumber}", nhsNumber);
                    return null;
                }

                // Each field uses null-conditional access, so a missing child element yields null
                // for that property rather than an exception.
                var dob         = demographicsList[0]?.SelectSingleNode("DateOfBirth")?.InnerText;
                var firstName   = demographicsList[0]?.SelectSingleNode("FirstName")?.InnerText;
                var surname     = demographicsList[0]?.SelectSingleNode("Surname")?.InnerText;
                var gender      = demographicsList[0]?.SelectSingleNode("Sex")?.InnerText;
                // Ethnicity comes from the Term attribute of the Ethnicity element's first child
                // node, not from its text. A missing element, child or attribute gives null.
                var ethnicity   = demographicsList[0]?.SelectSingleNode("Ethnicity")?.FirstChild?.Attributes?["Term"]?.Value;
                var email       = demographicsList[0]?.SelectSingleNode("EmailAddress")?.InnerText;
                var mobile      = demographicsList[0]?.SelectSingleNode("MobileTelephone")?.InnerText;
                var work        = demographicsList[0]?.SelectSingleNode("WorkTelephone")?.InnerText;
                var alternate   = demographicsList[0]?.SelectSingleNode("AlternateTelephone")?.InnerText;
                var houseName   = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseName")?.InnerText;
                var houseNumber = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseNumber")?.InnerText;
                var parts       = new System.Collections.Generic.List<string>();
                if (!string.IsNullOrEmpty(houseName))   parts.Add(houseName);
                if (!string.IsNullOrEmpty(houseNumber)) parts.Add(houseNumber);
                var address     = string.Join(", ", parts);
                var road        = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("Road")?.InnerText;
                var town        = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("Town")?.InnerText;
                var postCode    = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("Postcode")?.InnerText;
                var smsConsent  = demographicsList[0]?.SelectSingleNode("SMSConsent")?.InnerText;

                // NHSNumber is the caller's input rather than a value read back from the reply.
                // SmsConsent is true only for the exact text "Yes", so "yes" or a missing element
                // both give false.
                patient = new Patient
                {
                    NHSNumber      = nhsNumber,
                    FirstName      = firstName,
                    LastName       = surname,
                    DateOfBirth    = dob,
                    Gender         = gender,
                    Ethnicity      = ethnicity,
                    Email          = email,
                    PhoneNumber    = mobile,
                    WorkNumber     = work,
                    AlternateNumber = alternate,
                    AddressLine1   = address,
                    AddressLine2   = road,
                    City           = town,
                    PostCode       = postCode,
                    SmsConsent     = smsConsent == "Yes",
                };
            }
            catch (Exception ex)
            {
                // A parse failure ends the whole call with null. No coded record is requested for
                // a patient whose demographics could not be read.
                _logger.LogError(ex, "[S1ApiService::RetrieveEhrByNhsNumberAsync] Failed to parse demographics for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            // Step 2: Fetch coded record if clinical events are enabled
            if (!SystemSettingsData.CanFetchClinicalEvents())
            {
                // When the setting is off the method still returns the demographics-only patient,
                // with its clinical lists left as the Patient defaults.
                _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] CanFetchClinicalEvents returned false — skipping coded record for NHS={NhsNumber}", nhsNumber);
            }
            else
            {
                // The window runs from 24 months before now to now, both in UTC and both formatted
                // with SystmOne_Api_DateFormat. AddMonths keeps the day of month where it exists
                // and otherwise clamps to the last day of the target month.
                var from = DateTime.UtcNow.AddMonths(-24).ToString(SystmOne_Api_DateFormat);
                var to   = DateTime.UtcNow.ToString(SystmOne_Api_DateFormat);
                _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] Fetching coded record for NHS={NhsNumber} from {From} to {To}", nhsNumber, from, to);

                var codedRequest = string.Format(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<ClientIntegrationRequest>" +
                        "<APIKey>{0}</APIKey>" +
                        "<DeviceID>{1}</DeviceID>" +
                        "<DeviceVersion>{2}</DeviceVersion>" +
                        "<RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID>" +
                        "<Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion>" +
                        "<OutputScheme><Codes>Snomed</Codes></OutputScheme>" +
                        "<FunctionParameters>" +
                            "<Identity><NhsNumber>{3}</NhsNumber></Identity>" +
                            "<Filter>" +
                                "<MinEntryDate>{4}</MinEntryDate>" +
                                "<MaxEntryDate>{5}</MaxEntryDate>" +
                                "<ClinicalCodes></ClinicalCodes>" +
                                "<Medication></Medication>" +
                            "</Filter>" +
                        "</FunctionParameters>" +
                    "</ClientIntegrationRequest>",
                    _connector.APIKey, SessionId, DeviceVersion, System.Security.SecurityElement.Escape(nhsNumber), from, to);

                // 3-min timeout — S1 clinical record queries can be slow for dense record histories
                var codedResult = await GetResponseFromSystmOne(codedRequest, 180000, true);
                // The coded lists are only applied when the reply is non-empty and the parser
                // returns a non-null result. Parser exceptions are caught so the demographics
                // already built are not lost.
                if (!string.IsNullOrEmpty(codedResult))
                {
                    try
                    {
                        var parsed = S1CodedRecordParser.Parse(codedResult);
                        if (parsed != null)
                        {
                            // All four lists are replaced wholesale from the parsed result,
                            // including with whatever null values the parser leaves.
                            patient.ClinicalEvents = parsed.ClinicalEvents;
                            patient.Medication = parsed.Medications;
                            patient.Problems = parsed.Problems;
                            patient.ExaminationResults = parsed.ExaminationResults;
                            _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] Coded record parsed — NHS={NhsNumber}, ClinicalEvents={ClinCount}, Medications={MedCount}, Problems={ProbCount}",
                                nhsNumber, patient.ClinicalEvents?.Count ?? 0, patient.Medication?.Count ?? 0, patient.Problems?.Count ?? 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "[S1ApiService::RetrieveEhrByNhsNumberAsync] Failed to parse coded record for NHS={NhsNumber} — proceeding without clinical events", nhsNumber);
                    }
                }
                else
                {
                    _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] Empty coded record response for NHS={NhsNumber} — proceeding without clinical events", nhsNumber);
                }
            }

            // HasClinicalEvents logs true only when ClinicalEvents is non-null and has at least
            // one entry, because a null Count compared with 0 is false.
            _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] EHR retrieval complete for NHS={NhsNumber} — HasClinicalEvents={HasClinicalEvents}",
                nhsNumber, patient.ClinicalEvents?.Count > 0);

            return patient;
        }

        /// <summary>
        /// Captures the load-context version at call time, before waiting for the semaphore. A
        /// context change signalled while this call is queued makes it stale, and it exits as soon
        /// as it acquires the semaphore.
        /// </summary>
        public Task LoadPatientDetails(bool forceLoad = false)
        {
            return LoadPatientDetails(forceLoad, _patientLoadContext.Capture());
        }

        /// <summary>
        /// Loads run one at a time through _loadPatientSemaphore. The finally block releases it on
        /// every path, including the many early returns and any exception.
        /// </summary>
        private async Task LoadPatientDetails(bool forceLoad, long contextVersion)
        {
            await _loadPatientSemaphore.WaitAsync();
            try
            {
                _logger.LogDebug("Loading patient (acquired semaphore)");

                // This is the first of the staleness checks that follow each await. Any of them
                // failing ends the load without clearing or publishing anything.
                if (!IsPatientLoadContextCurrent(contextVersion))
                {
                    _logger.LogDebug("[S1ApiService::LoadPatientDetails] Patient context changed while waiting for the load semaphore");
                    return;
                }

                // Skip EHR access if SystmOne window is not in valid state (e.g., NotLoggedIn, LoggedInNoOrg, or OrgSelectedHome)
                // These states indicate SystmOne has no patient loaded and calling GetPatientDemographic would timeout
                var windowState = _connector.CurrentWindowState;
                // LoggedInNoOrg, OrgSelectedHome and NotLoggedIn mean SystmOne has no patient loaded, so a
                // demographics request would only run until it times out. The same three states
                // also fail IsPatientLoadContextCurrent.
                if (windowState == SystmOneWindowState.LoggedInNoOrg ||
                    windowState == SystmOneWindowState.OrgSelectedHome ||
                    windowState == SystmOneWindowState.NotLoggedIn)
                {
                    _logger.LogDebug("[S1ApiService::LoadPatientDetails] Skipping patient load — window state is {State}", windowState);
                    return;
                }

                // Initialisation can take time, so the context is checked again straight after it.
                await Initialize();

                if (!IsPatientLoadContextCurrent(contextVersion))
                {
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during initialization; discarding stale load");
                    return;
                }

                // Check connectivity and whether we have an organization configured
                var isOnline = _connectivityService?.IsOnline ?? true;
                // An empty norriFen disables both the offline cache read and the cache write
                // further down. isOnline above falls back to true when no connectivity service
                // exists, so the cache fallback only runs when a service actually reports offline.
                var norriFen = _sessionManager.CurrentOrganization?.NorriFen ?? string.Empty;

                if (!IsInitialized)
                {
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Initialization failed - may be offline");

                    // If offline and we have a norrifen, try to load last accessed cached patient
                    if (!isOnline && !string.IsNullOrEmpty(norriFen))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] SystmOne unavailable while offline, attempting to load cached patient");
                        // The cached entry is looked up by norriFen and the "SystmOne" source. It
                        // is deserialised and published without notifying the patient view
                        // controller, and the load ends there.
                        var cachedPatient = await _patientCacheService.GetLastAccessedPatientAsync(norriFen, "SystmOne");
                        if (cachedPatient != null)
                        {
                            var patient = _patientCacheService.DeserializePatient(cachedPatient);
                            await _sessionManager.UpdatePatientAsync(patient, notifyPatientViewController: false);
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loaded cached patient {NhsNumber} while offline", patient.NHSNumber);
                            return;
                        }
                        _logger.LogWarning("[S1ApiService::LoadPatientDetails] No cached patient available while offline");
                    }

                    // Only clear patient if we're online and initialization failed for another reason
                    // This prevents clearing valid cached patients when offline (which would cause DNA prompts)
                    if (_connectivityService?.IsOnline ?? false)
                    {
                        // The clear-patient checks read IsOnline again and treat a missing
                        // connectivity service as offline, so with no service the current patient
                        // is preserved.
                        _logger.LogWarning("[S1ApiService::LoadPatientDetails] => Clearing patient due to initialization failure while online");
                        await _sessionManager.ClearPatientAsync();
                    }
                    else
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Preserving patient state while offline");
                    }
                    // Every path through the uninitialised branch returns, so no request is sent
                    // without initialisation.
                    return;
                }

                // Unlike the request in RetrieveEhrByNhsNumberAsync, this one has no Identity
                // element. An empty reply is logged as no patient selected, so the reply describes
                // whichever patient the client currently has open.
                var requestXml = string.Format(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<ClientIntegrationRequest>" +
                        "<APIKey>{0}</APIKey>" +
                        "<DeviceID>{1}</DeviceID>" +
                        "<DeviceVersion>{2}</DeviceVersion>" +
                        "<RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID>" +
                        "<Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion>" +
                        "<OutputScheme><Codes>Snomed</Codes></OutputScheme>" +
                        "<FunctionParameters>" +
                            "<Filter><Demographics></Demographics></Filter>" +
                        "</FunctionParameters>" +
                    "</ClientIntegrationRequest>",
                    _connector.APIKey, SessionId, DeviceVersion);

                var response = await GetResponseFromSystmOne(requestXml, 0, true);
                // The reply is discarded if the context moved on while the request was in flight,
                // even when it contains a patient.
                if (!IsPatientLoadContextCurrent(contextVersion))
                {
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during demographics retrieval; discarding stale load");
                    return;
                }

                // A null reply skips the clear-patient step entirely, while an empty string clears
                // the current patient when online.
                if (string.IsNullOrEmpty(response))
                {
                    if (response != null) // While response will be set if there is a Patient - without this, the message isn't seen when starting EMIHub with SystmOne open on desktop
                    {
                        // Only clear patient if we're online (empty response might be offline)
                        if (_connectivityService?.IsOnline ?? false)
                        {
                            _logger.LogWarning("[S1ApiService::LoadPatientDetails] => Clearing patient due to empty response while online");
                            await _sessionManager.ClearPatientAsync();
                        }
                        else
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Preserving patient state while offline (empty response)");
                        }
                    }

                    // Only log if further than 5 minutes apart.
                    if (noPatientSelecetedLastLogged.AddMinutes(5) < DateTime.Now)
                    {
                        // The no-patient message is throttled. After it is logged at some time T,
                        // further empty replies before T plus 5 minutes are silent.
                        _logger?.LogInformation($"[S1ApiService::LoadPatientDetails] GetPatientDemographic returned back empty response, no patient is selected");
                        noPatientSelecetedLastLogged = DateTime.Now;
                    }

                    return;
                }

                // Resetting to DateTime.MinValue on a non-empty reply makes the next empty reply
                // log immediately instead of waiting out the 5 minutes.
                noPatientSelecetedLastLogged = DateTime.MinValue;

                try
                {
                    // Parse the demographics response immediately
                    var doc = new System.Xml.XmlDocument();
                    doc.LoadXml(response);
                    var demographicsList = doc.GetElementsByTagName("Demographics");
                    // A reply without Demographics is handled like an empty one: clear when
                    // online, preserve when offline, then stop.
                    if (demographicsList.Count == 0)
                    {
                        // Only clear patient if we're online
                        if (_connectivityService?.IsOnline ?? false)
                        {
                            _logger.LogWarning("[S1ApiService::LoadPatientDetails] => Clearing patient due to no demographics while online");
                            await _sessionManager.ClearPatientAsync();
                        }
                        else
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Preserving patient state while offline (no demographics)");
                        }
                        return;
                    }
                    // The NHS number is read from the NHSNumber child of the first Identity
                    // element anywhere in the reply. This spelling differs in case from the
                    // NhsNumber element used in requests.
                    var nhs = doc.GetElementsByTagName("Identity")?[0]?.SelectSingleNode("NHSNumber")?.InnerText;
                    var dob = demographicsList[0]?.SelectSingleNode("DateOfBirth")?.InnerText;
                    var firstName = demographicsList[0]?.SelectSingleNode("FirstName")?.InnerText;
                    var surname = demographicsList[0]?.SelectSingleNode("Surname")?.InnerText;
                    var gender = demographicsList[0]?.SelectSingleNode("Sex")?.InnerText;
                    var ethnicity = demographicsList[0]?.SelectSingleNode("Ethnicity")?.FirstChild?.Attributes?["Term"]?.Value;
                    var email = demographicsList[0]?.SelectSingleNode("EmailAddress")?.InnerText;
                    var mobileNumber = demographicsList[0]?.SelectSingleNode("MobileTelephone")?.InnerText;
                    var workNumber = demographicsList[0]?.SelectSingleNode("WorkTelephone")?.InnerText;
                    var alternateNumber = demographicsList[0]?.SelectSingleNode("AlternateTelephone")?.InnerText;
                    var addressHouseName = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseName")?.InnerText;
                    var addressHouseNumber = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseNumber")?.InnerText;
                    var addressParts = new System.Collections.Generic.List<string>();
                    if (!string.IsNullOrEmpty(addressHouseName))
                        addressParts.Add(addressHouseName);
                    if (!string.IsNullOrEmpty(addressHouseNumber))
                        addressParts.Add(addressHouseNumber);
                    var address = string.Join(", ", addressParts);
                    var road = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("Road")?.InnerText;
                    var town = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("Town")?.InnerText;
                    var postCode = demographicsList[0]?.SelectSingleNode("Address")?.SelectSingleNode("Postcode")?.InnerText;
                    var smsConsent = demographicsList[0]?.SelectSingleNode("SMSConsent")?.InnerText;
                    if (string.IsNullOrEmpty(nhs))
                    {
                        // The placeholder is a non-empty string. It therefore takes part in the
                        // IsPatientDifferent comparison and passes the NHS number check before
                        // caching.
                        nhs = "No NHS Number";
                    }

                    // Create patient object immediately but don't set as CurrentPatient yet
                    // We need to load clinical events first to avoid race conditions
                    var tempPatient = new Patient
                    {
                        FirstName = firstName,
                        LastName = surname,
                        NHSNumber = nhs,
                        DateOfBirth = dob,
                        Gender = gender,
                        Ethnicity = ethnicity,
                        Email = email,
                        PhoneNumber = mobileNumber,
                        WorkNumber = workNumber,
                        AlternateNumber = alternateNumber,
                        AddressLine1 = address,
                        AddressLine2 = road,
                        City = town,
                        PostCode = postCode,
                        SmsConsent = smsConsent == "Yes",
                        // Each load of a new patient carries its own trace, which the checks below
                        // capture and compare (as S1ClientService's loads do).
                        ProactiveCareLoad = VelraTix.Core.ProactiveCare.PatientLoadTrace.Begin("systmone"),
                    };
                    // The staleness check here takes no patient, so it compares only the version
                    // and the window state.
                    if (!IsPatientLoadContextCurrent(contextVersion))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed while demographics were parsed; discarding stale load");
                        return;
                    }

                    Patient patient;

                    // When the session already holds the same patient, the session's existing
                    // object is reused and the new trace on tempPatient is dropped. If CanRetry
                    // refuses that patient, the load ends with no enrichment, tracking, insights
                    // or caching.
                    if (!_sessionManager.IsPatientDifferent(tempPatient))
                    {
                        var existingPatient = _sessionManager.CurrentPatient;
                        if (!ClinicalRecordLoadAccounting.CanRetry(existingPatient))
                            return;
                        patient = existingPatient;
                    }
                    else
                    {
                        // Patient is different - update temporarily without notifications
                        await _sessionManager.UpdatePatientAsync(tempPatient, notifyPatientViewController: false);
                        // From here on, patient is the same object the session now holds, so
                        // LoadClinicalEvents fills the published instance in place.
                        patient = tempPatient;
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Updated patient demographics - NHS={NHS}, ClinicalEvents={Count}",
                            patient.NHSNumber, patient.ClinicalEvents?.Count ?? 0);
                    }

                    // capturedLoad is the trace of whichever object was chosen above. Every later
                    // check compares against it, so a newer trace on the session's patient marks
                    // this load stale.
                    var capturedLoad = patient.ProactiveCareLoad;
                    if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed before clinical enrichment; discarding stale load");
                        return;
                    }

                    // Add delay to give SystmOne time to respond after first GetPatientDemographic call
                    await Task.Delay(1500);
                    // The 1500 ms delay gives another chance for the patient to change, so the
                    // trace is checked again before the clinical request.
                    if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during the clinical-record delay; discarding stale load");
                        return;
                    }

                    // Load clinical events BEFORE setting as CurrentPatient
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loading clinical events for NHS={NHS}", patient.NHSNumber);
                    // The bool result only chooses which log line follows publication. Publication
                    // itself is attempted either way.
                    var clinicalSucceeded = await LoadClinicalEvents(patient, contextVersion, capturedLoad);
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loaded clinical events - NHS={NHS}, ClinicalEvents={Count}",
                        patient.NHSNumber, patient.ClinicalEvents?.Count ?? 0);

                    if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                    {
                        // Records ContextChanged as the terminal reason on the patient before
                        // leaving, so its load accounting does not stay open when enrichment
                        // finished for a stale context.
                        ClinicalRecordLoadAccounting.Complete(
                            patient,
                            ClinicalRecordLoadTerminalReason.ContextChanged);
                        return;
                    }

                    // A false result from TryPublishCurrent means the session no longer matches
                    // this patient and trace, and nothing after it runs.
                    if (!ClinicalRecordLoadAccounting.TryPublishCurrent(
                        _sessionManager,
                        patient,
                        capturedLoad,
                        quiet: false))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed while clinical enrichment was in flight; discarding stale load");
                        return;
                    }

                    // Log after UpdatePatientAsync so timestamp reflects when data is actually available to the UI
                    if (clinicalSucceeded)
                    {
                        // Structured log for performance tracking
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Clinical record published - NHS={NHS}, ClinicalEvents={Count}",
                            patient.NHSNumber, patient.ClinicalEvents.Count);
                    }
                    else
                    {
                        // Reached when LoadClinicalEvents returned false; the patient has still
                        // been published with whatever clinical data it already held.
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Clinical events not loaded for NHS={NHS} — skipping notification",
                            patient.NHSNumber);
                    }
                    // The patient-changed event is tracked after publication whether or not
                    // clinical events loaded, using the current user's Identifier or "Unknown
                    // User" when there is none.
                    await _joy.TrackEvent(new AmplitudeItem("jc_patient_changed", "", "") { user = _sessionManager.CurrentUser?.Identifier ?? "Unknown User" });
                    if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                    {
                        return;
                    }

                    // Insights are only requested while the context is still current. The check
                    // after GetInsights stops caching for a load that went stale meanwhile.
                    Serilog.Log.Information($"[S1ApiService::LoadPatientDetails::RisingRisk] Loaded patient record being stored for rising risk investigation");

                    // Insights are requested for the published patient object, as a rising-risk
                    // request.
                    await _joy.GetInsights(patient, risingRisk: true);
                    if (!IsPatientLoadContextCurrent(contextVersion, patient, capturedLoad))
                    {
                        return;
                    }

                    // Cache the patient for offline use
                    if (!string.IsNullOrEmpty(norriFen) && !string.IsNullOrEmpty(patient.NHSNumber))
                    {
                        try
                        {
                            var patientJson = Newtonsoft.Json.JsonConvert.SerializeObject(patient);
                            await _patientCacheService.CachePatientAsync(patient, patientJson, norriFen, "SystmOne");
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Cached patient {NhsNumber} for offline use", patient.NHSNumber);
                        }
                        catch (Exception ex)
                        {
                            _logger?.LogWarning(ex, "[S1ApiService::LoadPatientDetails] Failed to cache patient, but continuing");
                        }
                    }

                    // Retrieve the current and most likely up to session for patient. Do a second chance, breaking separation of concerns:
                    //  - Issue is, when GetPatientDemographics and GetClinicalEvents are called really quickly, sometimes GetClinicalEvents loads faster then GetPatientDemographics
                    //  - Potential option is moving GetClinicalEvents to a separate thread post the Patient Load, however the amount of code around this is not trivial
                    //  - Another option is having the delay (existing) separated between the two methods, which will generate the same effect on all patient loads
                    //      - But that would be slower for all. Having a second chance in place will look for the issue every only patient load loop and only retry if needed
                    var currentPatient = _sessionManager.CurrentPatient;
                    // The second chance reads the session's current patient and its trace again
                    // rather than reusing the local patient. CanRetry decides from that pair
                    // whether another clinical load is needed.
                    var currentLoad = currentPatient?.ProactiveCareLoad;
                    if (ClinicalRecordLoadAccounting.CanRetry(currentPatient, currentLoad))
                    {
                        if (!IsPatientLoadContextCurrent(contextVersion, currentPatient, currentLoad))
                        {
                            return;
                        }

                        // The retry follows the same order as the first attempt: load, recheck
                        // with ContextChanged accounting on failure, then TryPublishCurrent.
                        var secondLoad = await LoadClinicalEvents(currentPatient, contextVersion, currentLoad);
                        if (!IsPatientLoadContextCurrent(contextVersion, currentPatient, currentLoad))
                        {
                            ClinicalRecordLoadAccounting.Complete(
                                currentPatient,
                                ClinicalRecordLoadTerminalReason.ContextChanged);
                            return;
                        }

                        if (!ClinicalRecordLoadAccounting.TryPublishCurrent(
                            _sessionManager,
                            currentPatient,
                            currentLoad,
                            quiet: false))
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during second-chance enrichment; discarding stale load");
                            return;
                        }

                        if (secondLoad)
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Second-chance clinical record published - NHS={NHS}, ClinicalEvents={Count}",
                                currentPatient.NHSNumber, currentPatient.ClinicalEvents.Count);
                        }
                        else
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Second-chance load also produced no clinical events for NHS={NHS} — skipping notification",
                                currentPatient.NHSNumber);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception from parsing through the second chance lands here and is
                    // logged and sent to Rollbar. The offline fallback then uses isOnline and
                    // norriFen as they were read before the demographics request.
                    _logger.LogError("Error loading patient demographics: {ex}", e.Message);
                    RollbarLocator.RollbarInstance.Error($"Error loading patient demographics: {e}");

                    // If offline and we have a norrifen, try cached patient as fallback
                    if (!isOnline && !string.IsNullOrEmpty(norriFen))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Error occurred while offline, attempting cached patient fallback");
                        try
                        {
                            var cachedPatient = await _patientCacheService.GetLastAccessedPatientAsync(norriFen, "SystmOne");
                            if (cachedPatient != null)
                            {
                                // A cached patient found after an error replaces the session's
                                // patient without notifying the patient view controller, the same
                                // way as the uninitialised path.
                                var patient = _patientCacheService.DeserializePatient(cachedPatient);
                                await _sessionManager.UpdatePatientAsync(patient, notifyPatientViewController: false);
                                _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loaded cached patient {NhsNumber} as fallback", patient.NHSNumber);
                                return;
                            }
                        }
                        catch (Exception cacheEx)
                        {
                            // Errors in the fallback are only logged; the load then ends with
                            // whatever session state the failed attempt left.
                            _logger?.LogError(cacheEx, "[S1ApiService::LoadPatientDetails] Failed to load cached patient fallback");
                        }
                    }
                }
            }
            finally
            {
                // Release runs after any early return or exception, so a later LoadPatientDetails
                // call is never left waiting on this one.
                _loadPatientSemaphore.Release();
                _logger.LogDebug("Loading patient (released semaphore)");
            }
        }

        /// <summary>
        /// Three checks run in order: the captured version must still be current, and the window
        /// must not be in the LoggedInNoOrg, OrgSelectedHome or NotLoggedIn state. When a patient
        /// is passed, ClinicalRecordLoadAccounting.IsCurrent must also accept that patient and
        /// trace against the session manager. Without a patient only the first two apply.
        /// </summary>
        private bool IsPatientLoadContextCurrent(
            long contextVersion,
            Core.Models.Patient patient = null,
            Core.ProactiveCare.PatientLoadTrace capturedLoad = null)
        {
            if (!_patientLoadContext.IsCurrent(contextVersion))
                return false;

            var windowState = _connector.CurrentWindowState;
            if (windowState == SystmOneWindowState.LoggedInNoOrg ||
                windowState == SystmOneWindowState.OrgSelectedHome ||
                windowState == SystmOneWindowState.NotLoggedIn)
            {
                return false;
            }

            return patient == null ||
                ClinicalRecordLoadAccounting.IsCurrent(_sessionManager, patient, capturedLoad);
        }
    }
}
