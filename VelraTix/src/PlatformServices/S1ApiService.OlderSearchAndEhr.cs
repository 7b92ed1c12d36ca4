/*
 * Reacts to SystmOne window-state events and sends two kinds of XML requests to SystmOne: a
 * patient search by postcode and gender, and an EHR fetch by NHS number. The state handler drops a
 * repeat of the same state that arrives within 500 ms, using two fields it reads and updates under
 * _windowStateChangeLock. Any state other than an open patient record invalidates
 * _patientLoadContext and may tear down the patient session. Both request methods first await
 * Initialize and stop when IsInitialized is false. They then build a ClientIntegrationRequest
 * string, send it through GetResponseFromSystmOne and parse the reply with XmlDocument.
 */
using System.Security;
using System.Text.Json;
using System.Xml;
using VelraTix.Core;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Services;
using VelraTix.SharedLibrary;
using VelraTix.SharedLibrary.Extensions;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

internal partial class S1ApiService : IApiService
{
    /// <summary>
    /// Together with _lastWindowStateChangeHandled, holds the last state that got past the repeat
    /// filter. It stays null until the first event, so the first event is always handled.
    /// </summary>
    private SystmOneWindowState? _lastHandledWindowState;
    /// <summary>
    /// This is an async void event handler, so callers cannot await it. Two events may therefore
    /// run their session teardown at the same time, because the lock only covers the repeat check.
    /// </summary>
    private async void OnWindowStateChanged(object sender, SystmOneWindowState newState)
    {
        lock (_windowStateChangeLock)
        {
            var now = DateTime.UtcNow;
            // A repeat of the last handled state within 500 ms is dropped. A change to a
            // different state is always handled.
            if (newState == _lastHandledWindowState && (now - _lastWindowStateChangeHandled).TotalMilliseconds < 500) return;
            // Both fields are updated inside the same lock as the check. Otherwise two events
            // arriving close together could both pass the filter before either one recorded
            // itself.
            _lastWindowStateChangeHandled = now;
            _lastHandledWindowState = newState;
        }
        if (newState != SystmOneWindowState.OpenOnPatientRecord)
        {
            // Runs for every state except OpenOnPatientRecord, so leaving a record clears the load
            // context even when no patient session is held.
            _patientLoadContext.Invalidate();
        }

        _logger.LogInformation("[S1ApiService] SystmOne window state changed to: {State}", newState);

        switch (newState)
        {
            // LoggedInNoOrgSelected, HomeScreen and NotLoggedIn apply the same teardown. When a
            // patient is held, it is unfrozen first if frozen, and the session is then cleared.
            // States not listed in the switch only get the log line.
            case SystmOneWindowState.LoggedInNoOrgSelected:
                _logger.LogDebug("[S1ApiService] User logged in but no organization selected");
                if (_sessionManager.HasPatient)
                {
                    _logger.LogInformation("[S1ApiService] Clearing patient session - no organization selected");
                    if (_sessionManager.IsPatientFrozen)
                    {
                        await _sessionManager.UnFreezePatientAsync();
                    }
                    await _sessionManager.ClearPatientAsync();
                }
                break;

            case SystmOneWindowState.HomeScreen:
                _logger.LogDebug("[S1ApiService] Organization selected, on home screen");
                if (_sessionManager.HasPatient)
                {
                    _logger.LogInformation("[S1ApiService] Patient record closed, clearing patient session and unfreezing");
                    if (_sessionManager.IsPatientFrozen)
                    {
                        await _sessionManager.UnFreezePatientAsync();
                    }
                    await _sessionManager.ClearPatientAsync();
                }
                break;

            // Only logs. An open record leaves the session and the load context as they are.
            case SystmOneWindowState.OpenOnPatientRecord:
                _logger.LogDebug("[S1ApiService] Patient record is open");
                break;

            case SystmOneWindowState.NotLoggedIn:
                _logger.LogDebug("[S1ApiService] User not logged in to SystmOne");
                if (_sessionManager.HasPatient)
                {
                    _logger.LogInformation("[S1ApiService] Clearing patient session - user not logged in");
                    if (_sessionManager.IsPatientFrozen)
                    {
                        await _sessionManager.UnFreezePatientAsync();
                    }
                    await _sessionManager.ClearPatientAsync();
                }
                break;
        }
    }

