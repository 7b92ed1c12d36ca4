/*
 * Retrieves a patient's electronic health record from ALTATEC by NHS number, files clinical
 * records back into ALTATEC, and builds the event objects those records carry. Retrieval resolves
 * an ALTATEC DBID from the NHS number, fetches demographics JSON for it, parses that into a
 * Patient and then loads further data for the same DBID. FileBack first checks a process-wide
 * static kill switch. It then files either against the current session patient or, when an NHS
 * number override is given, against the patient whose DBID that number resolves to. The static
 * factory methods mostly build on CreateBaseEventType, which stamps fresh GUIDs, the date and
 * time, and the user's RefID as author; the specialised ones add problem links, numeric values or
 * SNOMED qualifiers.
 */
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;

namespace VelraTix.PlatformServices
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using BELNORA;
    using global::VelraTix.Core.Extensions;       
    using global::VelraTix.Core.Interfaces;
    using global::VelraTix.Core.Models.EMISAPI;
    using global::VelraTix.SessionManager.Interface;
    using Microsoft.Extensions.Logging;
    using SnomedQualifier = global::VelraTix.Core.Models.SnomedQualifier;
    using VelraTix.Core.Models;
    using global::VelraTix.Core.Enums;
    using global::VelraTix.Core.Providers;
    
    internal partial class AltatecApiService : IApiService
    {
        /// <summary>
        /// Each failing step logs a warning and returns null, so a null result alone does not say
        /// whether the number was blank, the service uninitialised, the patient unmatched or the
        /// demographics unusable.
        /// </summary>
        public async Task<Patient> RetrieveEhrByNhsNumberAsync(string nhsNumber)
        {
            // Whitespace-only input is treated the same as null or empty, and nothing is sent to
            // ALTATEC for it.
            if (string.IsNullOrWhiteSpace(nhsNumber))
            {
                _logger.LogWarning("[AltatecApiService::RetrieveEhrByNhsNumberAsync] Called with empty NHS number — skipping");
                return null;
            }

            // InitialiseWithId is called on every retrieval; the IsInitialised check that follows
            // decides whether the remaining calls can run.
            InitialiseWithId();

            if (!IsInitialised)
            {
                _logger.LogWarning("[AltatecApiService::RetrieveEhrByNhsNumberAsync] Not initialised — skipping NHS={NhsNumber}", nhsNumber);
                return null;
            }

            _logger.LogInformation("[AltatecApiService::RetrieveEhrByNhsNumberAsync] Fetching DBID for NHS={NhsNumber}", nhsNumber);
            var dbId = await GetMatchedPatientDbIdAsync(nhsNumber);

            // A null DBID or one of zero or less both mean that no ALTATEC patient matched the NHS
            // number.
            if (dbId is null or <= 0)
            {
                _logger.LogWarning("[AltatecApiService::RetrieveEhrByNhsNumberAsync] No ALTATEC patient found for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            _logger.LogInformation("[AltatecApiService::RetrieveEhrByNhsNumberAsync] Fetching demographics for NHS={NhsNumber}, DBID={DbId}", nhsNumber, dbId);
            // dbId.Value is safe here because the check above has already returned on null.
            var demographicsJson = await GetPatientDemographics(dbId.Value);

            // A null or empty demographics string stops retrieval before parsing is attempted.
            if (string.IsNullOrEmpty(demographicsJson))
            {
                _logger.LogWarning("[AltatecApiService::RetrieveEhrByNhsNumberAsync] Empty demographics for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            var patient = ParseAndCreatePatient(demographicsJson);
            if (patient == null)
            {
                _logger.LogWarning("[AltatecApiService::RetrieveEhrByNhsNumberAsync] Failed to parse demographics for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            // The extra data is loaded into the same Patient instance, and the patient is returned
            // only after this await completes.
            await LoadAdditionalPatientData(dbId.Value, patient, null);

            // When ClinicalEvents is null, the lifted comparison null > 0 evaluates to false, so
            // the log shows HasClinicalEvents=False rather than throwing.
            _logger.LogInformation(
                "[AltatecApiService::RetrieveEhrByNhsNumberAsync] EHR retrieval complete for NHS={NhsNumber} — HasClinicalEvents={HasClinicalEvents}",
                nhsNumber, patient.ClinicalEvents?.Count > 0);

            return patient;
        }

        #region Filback

        /// <summary>
        /// The flag is static, so setting it here changes filing for every AltatecApiService instance
        /// in the process, not only this one.
        /// </summary>
        public static void ToggleAltatecFilebackKillSwitch(bool enabled)
        {
            _altatecFilebackKillSwitchEnabled = enabled;
        }

        /// <summary>
        /// Reads the same static field the toggle writes, so every instance reports the same state.
        /// </summary>
        public static bool IsAltatecFilebackKillSwitchEnabled => _altatecFilebackKillSwitchEnabled;

        /// <summary>
        /// These instance members only forward to the static ones, so switching through any
        /// instance affects filing for all instances.
        /// </summary>
        public void ToggleFilebackKillSwitch(bool enabled) => ToggleAltatecFilebackKillSwitch(enabled);

        public bool IsFilebackKillSwitchEnabled => IsAltatecFilebackKillSwitchEnabled;

        public async Task<bool> FileBack(FilebackRequest request)
        {

            // The kill switch is checked before anything else, so while it is on no request is
            // screened, logged or submitted.
            if (_altatecFilebackKillSwitchEnabled)
            {
                _logger?.LogWarning("[AltatecApiService::FileBack] => Kill switch enabled - FileBack blocked");
                return false;
            }

            // Only appointment-booked requests are screened with IsErrorMessage and logged here;
            // other request types skip both steps.
            if (request.Type == FilebackType.AppointmentBooked)
            {
                if (IsErrorMessage(request.Message))
                    return false;

                LogFileBackEntry(request.Title, request.Message, request.SnomedCodes.Count);
            }

            // The override path returns its own result and never updates _patientHasFileback,
            // which only the current-patient path below sets.
            if (!string.IsNullOrWhiteSpace(request.NhsNumberOverride))
            {
                return await FileBackByNhsNumberAsync(request);
            }

            // Validation, record building and submission are synchronous, so they run on a
            // thread-pool thread and the caller awaits the result.
            return await Task.Run(() =>
            {
                try
                {
                    if (!ValidateCurrentState())
                        return false;

                    // Passes 0 as the DBID argument, whereas the override path passes the DBID it
                    // resolved from the NHS number.
                    var medicalRecord = BuildMedicalRecord(request, 0);
                    var result = SubmitMedicalRecord(medicalRecord);
                    // Records the outcome of the most recent current-patient filing, including
                    // false on failure; an exception skips this line and leaves the previous
                    // value.
                    _patientHasFileback = result;
                    return result;
                }
                catch (Exception e)
                {
                    // Exceptions thrown inside the task are logged and also sent to Rollbar,
                    // tagged with the clinical system name and organisation ID, and the method
                    // then returns false instead of faulting the task.
                    _logger?.LogError(e, "[AltatecApiService::FileBack] => !!!!! Error during FileBack operation !!!!!");
                    // Capture the inner exception and stack trace for logging
                    RollbarProvider.Instance
                        .UpdateCustomField(CLINICAL_SYSTEM_KEY, Enum.GetName(typeof(ClinicalSystem), ClinicalSystem))
                        .UpdateCustomField(ORGANISATION_ID_KEY, OrganisationId)
                        .Warning($"[AltatecApiService::FileBack] fileack threw an exception: Message={e.Message}, InnerException={e.InnerException?.ToString() ?? "None"}, StackTrace={e.StackTrace}");
                    return false;
                }
            });
        }

        /// <summary>
        /// Files back a request for a patient identified by NHS number. Resolves the DBID
        /// via the NHS number, then submits the filing on a background thread.
        /// </summary>
        private async Task<bool> FileBackByNhsNumberAsync(FilebackRequest request)
        {
            // The try covers the whole method, including the awaited background task, so any
            // exception becomes a false result after being logged.
            try
            {
                // Same initialisation check as retrieval, so an uninitialised service files
                // nothing.
                InitialiseWithId();

                if (!IsInitialised)
                {
                    _logger?.LogWarning("[AltatecApiService::FileBackByNhsNumberAsync] Not initialised — cannot fileback for NHS={NhsNumber}", request.NhsNumberOverride);
                    return false;
                }

                _logger?.LogInformation("[AltatecApiService::FileBackByNhsNumberAsync] Resolving DB ID for NHS={NhsNumber}", request.NhsNumberOverride);

                // The override NHS number is resolved to an ALTATEC DBID; null or non-positive
                // results stop filing, as in retrieval.
                var dbId = await GetMatchedPatientDbIdAsync(request.NhsNumberOverride);

                if (dbId is null or <= 0)
                {
                    _logger?.LogWarning("[AltatecApiService::FileBackByNhsNumberAsync] No ALTATEC patient found for NHS={NhsNumber}", request.NhsNumberOverride);
                    return false;
                }

                // The `as` casts yield null when the session holds a user or organisation of
                // another type, and the check below treats that the same as a missing value.
                var user = _sessionManager.CurrentUser as AltatecUser;
                var organisation = _sessionManager.CurrentOrganization as AltatecOrganisation;

                if (user == null || organisation == null)
                {
                    _logger?.LogWarning("[AltatecApiService::FileBackByNhsNumberAsync] Session user or organisation not available — cannot fileback for NHS={NhsNumber}", request.NhsNumberOverride);
                    return false;
                }

                // The context carries a minimal ALTATECPatient holding only the resolved DBID, and
                // the request's requested time becomes the record time.
                var context = new FileBackContext
                {
                    Patient = new ALTATECPatient { DBId = dbId.Value },
                    Organization = organisation,
                    User = user,
                    RecordDateTime = request.RequestedDateTime
                };

                // Builds a consultation and attaches note elements made from the request's title,
                // message and SNOMED codes.
                var consultation = CreateConsultationRequest(context);
                var consultationElements = CreateNoteElements(request.Title, request.Message, request.SnomedCodes, context);
                consultation.ElementList = ElementListTypeConsultationElementCollection.FromArray(consultationElements.ToArray());

                // The medical record is built for the resolved DBID before the background task
                // starts, so the task only submits it.
                var medicalRecord = BuildMedicalRecord(request, dbId);

                return await Task.Run(() =>
                {
                    // A null COM access object ends the task with false before anything is
                    // submitted.
                    var comAccess = GetComAccessExpectSet(nameof(FileBackByNhsNumberAsync));
                    if (comAccess is null) return false;

                    LogXmlSubmission(medicalRecord);
                    // The stopwatch times only the FileRecord call, not XML logging or record
                    // building.
                    var stopwatch = Stopwatch.StartNew();
                    // Sends the session ID, the DBID as a string and the record XML, and receives
                    // an authorisation code and error information that both result logs include.
                    var returnVal = comAccess.FileRecord(_sessionId, "PASS", dbId.Value.ToString(), medicalRecord.Xml, null, out var authCode, out var errorInfo);
                    stopwatch.Stop();
                    LogSubmissionResult(stopwatch.Elapsed);
                    
                    // The return value is compared as an integer: only 1 counts as success, and
                    // any other value is logged as an error and yields false.
                    if ((int)returnVal == 1)
                    {
                        LogSuccessResponse("ALTATEC.FileRecord", returnVal, authCode, errorInfo);
                        _logger?.LogInformation("[AltatecApiService::FileBackByNhsNumberAsync] Fileback succeeded for NHS={NhsNumber}", request.NhsNumberOverride);
                        return true;
                    }

                    LogErrorResponse("ALTATEC.FileRecord", returnVal, authCode, errorInfo);
                    _logger?.LogWarning("[AltatecApiService::FileBackByNhsNumberAsync] Fileback failed for NHS={NhsNumber}", request.NhsNumberOverride);
                    return false;
                });
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[AltatecApiService::FileBackByNhsNumberAsync] Error during background fileback for NHS={NhsNumber}", request.NhsNumberOverride);
                return false;
            }
        }

        /// <summary>
        /// Checks if the patient's medical record has changed on activation.
        /// </summary>
        /// <returns>Task representing the async operation</returns>
        public async Task CheckPatientChangesOnActivation(bool forceRefresh = false)
        {
            // Only delegates to LoadPatientDetails, passing forceRefresh straight through.
            await LoadPatientDetails(forceRefresh);
        }

        #endregion Filback

        #region Event Type Factory Methods

        /// <summary>
        /// Builds a base event for the code and attaches exactly one problem link; its target gets
        /// a newly generated GUID with FileStatus "0", so each call produces a distinct link
        /// target.
        /// </summary>
        public static EventType CreateProblemEventType(AltatecUser user, DateTime recordedDateTime, SnomedCode code)
        {
            var baseEvent = CreateBaseEventType(user, recordedDateTime, snomedCode: code);

            baseEvent.ProblemLinkList = new LinkTypeCollection()
            {
                new LinkType()
                {
                    Target = new IdentType()
                    {
                        GUID = Guid.NewGuid().ToString(),
                        FileStatus = "0"
                    },
                    LinkType1 = LinkTypeLinkType.Problem
                }
            };

            baseEvent.EventType1 = EventTypeEventType.Normal;
            return baseEvent;
        }

        /// <summary>
        /// Adds nothing to CreateBaseEventType; history, social, procedure and test-request events
        /// are built identically.
        /// </summary>
        public static EventType CreateHistoryEventType(AltatecUser user, DateTime recordedDateTime, string descriptiveText = null, string displayTerm = null, SnomedCode snomedCode = null)
        {
            return CreateBaseEventType(user, recordedDateTime, descriptiveText, displayTerm, snomedCode);
        }

        /// <summary>
        /// Returns null when the code is null or its Value is missing or not parseable as a double,
        /// so callers must handle a null event.
        /// </summary>
        public static EventType CreateExaminationEventType(AltatecUser user, DateTime recordedDateTime, SnomedCode snomedCode = null)
        {
            //check value is numeric
            if (!double.TryParse(snomedCode?.Value, out double value))
            {
                return null;
            }

            // The empty descriptive text is skipped by CreateBaseEventType, and because a code is
            // supplied that method also sets DisplayTerm to snomedCode.Title.
            var examinationEvent = CreateBaseEventType(user, recordedDateTime, 
                descriptiveText:"", 
                displayTerm: $"{snomedCode.Title}, {snomedCode.Value} {snomedCode.Units}", 
                snomedCode: snomedCode); 

             // The second parse uses the same default culture as TryParse above, so it succeeds;
             // for example Value "72.5" with Units "kg" gives 72.5 kg.
             examinationEvent.NumericValue = new NumericValueType()
             {
                 Value = double.Parse(snomedCode.Value),
                 Units = snomedCode.Units
             };
             return examinationEvent;
        }

        /// <summary>
        /// snomedCode is dereferenced without a null check when reading Qualifiers, so callers must
        /// pass a code.
        /// </summary>
        public static EventType CreateFamilyHistoryEventType(AltatecUser user, DateTime recordedDateTime, SnomedCode snomedCode, string descriptiveText = null, string displayTerm = null)
        {
            var baseEvent = CreateBaseEventType(user, recordedDateTime, descriptiveText, displayTerm, snomedCode);

            // Create QualifierList for family history
            var qualifierList = new List<QualifierType>();

            if (snomedCode.Qualifiers != null)
            {
                // Qualifiers missing either their item or their group are dropped; each kept one
                // is written as a SNOMED_KEY scheme item and group pair.
                foreach (var qualifier in snomedCode.Qualifiers.Where(q => q.QualifierItem != null && q.QualifierGroup != null))
                {
                    qualifierList.Add(new QualifierType
                    {
                        QualifierItemID = new IntegerCodeType
                        {
                            Value = qualifier.QualifierItem.Code,
                            Term = qualifier.QualifierItem.Title,
                            Scheme = SNOMED_KEY
                        },
                        Group = new IntegerCodeType
                        {
                            Value = qualifier.QualifierGroup.Code,
                            Term = qualifier.QualifierGroup.Title,
                            Scheme = SNOMED_KEY
                        }
                    });
                }
            }

            // QualifierList is only created when at least one qualifier survives, so an event with
            // no usable qualifiers carries no list at all.
            if (qualifierList.Count > 0)
            {
                baseEvent.QualifierList = new QualifierTypeCollection();
                foreach (var qualifier in qualifierList)
                {
                    baseEvent.QualifierList.Add(qualifier);
                }
            }

            // Set EventType to FamilyHistory
            baseEvent.EventType1 = EventTypeEventType.FamilyHistory;
            return baseEvent;
        }

        /// <summary>
        /// Another direct pass-through to CreateBaseEventType.
        /// </summary>
        public static EventType CreateSocialEventType(AltatecUser user, DateTime recordedDateTime, string descriptiveText = null, string displayTerm = null, SnomedCode snomedCode = null)
        {
            return CreateBaseEventType(user, recordedDateTime, descriptiveText, displayTerm, snomedCode);
        }

        /// <summary>
        /// Allergy events use AllergyType rather than EventType, but they are stamped with GUIDs,
        /// date, time and author the same way as CreateBaseEventType does.
        /// </summary>
        public static AllergyType CreateAllergyEventType(AltatecUser user, DateTime recordedDateTime, string allergyType, SnomedCode snomedCode, string displayTerm = null)
        {
            // Convert.ToSByte requires allergyType to be an integer string in the range -128 to
            // 127, for example "2" gives 2; other text throws, and a null string gives 0.
            var allergyEvent = new AllergyType
            {
                RefID = Guid.NewGuid().ToString(),
                GUID = Guid.NewGuid().ToString(),
                AssignedDate = recordedDateTime.ToString(DATEFORMAT_PATTERN),
                AssignedTime = recordedDateTime.ToString("HH:mm:ss"),
                AuthorID = new IdentType
                {
                    RefID = user.RefId
                },
                OriginalAuthor = new AuthorType
                {
                    User = new IdentType
                    {
                        RefID = user.RefId
                    },
                    SystemDate = recordedDateTime.ToString(DATETIMEFORMAT_PATTERN)
                },
                AllergyType1 = Convert.ToSByte(allergyType)
            };

            // When a code is supplied, its title later replaces this display term.
            if (!string.IsNullOrEmpty(displayTerm))
            {
                allergyEvent.DisplayTerm = displayTerm;
            }

            if (snomedCode != null)
            {
                // Unlike CreateBaseEventType, both Code and TermID use the code's Title as the
                // term and never its Term.
                allergyEvent.Code = new StringCodeType
                {
                    Scheme = StringCodeTypeScheme.SNOMED_CT,
                    Value = snomedCode.Code,
                    Term = snomedCode.Title
                };

                allergyEvent.TermID = new StringCodeType
                {
                    Scheme = StringCodeTypeScheme.SNOMED_CT,
                    Value = snomedCode.Code,
                    Term = snomedCode.Title
                };

                allergyEvent.DisplayTerm = snomedCode.Title;
            }

            return allergyEvent;
        }

        /// <summary>
        /// Another direct pass-through to CreateBaseEventType.
        /// </summary>
        public static EventType CreateProcedureEventType(AltatecUser user, DateTime recordedDateTime, string descriptiveText = null, string displayTerm = null, SnomedCode snomedCode = null)
        {
            return CreateBaseEventType(user, recordedDateTime, descriptiveText, displayTerm, snomedCode);
        }

        /// <summary>
        /// Another direct pass-through to CreateBaseEventType.
        /// </summary>
        public static EventType CreateTestRequestEventType(AltatecUser user, DateTime recordedDateTime, string descriptiveText = null, string displayTerm = null, SnomedCode snomedCode = null)
        {
            return CreateBaseEventType(user, recordedDateTime, descriptiveText, displayTerm, snomedCode);
        }


        // Create a base event type with common properties
        public static EventType CreateBaseEventType(AltatecUser user, DateTime recordedDateTime, string descriptiveText = null, string displayTerm = null, SnomedCode snomedCode = null)
        {
            // RefID and GUID are two separately generated GUIDs; the time uses 24-hour HH:mm:ss,
            // while the date and system date use the shared format constants.
            var baseEvent = new EventType
            {
                RefID = Guid.NewGuid().ToString(),
                GUID = Guid.NewGuid().ToString(),
                AssignedDate = recordedDateTime.ToString(DATEFORMAT_PATTERN),
                AssignedTime = recordedDateTime.ToString("HH:mm:ss"),
                AuthorID = new IdentType
                {
                    RefID = user.RefId
                },
                OriginalAuthor = new AuthorType
                {
                    User = new IdentType
                    {
                        RefID = user.RefId
                    },
                    SystemDate = recordedDateTime.ToString(DATETIMEFORMAT_PATTERN)
                }
            };

            // Empty strings are treated like null, so the property is left unset rather than set
            // to an empty value.
            if (!string.IsNullOrEmpty(descriptiveText))
            {
                baseEvent.DescriptiveText = descriptiveText;
            }

            if (!string.IsNullOrEmpty(displayTerm))
            {
                baseEvent.DisplayTerm = displayTerm;
            }

            // The term falls back to Title when Term is null or empty; for example Term "" and
            // Title "Asthma" gives "Asthma". Supplying a code also replaces any displayTerm
            // argument with the title.
            if (snomedCode != null)
            {
                baseEvent.Code = new StringCodeType
                {
                    Scheme = StringCodeTypeScheme.SNOMED_CT,
                    Value = snomedCode.Code,
                    Term = string.IsNullOrEmpty(snomedCode.Term) ? snomedCode.Title : snomedCode.Term
                };

                baseEvent.TermID = new StringCodeType
                {
                    Scheme = StringCodeTypeScheme.SNOMED_CT,
                    Value = snomedCode.Code,
                    Term = string.IsNullOrEmpty(snomedCode.Term) ? snomedCode.Title : snomedCode.Term
                };
                baseEvent.DisplayTerm = snomedCode.Title;
            }
            return baseEvent;
        }
        /// <summary>
        /// Instance rather than static because it logs through _logger; snomedCode is dereferenced
        /// directly and must not be null.
        /// </summary>
        public EventType CreateHealthCheckEventType(AltatecUser user, DateTime recordedDateTime, SnomedCode snomedCode)
        {
            // A non-empty AssignedDate on the code is used verbatim, without parsing or
            // reformatting; otherwise the recorded date is formatted with the date pattern.
            var healthCheckEvent = new EventType
            {
                RefID = Guid.NewGuid().ToString(),
                GUID = Guid.NewGuid().ToString(),
                AssignedDate = string.IsNullOrEmpty(snomedCode.AssignedDate) ? recordedDateTime.ToString(DATEFORMAT_PATTERN) : snomedCode.AssignedDate,
                AuthorID = new IdentType
                {
                    RefID = user.RefId
                },
                OriginalAuthor = new AuthorType
                {
                    User = new IdentType
                    {
                        RefID = user.RefId
                    },
                    SystemDate = recordedDateTime.ToString(DATETIMEFORMAT_PATTERN)
                },
            };

            // Only set time when there's no date, ALTATEC wants just the date, or date and time.
            if (string.IsNullOrEmpty(snomedCode.AssignedDate))
            {
                healthCheckEvent.AssignedTime = recordedDateTime.ToString("HH:mm:ss");
            }

            healthCheckEvent.Code = new StringCodeType
            {
                Scheme = StringCodeTypeScheme.SNOMED_CT,
                Value = snomedCode.Code,
                Term = string.IsNullOrEmpty(snomedCode.Term) ? snomedCode.Title : snomedCode.Term
            };

            healthCheckEvent.TermID = new StringCodeType
            {
                Scheme = StringCodeTypeScheme.SNOMED_CT,
                Value = snomedCode.Code,
                Term = string.IsNullOrEmpty(snomedCode.Term) ? snomedCode.Title : snomedCode.Term
            };

            if (snomedCode.Qualifiers != null)
            {
                // Qualifiers are filtered as in the family-history builder, but with the literal
                // scheme "SNOMED" instead of SNOMED_KEY.
                var qualifierList = snomedCode.Qualifiers.Where(q => q.QualifierItem != null && q.QualifierGroup != null).Select(q => new QualifierType
                {
                    QualifierItemID = new IntegerCodeType
                    {
                        Value = q.QualifierItem.Code,
                        Term = q.QualifierItem.Title,
                        Scheme = "SNOMED"
                    },
                    Group = new IntegerCodeType
                    {
                        Value = q.QualifierGroup.Code,
                        Term = q.QualifierGroup.Title,
                        Scheme = "SNOMED"
                    }
                }).ToList();

                if (qualifierList.Count > 0)
                {
                    healthCheckEvent.QualifierList = new QualifierTypeCollection();
                    foreach (var qualifier in qualifierList)
                    {
                        healthCheckEvent.QualifierList.Add(qualifier);
                    }
                }
            }

            // A value that does not parse as a double is logged and NumericValue is left unset;
            // the event is still returned.
            if (snomedCode.Value is not null)
            {
                if (double.TryParse(snomedCode.Value, out double value))
                {
                    healthCheckEvent.NumericValue = new NumericValueType
                    {
                        Value = value,
                        Units = snomedCode.Units
                    };
                }
                else
                {
                    _logger.LogInformation("whoops");
                }
            }

            if (!string.IsNullOrEmpty(snomedCode.DescriptiveText))
            {
                healthCheckEvent.DescriptiveText = snomedCode.DescriptiveText;
            }
            // DisplayTerm comes from Term, not Title as in CreateBaseEventType, so it is null or
            // empty when the code has no Term.
            healthCheckEvent.DisplayTerm = snomedCode.Term;

            return healthCheckEvent;
        }

        #endregion Event Type Factory Methods
    }

  }
