/*
 * Loads the patient currently open in SystmOne into the session, one load at a time behind a
 * semaphore. It asks SystmOne for the patient's demographics, builds a Patient from the reply,
 * publishes it, then loads clinical events, records analytics and insights, and caches the patient
 * for offline use. After every awaited step it rechecks the patient-load context, so a load
 * overtaken by a newer patient or window change stops without overwriting the session. When
 * SystmOne cannot be initialized, or the work throws while offline, it falls back to the last
 * cached patient for the organization.
 */
using System.Xml;
using System.Xml.Serialization;
using Grpc.Core;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using VelraTix.Core;
using VelraTix.Core.Errors;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Altatec;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.SystmOne;
using VelraTix.Core.ProactiveCare;
using VelraTix.Core.Services.OfflineReferral;
using RequestFilter = VelraTix.Core.Models.SystmOne.RequestFilter;

namespace VelraTix.PlatformServices;

internal partial class S1ApiService : IApiService
{
    /// <summary>
    /// Returns without a result; all effects go through _sessionManager, _patientCacheService and
    /// logging. Each IsPatientLoadContextCurrent check compares against contextVersion, and later
    /// checks also compare the patient and its ProactiveCareLoad snapshot, so every return between
    /// steps leaves the session as the newer load set it.
    /// </summary>
    public async Task LoadPatientDetails(int contextVersion = int.MinValue)
    {
        // The wait sits outside the try so the finally releases only a slot that was acquired;
        // every early return below still passes through that release.
        await _loadPatientSemaphore.WaitAsync();
        try
        {
            _logger.LogDebug("Loading patient (acquired semaphore)");

            // A load may queue on the semaphore behind another one, so the context is checked
            // again once the wait ends.
            if (!IsPatientLoadContextCurrent(contextVersion))
            {
                _logger.LogDebug("[S1ApiService::LoadPatientDetails] Patient context changed while waiting for the load semaphore");
                return;
            }

            // Skip patient data retrieval if SystmOne is in a no-patient state (home screen, SDA, login)
            var windowState = _connector.CurrentWindowState;
            // These states return without clearing the session patient.
            if (windowState is SystmOneWindowState.SingleDistinctAppointment or SystmOneWindowState.Home or SystmOneWindowState.Login)
            {
                _logger.LogDebug("[S1ApiService::LoadPatientDetails] Skipping patient load — window state is {State}", windowState);
                return;
            }

            // Initialization can take time, so the context is rechecked straight after it.
            await Initialize();

            if (!IsPatientLoadContextCurrent(contextVersion))
            {
                _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during initialization; discarding stale load");
                return;
            }

            // With no connectivity service, isOnline is taken as true, and organizationId is empty
            // when no organization is set; both are reused by the offline fallbacks, including the
            // one in the catch below.
            var isOnline = _connectivityService?.IsOnline ?? true;
            var organizationId = _sessionManager.CurrentOrganization?.NorriFen ?? string.Empty;

            if (!IsInitialized)
            {
                _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Initialization failed - may be offline");

                // The cached fallback needs both an offline state and an organization id; on
                // success it returns before the clearing logic below.
                if (!isOnline && !string.IsNullOrEmpty(organizationId))
                {
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] SystmOne unavailable while offline, attempting to load cached patient");

                    var lastPatient = await _patientCacheService.GetLastAccessedPatientAsync(organizationId, "SystmOne");
                    if (lastPatient is not null)
                    {
                        var cachedPatient = _patientCacheService.DeserializePatient(lastPatient);
                        await _sessionManager.UpdatePatientAsync(cachedPatient);
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loaded cached patient {NhsNumber} while offline", cachedPatient.NHSNumber);
                        return;
                    }
                    else
                    {
                        _logger.LogWarning("[S1ApiService::LoadPatientDetails] No cached patient available while offline");
                    }
                }

                // This reads the connectivity service again instead of isOnline, so with no
                // service the patient is preserved rather than cleared.
                if (_connectivityService?.IsOnline == true)
                {
                    _logger.LogWarning("[S1ApiService::LoadPatientDetails] => Clearing patient due to initialization failure while online");
                    await _sessionManager.ClearPatientAsync();
                }
                else
                {
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Preserving patient state while offline");
                }
                return;
            }

            // A fixed RequestUID is sent with every request, and the filter asks only for the
            // Demographics section, with Snomed codes.
            string xml = $"<?xml version=\"1.0\" encoding=\"UTF-8\"?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{SessionId}</DeviceID><DeviceVersion>{DeviceVersion}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><Demographics></Demographics></Filter></FunctionParameters></ClientIntegrationRequest>";
            string demographicsResult = await GetResponseFromSystmOne(xml, nOpenType: 0, createNewOpenContainer: true);

            if (!IsPatientLoadContextCurrent(contextVersion))
            {
                _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during demographics retrieval; discarding stale load");
                return;
            }

            // A null reply only reaches the throttled log, while an empty string also clears the
            // patient when online.
            if (string.IsNullOrEmpty(demographicsResult))
            {
                if (demographicsResult is not null)
                {
                    if (_connectivityService?.IsOnline == true)
                    {
                        _logger.LogWarning("[S1ApiService::LoadPatientDetails] => Clearing patient due to empty response while online");
                        await _sessionManager.ClearPatientAsync();
                    }
                    else
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] => Preserving patient state while offline (empty response)");
                    }
                }