    /// <summary>
    /// Never throws and never returns null. An initialization failure, an empty reply, an
    /// ErrorMessage element or an exception all give an empty list. An exception in the middle of
    /// the result loop returns the patients added so far.
    /// </summary>
    public async Task<List<PatientSearchResult>> PatientSearchAsync(string postCode, string gender)
    {
        var patients = new List<PatientSearchResult>();

        try
        {
            _logger.LogInformation("[S1ApiService:PatientSearchAsync] => Searching for patients with PostCode={PostCode}, Gender={Gender}", postCode, gender);

            await Initialize();

            if (!IsInitialized)
            {
                _logger.LogWarning("[S1ApiService:PatientSearchAsync] => Not initialized, cannot perform search");
                return patients;
            }

            // The local clock's tick count gives each request a per-call RequestUID suffix. Two
            // calls in the same tick would share a RequestUID.
            var uniqueId = DateTime.Now.Ticks.ToString();

            // SecurityElement.Escape turns characters such as < and & into entities, so a postcode
            // like "A&B" cannot break the XML. A null argument escapes to null, and interpolation
            // writes that as an empty element.
            var patientFilters = $"<PostCode>{SecurityElement.Escape(postCode)}</PostCode><Gender>{SecurityElement.Escape(gender)}</Gender>";

            var searchXml = $"<?xml version=\"1.0\" encoding=\"UTF-8\"?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>JOY-REQ-PatientSearch-{uniqueId}</RequestUID><Function>PatientSearch</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters>{patientFilters}</FunctionParameters></ClientIntegrationRequest>";

            var searchResult = await GetResponseFromSystmOne(searchXml, 0, true);

            if (string.IsNullOrEmpty(searchResult))
            {
                _logger.LogWarning("[S1ApiService:PatientSearchAsync] => Empty response from SystmOne");
                return patients;
            }

            // Parse XML response
            var xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(searchResult);

            // Check for errors
            var errorNodes = xmlDoc.GetElementsByTagName("ErrorMessage");
            if (errorNodes.Count > 0)
            {
                _logger.LogWarning("[S1ApiService:PatientSearchAsync] => Error from SystmOne: {Error}", errorNodes[0]?.InnerText);
                return patients;
            }

            // Parse results
            var resultNodes = xmlDoc.GetElementsByTagName("Result");
            _logger.LogInformation("[S1ApiService:PatientSearchAsync] => Found {Count} matching patients", resultNodes.Count);

            foreach (System.Xml.XmlNode resultNode in resultNodes)
            {
                // Paths are relative to each Result element. A missing child leaves that field
                // null rather than failing the patient.
                var patient = new PatientSearchResult
                {
                    PseudoNumber = resultNode.SelectSingleNode("Identity/PseudoNumber")?.InnerText,
                    StrategicReportingIdentifier = resultNode.SelectSingleNode("Identity/StrategicReportingIdentifier")?.InnerText,
                    FirstName = resultNode.SelectSingleNode("FirstName")?.InnerText,
                    Surname = resultNode.SelectSingleNode("Surname")?.InnerText,
                    DateOfBirth = resultNode.SelectSingleNode("DateOfBirth")?.InnerText,
                    Sex = resultNode.SelectSingleNode("Sex")?.InnerText,
                    Telephone = resultNode.SelectSingleNode("Telephone")?.InnerText,
                    HouseName = resultNode.SelectSingleNode("Address/HouseName")?.InnerText,
                    HouseNumber = resultNode.SelectSingleNode("Address/HouseNumber")?.InnerText,
                    Road = resultNode.SelectSingleNode("Address/Road")?.InnerText,
                    Locality = resultNode.SelectSingleNode("Address/Locality")?.InnerText,
                    Town = resultNode.SelectSingleNode("Address/Town")?.InnerText,
                    County = resultNode.SelectSingleNode("Address/County")?.InnerText,
                    Postcode = resultNode.SelectSingleNode("Address/Postcode")?.InnerText
                };

                patients.Add(patient);
            }

            _logger.LogInformation("[S1ApiService:PatientSearchAsync] => Successfully parsed {Count} patient results", patients.Count);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[S1ApiService:PatientSearchAsync] => Error during patient search");
        }

        return patients;
    }

    /// <summary>
    /// Returns null when the NHS number is blank, initialization fails, the demographics reply is
    /// empty, has no Demographics element or cannot be parsed. If the later coded-record step is
    /// skipped, empty or fails, the patient is still returned with demographics only.
    /// </summary>
    public async Task<Patient?> RetrieveEhrByNhsNumberAsync(string nhsNumber)
    {
        if (string.IsNullOrWhiteSpace(nhsNumber))
        {
            _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] Called with empty NHS number — skipping");
            return null;
        }

        await Initialize();

        if (!IsInitialized)
        {
            _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] Not initialized — skipping NHS={NhsNumber}", nhsNumber);
            return null;
        }

        _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] Fetching demographics for NHS={NhsNumber}", nhsNumber);

        // The NHS number is escaped before it goes into the request. The filter holds only
        // Demographics, so this first call fetches no clinical data.
        var demographicsXml = string.Format(
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Identity><NhsNumber>{3}</NhsNumber></Identity><Filter><Demographics></Demographics></Filter></FunctionParameters></ClientIntegrationRequest>",
            _connector.APIKey, SessionId, DeviceVersion, SecurityElement.Escape(nhsNumber));

        var demographicsResult = await GetResponseFromSystmOne(demographicsXml, 0, true);
        if (string.IsNullOrEmpty(demographicsResult))
        {
            _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] Empty demographics response for NHS={NhsNumber}", nhsNumber);
            return null;
        }

        // Declared outside the try so that the coded-record step below can fill in the same
        // object. The catch returns, so patient is always assigned past this point.
        Patient? patient;
        try
        {
            var doc = new XmlDocument();
            doc.LoadXml(demographicsResult);
            // Only the first Demographics element is read, and every field is looked up relative
            // to it.
            var nodes = doc.GetElementsByTagName("Demographics");
            if (nodes.Count == 0)
            {
                _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] No Demographics node in response for NHS={NhsNumber}", nhsNumber);
                return null;
            }
            var dob = nodes[0]?.SelectSingleNode("DateOfBirth")?.InnerText;
            // Reads the Term attribute of the first child under Ethnicity. If there is no child or
            // no attribute, ethnicity is null.
            var ethnicity   = nodes[0]?.SelectSingleNode("Ethnicity")?.FirstChild?.Attributes?["Term"]?.Value;
            var email       = nodes[0]?.SelectSingleNode("EmailAddress")?.InnerText;
            var mobile      = nodes[0]?.SelectSingleNode("MobileTelephone")?.InnerText;
            var workNumber  = nodes[0]?.SelectSingleNode("WorkTelephone")?.InnerText;
            var altNumber   = nodes[0]?.SelectSingleNode("AlternateTelephone")?.InnerText;

            var houseName   = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseName")?.InnerText;
            var houseNumber = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseNumber")?.InnerText;
            // Joins the non-empty house name and number with ", ". For example, "Rose Cottage" and
            // "12" give "Rose Cottage, 12", "12" alone gives "12", and neither gives an empty
            // string.
            var addrParts   = new List<string>();
            if (!string.IsNullOrEmpty(houseName))   addrParts.Add(houseName);
            if (!string.IsNullOrEmpty(houseNumber)) addrParts.Add(houseNumber);
            var address     = string.Join(", ", addrParts);

            var road        = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("Road")?.InnerText;
            var locality    = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("Town")?.InnerText;
            var county      = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("Postcode")?.InnerText;
            var smsConsent  = nodes[0]?.SelectSingleNode("SMSConsent")?.InnerText;

            patient = new Patient
            {
                NHSNumber       = nhsNumber,
                FirstName       = nodes[0]?.SelectSingleNode("FirstName")?.InnerText,
                LastName        = nodes[0]?.SelectSingleNode("Surname")?.InnerText,
                DateOfBirth     = dob,
                Gender          = nodes[0]?.SelectSingleNode("Sex")?.InnerText,
                Ethnicity       = ethnicity,
                Email           = email,
                PhoneNumber     = mobile,
                WorkNumber      = workNumber,
                AlternateNumber = altNumber,
                AddressLine1    = address,
                AddressLine2    = road,
                City            = locality,
                PostCode        = county,
                SmsConsent      = smsConsent == "Yes"
            };
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[S1ApiService::RetrieveEhrByNhsNumberAsync] Failed to parse demographics for NHS={NhsNumber}", nhsNumber);
            return null;
        }

        // When this returns false, the patient is returned with demographics only and no second
        // request is sent.
        if (!VelraTix.Models.SystemSettingsData.CanFetchClinicalEvents())
        {
            _logger.LogWarning("[S1ApiService::RetrieveEhrByNhsNumberAsync] CanFetchClinicalEvents returned false — skipping coded record for NHS={NhsNumber}", nhsNumber);
        }
        else
        {
            // The window runs from 24 months before now up to now, both in UTC, and uses the API
            // date format. For example, a call on 15 March gives a MinEntryDate of 15 March two
            // years earlier.
            var fromDate = DateTime.UtcNow.AddMonths(-24).ToString(SystmOne_Api_DateFormat);
            var toDate   = DateTime.UtcNow.ToString(SystmOne_Api_DateFormat);

            _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] Fetching coded record for NHS={NhsNumber} from {From} to {To}", nhsNumber, fromDate, toDate);

            // Same envelope as the demographics request, but the filter asks for clinical codes
            // and medication between the two entry dates.
            var codedRecordXml = string.Format(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Identity><NhsNumber>{3}</NhsNumber></Identity><Filter><MinEntryDate>{4}</MinEntryDate><MaxEntryDate>{5}</MaxEntryDate><ClinicalCodes></ClinicalCodes><Medication></Medication></Filter></FunctionParameters></ClientIntegrationRequest>",
                _connector.APIKey, SessionId, DeviceVersion, SecurityElement.Escape(nhsNumber),
                fromDate, toDate);

            var codedRecordResult = await GetResponseFromSystmOne(codedRecordXml, 180000, true);
            // An empty reply is logged and ignored, and the patient keeps whatever the Patient
            // initializer left in the clinical fields.
            if (!string.IsNullOrEmpty(codedRecordResult))
            {
                try
                {
                    var codedResult = S1CodedRecordParser.Parse(codedRecordResult);
                    // When the parser returns null, the four clinical properties are left
                    // untouched.
                    if (codedResult != null)
                    {
                        patient.ClinicalEvents    = codedResult.ClinicalEvents;
                        patient.Medication        = codedResult.Medications;
                        patient.Problems          = codedResult.Problems;
                        patient.ExaminationResults = codedResult.ExaminationResults;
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

        // ClinicalEvents?.Count > 0 evaluates to false when ClinicalEvents is null, so the log
        // shows false rather than failing.
        _logger.LogInformation("[S1ApiService::RetrieveEhrByNhsNumberAsync] EHR retrieval complete for NHS={NhsNumber} — HasClinicalEvents={HasClinicalEvents}", nhsNumber, patient.ClinicalEvents?.Count > 0);

        return patient;
    }
}