                // Logs at most once per five minutes: logged at 10:00, a repeat at 10:03 is silent
                // because 10:05 is not before 10:03, and one at 10:06 logs again.
                if (this.noPatientSelecetedLastLogged.AddMinutes(5) < DateTime.Now)
                {
                    _logger?.LogInformation("[S1ApiService::LoadPatientDetails] GetPatientDemographic returned back empty response, no patient is selected");
                    this.noPatientSelecetedLastLogged = DateTime.Now;
                }
            }
            else
            {
                // Resetting to MinValue makes the next empty reply log at once.
                this.noPatientSelecetedLastLogged = DateTime.MinValue;

                try
                {
                    var patientInfoXml = new XmlDocument();
                    // Malformed XML throws here and lands in the catch below, which only logs when
                    // online.
                    patientInfoXml.LoadXml(demographicsResult);

                    // Matches Demographics elements at any depth; only the first one is read
                    // below.
                    XmlNodeList nodes = patientInfoXml.GetElementsByTagName("Demographics");
                    if (nodes.Count == 0)
                    {
                        if (_connectivityService?.IsOnline == true)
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

                    // The NHS number comes from the first Identity element, not from the
                    // Demographics node, and the XmlNodeList indexer gives null when there is no
                    // Identity element, so the chain yields null.
                    string? nhsNumber = patientInfoXml.GetElementsByTagName("Identity")?[0]?.SelectSingleNode("NHSNumber")?.InnerText;
                    string? dateOfBirth = nodes[0]?.SelectSingleNode("DateOfBirth")?.InnerText;
                    string? firstName = nodes[0]?.SelectSingleNode("FirstName")?.InnerText;
                    string? lastName = nodes[0]?.SelectSingleNode("Surname")?.InnerText;
                    string? gender = nodes[0]?.SelectSingleNode("Sex")?.InnerText;
                    // Ethnicity is the Term attribute on the first child of the Ethnicity element,
                    // not its text.
                    string? ethnicity = nodes[0]?.SelectSingleNode("Ethnicity")?.FirstChild?.Attributes?["Term"]?.Value;
                    string? email = nodes[0]?.SelectSingleNode("EmailAddress")?.InnerText;
                    string? mobilePhone = nodes[0]?.SelectSingleNode("MobileTelephone")?.InnerText;
                    string? workPhone = nodes[0]?.SelectSingleNode("WorkTelephone")?.InnerText;
                    string? alternatePhone = nodes[0]?.SelectSingleNode("AlternateTelephone")?.InnerText;
                    string? house = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseName")?.InnerText;
                    string? houseNumber = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("HouseNumber")?.InnerText;
                    // Joins only the non-empty parts, so HouseName "Rose Cottage" with HouseNumber
                    // "12" gives "Rose Cottage, 12", one part gives just that part, and neither
                    // gives an empty string.
                    var houseParts = new System.Collections.Generic.List<string>();
                    if (!string.IsNullOrEmpty(house)) houseParts.Add(house);
                    if (!string.IsNullOrEmpty(houseNumber)) houseParts.Add(houseNumber);
                    string addressLine1 = string.Join(", ", houseParts);
                    string? addressLine2 = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("Road")?.InnerText;
                    string? town = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("Town")?.InnerText;
                    string? postCode = nodes[0]?.SelectSingleNode("Address")?.SelectSingleNode("Postcode")?.InnerText;
                    string? smsConsent = nodes[0]?.SelectSingleNode("SMSConsent")?.InnerText;

                    // In SDA, there is no NHS number, hence set it default
                    if (string.IsNullOrEmpty(nhsNumber))
                    {
                        // Because of this placeholder, a newly built patient never has an empty
                        // NHSNumber.
                        nhsNumber = "No NHS Number";
                    }

                    // SmsConsent is true only for the exact text "Yes"; "yes", any other value or
                    // a missing element give false.
                    Patient patient = new()
                    {
                        FirstName = firstName,
                        LastName = lastName,
                        NHSNumber = nhsNumber,
                        DateOfBirth = dateOfBirth,
                        Gender = gender,
                        Ethnicity = ethnicity,
                        Email = email,
                        PhoneNumber = mobilePhone,
                        WorkNumber = workPhone,
                        AlternateNumber = alternatePhone,
                        AddressLine1 = addressLine1,
                        AddressLine2 = addressLine2,
                        City = town,
                        PostCode = postCode,
                        SmsConsent = smsConsent == "Yes"
                    };

                    // Always set the patient first so demographics are available for UI
                    if (!IsPatientLoadContextCurrent(contextVersion))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed while demographics were parsed; discarding stale load");
                        return;
                    }

                    // When the parsed patient matches the session one, the existing instance is
                    // enriched instead of replacing it, and if CanRetry refuses it the load ends
                    // here without any clinical reload.
                    if (!_sessionManager.IsPatientDifferent(patient))
                    {
                        var existingPatient = _sessionManager.CurrentPatient;
                        if (!ClinicalRecordLoadAccounting.CanRetry(existingPatient))
                        {
                            return;
                        }
                        patient = existingPatient!;
                    }
                    else
                    {
                        // A different patient is published before clinical events exist, so the
                        // logged event count may be zero at this point.
                        await _sessionManager.UpdatePatientAsync(patient);
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Updated patient demographics - NHS={NHS}, ClinicalEvents={Count}", patient.NHSNumber, patient.ClinicalEvents?.Count ?? 0);
                    }

                    // The ProactiveCareLoad captured here identifies this enrichment pass; the
                    // later context checks compare against this snapshot.
                    var proactiveCareLoad = patient.ProactiveCareLoad;

                    if (!IsPatientLoadContextCurrent(contextVersion, patient, proactiveCareLoad))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed before clinical enrichment; discarding stale load");
                        return;
                    }

                    await Task.Delay(1500); // Allow some time between two requests

                    // The context can change during the pause, so it is checked again before the
                    // request goes out.
                    if (!IsPatientLoadContextCurrent(contextVersion, patient, proactiveCareLoad))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during the clinical-record delay; discarding stale load");
                        return;
                    }

                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loading clinical events for NHS={NHS}", patient.NHSNumber);
                    // The returned flag only changes which line is logged; publishing below runs
                    // whether or not events loaded.
                    var loaded = await LoadClinicalEvents(patient, contextVersion, proactiveCareLoad);
                    _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loaded clinical events - NHS={NHS}, ClinicalEvents={Count}", patient.NHSNumber, patient.ClinicalEvents?.Count ?? 0);

                    if (!IsPatientLoadContextCurrent(contextVersion, patient, proactiveCareLoad))
                    {
                        // A load that finishes after its context changed is still marked complete,
                        // with ContextChanged as the reason.
                        ClinicalRecordLoadAccounting.Complete(
                            patient,
                            ClinicalRecordLoadTerminalReason.ContextChanged);
                        return;
                    }

                    // The final true argument is passed on both this call and the second-chance
                    // one; a false result means another load took over in the meantime.
                    if (!ClinicalRecordLoadAccounting.TryPublishCurrent(
                        _sessionManager,
                        patient,
                        proactiveCareLoad,
                        true))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed while clinical enrichment was in flight; discarding stale load");
                        return;
                    }

                    if (loaded)
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Clinical record published - NHS={NHS}, ClinicalEvents={Count}", patient.NHSNumber, patient.ClinicalEvents.Count);
                    }
                    else
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Clinical events not loaded for NHS={NHS} — skipping notification", patient.NHSNumber);
                    }

                    // The analytics event is sent after each published load, whether or not
                    // clinical events loaded.
                    await _joy.TrackEvent(new AmplitudeItem(analyticEvent: "jc_patient_changed", input: "", output: "")
                    {
                        user = _sessionManager.CurrentUser?.Identifier ?? "Unknown User"
                    });

                    if (!IsPatientLoadContextCurrent(contextVersion, patient, proactiveCareLoad))
                        return;

                    // RISING RISK DETECTION: Store patient record for investigation
                    Serilog.Log.Information("[S1ApiService::LoadPatientDetails::RisingRisk] Loaded patient record being stored for rising risk investigation");
                    // Runs after publishing, so insights see the enriched patient, and the context
                    // is checked again once it returns.
                    await _joy.GetInsights(patient, isCPP: true);

                    if (!IsPatientLoadContextCurrent(contextVersion, patient, proactiveCareLoad))
                        return;

                    // Cache patient data for offline access
                    if (!string.IsNullOrEmpty(organizationId) && !string.IsNullOrEmpty(patient.NHSNumber))
                    {
                        try
                        {
                            // Serialization and cache failures are caught here, so a failed cache
                            // write never aborts the remaining steps.
                            var serializedPatient = JsonConvert.SerializeObject(patient);
                            await _patientCacheService.CachePatientAsync(patient, serializedPatient, organizationId, "SystmOne");
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Cached patient {NhsNumber} for offline use", patient.NHSNumber);
                        }
                        catch (Exception cacheEx)
                        {
                            _logger?.LogWarning(cacheEx, "[S1ApiService::LoadPatientDetails] Failed to cache patient, but continuing");
                        }
                    }

                    // Second chance: if the record never loaded successfully for this patient,
                    // retry once now that demographics are in place.
                    var currentPatient = _sessionManager.CurrentPatient;
                    if (ClinicalRecordLoadAccounting.CanRetry(currentPatient, currentPatient?.ProactiveCareLoad))
                    {
                        var secondChanceProactiveCareLoad = currentPatient?.ProactiveCareLoad;
                        if (!IsPatientLoadContextCurrent(contextVersion, currentPatient, secondChanceProactiveCareLoad))
                        {
                            return;
                        }

                        // Repeats the first pass with its own snapshot: load, context check,
                        // Complete on a stale context, then publish.
                        var secondChanceLoaded = await LoadClinicalEvents(
                            currentPatient,
                            contextVersion,
                            secondChanceProactiveCareLoad);

                        if (!IsPatientLoadContextCurrent(
                            contextVersion,
                            currentPatient,
                            secondChanceProactiveCareLoad))
                        {
                            ClinicalRecordLoadAccounting.Complete(
                                currentPatient!,
                                ClinicalRecordLoadTerminalReason.ContextChanged);
                            return;
                        }

                        if (!ClinicalRecordLoadAccounting.TryPublishCurrent(
                            _sessionManager,
                            currentPatient!,
                            secondChanceProactiveCareLoad,
                            true))
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Patient context changed during second-chance enrichment; discarding stale load");
                            return;
                        }

                        if (secondChanceLoaded)
                        {
                            // ClinicalEvents is read without a null check here, as it is in the
                            // first pass's success log.
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Second-chance clinical record published - NHS={NHS}, ClinicalEvents={Count}", currentPatient.NHSNumber, currentPatient.ClinicalEvents.Count);
                        }
                        else
                        {
                            _logger.LogInformation("[S1ApiService::LoadPatientDetails] Second-chance load also produced no clinical events for NHS={NHS} — skipping notification", currentPatient.NHSNumber);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers everything from parsing to the second-chance load; when online, an
                    // error is only logged and reported to Rollbar, and the session patient stays
                    // as it was.
                    _logger.LogError("Error loading patient demographics: {ex}", ex.Message);
                    Rollbar.RollbarLocator.RollbarInstance.Error($"Error loading patient demographics: {ex}");

                    // Attempt offline fallback
                    if (!isOnline && !string.IsNullOrEmpty(organizationId))
                    {
                        _logger.LogInformation("[S1ApiService::LoadPatientDetails] Error occurred while offline, attempting cached patient fallback");
                        try
                        {
                            // A failure here is logged on its own so it cannot escape the outer
                            // catch, and with no cached patient the session is left unchanged.
                            var lastPatient = await _patientCacheService.GetLastAccessedPatientAsync(organizationId, "SystmOne");
                            if (lastPatient is not null)
                            {
                                var cachedPatient = _patientCacheService.DeserializePatient(lastPatient);
                                await _sessionManager.UpdatePatientAsync(cachedPatient);
                                _logger.LogInformation("[S1ApiService::LoadPatientDetails] Loaded cached patient {NhsNumber} as fallback", cachedPatient.NHSNumber);
                            }
                        }
                        catch (Exception fallbackEx)
                        {
                            _logger?.LogError(fallbackEx, "[S1ApiService::LoadPatientDetails] Failed to load cached patient fallback");
                        }
                    }
                }
            }
        }
        finally
        {
            // Releasing in finally lets the next queued load start even after an exception or
            // early return.
            _loadPatientSemaphore.Release();
            _logger.LogDebug("Loading patient (released semaphore)");
        }
    }
}
