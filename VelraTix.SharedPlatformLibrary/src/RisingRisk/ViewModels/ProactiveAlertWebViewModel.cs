/*
 * Connects a web-rendered proactive-care alert page to its desktop host. Public getters serialise
 * the captured presentation (user, patient, organization, analysis and SNOMED code lists) into
 * JSON for the page. HandleMessage parses the JSON messages the page sends and routes each one by
 * its type. Outcome messages go through DispatchTerminalAction, which admits one at a time and
 * only when the presentation lease grants the UI-action claim; it reopens the gate if the handler
 * ends without the lease recording completion. Handlers publish analytics events, write ledger
 * events and save the triage record unless one exists or the flow is a demo, then finish in
 * CompleteClaimedUiAction.
 */
using VelraTix.SharedPlatformLibrary.RisingRisk.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.SessionManager.Interface;
using VelraTix.Services.Interfaces;
using VelraTix.SharedPlatformLibrary.RisingRisk.Helpers;
using VelraTix.AIService.Interfaces;
using VelraTix.Core.Events;
using VelraTix.Providers.Interfaces;
using VelraTix.Core.ProactiveCare;
using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    public partial class ProactiveAlertWebViewModel
    {
        private readonly ISessionManager? _sessionManager;
        private readonly IMidaToService _apiService;
        private readonly IRisingRiskProvider _risingRiskProvider;
        private readonly IClinicalManager _clinicalManager;
        private readonly IAIService _aiService;
        private readonly IEventService _eventService;
        private readonly ILedgerService _ledgerService;
        private readonly ProactiveAlertPresentationContext _presentation;
        /// <summary>
        /// Index into Analysis.RecommendedServices that BuildPatientRecordRequest records as the
        /// chosen service. It is reset to 0 when service data is built or a silent save starts, and
        /// set by service_selected messages only after a range check. It is read and written only
        /// through Volatile.
        /// </summary>
        private int _selectedServiceIndex;
        private readonly ProactiveAlertInteractionSummary _interactions;
        private readonly DateTimeOffset _alertOpenedAt;
        /// <summary>
        /// Built on first use by the Report property, so it stays null until an alert event or the
        /// end of interactions needs it.
        /// </summary>
        private ProactiveAlertInteractionAccumulator? _report;

        // Only the first terminal action per presentation may run or even claim.
        private int _terminalActionDispatched;
        /// <summary>
        /// Task of the most recently dispatched terminal action, published with Volatile.Write and
        /// read by TerminalActionCompletion. It starts as a completed task so a reader never sees
        /// null.
        /// </summary>
        private Task _terminalActionCompletion;
        /// <summary>
        /// Set by SetPageLive and read by HostExitBlocked; volatile so each read sees the latest
        /// write.
        /// </summary>
        private volatile bool _pageLive;

        /// <summary>
        /// Codes attached to referrals and to signposts. The constructor seeds each list with one
        /// default entry, snomed_updated messages replace a whole list, and the refer, signpost and
        /// file-back handlers read the current list at the moment they run.
        /// </summary>
        private List<(string Name, string Code, bool IsQOF)> _referSnomedCodes;
        private List<(string Name, string Code, bool IsQOF)> _signpostSnomedCodes;

        /// <summary>
        /// Upper bound on the send-to-triage note after trimming; a longer note is cut to its first
        /// 500 characters before it reaches the ledger payload.
        /// </summary>
        private const int SendToTriageNoteMaxLength = 500;

        /// <summary>
        /// Every dependency is required, and a null one throws ArgumentNullException. The
        /// presentation context is captured once here from the session manager and the clinical
        /// system, and the open time is stamped here. Getters and handlers read the context
        /// captured at construction, and the interaction report measures from this moment.
        /// </summary>
        public ProactiveAlertWebViewModel(
            ISessionManager sessionManager,
            IMidaToService apiService,
            IRisingRiskProvider risingRiskProvider,
            IClinicalManager clinicalManager,
            IAIService aiService,
            IEventService eventService,
            ILedgerService ledgerService)
        {
            _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
            _apiService = apiService ?? throw new ArgumentNullException(nameof(apiService));
            _risingRiskProvider = risingRiskProvider ?? throw new ArgumentNullException(nameof(risingRiskProvider));
            _clinicalManager = clinicalManager ?? throw new ArgumentNullException(nameof(clinicalManager));
            _aiService = aiService ?? throw new ArgumentNullException(nameof(aiService));
            _eventService = eventService ?? throw new ArgumentNullException(nameof(eventService));
            _ledgerService = ledgerService ?? throw new ArgumentNullException(nameof(ledgerService));
            _presentation = ProactiveAlertPresentationContext.Capture(sessionManager ?? throw new ArgumentNullException(nameof(sessionManager)), clinicalManager.ClinicalSystem);
            _interactions = new ProactiveAlertInteractionSummary();
            _alertOpenedAt = DateTimeOffset.UtcNow;
            _terminalActionCompletion = Task.CompletedTask;
            _referSnomedCodes = new List<(string, string, bool)>
            {
                ("Referral to social prescribing service", "871731000000106", false)
            };
            _signpostSnomedCodes = new List<(string, string, bool)>
            {
                ("Signposting to social prescribing service", "1084281000000109", false)
            };
        }

        // True when the patient's triage record already exists server-side.
        // Gates the record save so a reopen doesn't POST a second record.
        private bool IsExistingTriagePresentation => _presentation.Analysis.ExistingTriageRecordId.HasValue || _presentation.Lease.SavedTriageRecordId.HasValue;

        /// <summary>
        /// Builds the ledger-facing interaction accumulator on first access from presentation
        /// values and the construction time. LazyInitializer stores only one instance even if two
        /// callers race, so HandleAlertEvent and EndInteractionReport work on the same accumulator.
        /// </summary>
        private ProactiveAlertInteractionAccumulator Report => LazyInitializer.EnsureInitialized(ref _report, () => new ProactiveAlertInteractionAccumulator(
            _presentation.FlowId,
            _presentation.Analysis.Cohort,
            _presentation.ClinicalSystem.ToString(),
            _presentation.User.JobRole,
            SafeInformationalVersion(),
            _presentation.Organization.NorriFen,
            _presentation.Organization.Code,
            _alertOpenedAt));

        /// <summary>
        /// Host-close guard input. True only while the alert page is live and no
        /// interaction summary has been emitted.
        /// </summary>
        public bool HostExitBlocked => _pageLive && !_interactions.Emitted;

        /// <summary>
        /// Demo alert: run the full popout flow, but record nothing — no ledger
        /// audit, no triage record, no submissions. Write paths consult this.
        /// </summary>
        public bool IsDemo => ProactiveAlertDemo.IsDemoFlow(_presentation.FlowId);

        /// <summary>
        /// Logs that a write was skipped for a demo flow and returns true. A caller that uses the
        /// result as a submission outcome therefore continues down its success branch;
        /// HandleCompleteReferAsync, for example, then ends interactions as referred and completes
        /// the UI action.
        /// </summary>
        private static bool DemoNotSent(string what)
        {
            Serilog.Log.Information("[{Source}] DEMO alert: {What} not sent (ProactiveAlertDemo)",
                nameof(ProactiveAlertWebViewModel), what);
            return true;
        }

        /// <summary>
        /// Only a change of state is logged; a repeat call with the same value returns at once.
        /// HandleMessage calls this with true on every message whose type it reads, so after the
        /// first message the call does nothing.
        /// </summary>
        public void SetPageLive(bool live)
        {
            if (_pageLive == live)
            {
                return;
            }
            _pageLive = live;
            Serilog.Log.Information("[{Source}] Alert page live: {Live}; host exit {State}",
                nameof(ProactiveAlertWebViewModel), live, HostExitBlocked ? "blocked" : "open");
        }

        /// <summary>
        /// Any exception from the version lookup becomes an empty string, so building Report cannot
        /// fail over a version read.
        /// </summary>
        private static string SafeInformationalVersion()
        {
            try { return Core.Helpers.SystemHelpers.GetInformationalVersion(); }
            catch (Exception) { return string.Empty; }
        }

        private Core.ProactiveCare.PatientLoadTrace? PresentedLoad => _presentation.Patient?.ProactiveCareLoad;

        /// <summary>
        /// Journal a surfacing follow-up, best-effort. Never throws.
        /// </summary>
        private void JournalFollowup(string reason, string outcome = "info")
        {
            // A presentation with no patient or no load trace makes the null-conditional skip the
            // call. Any exception from the trace is logged as a warning, so handler flows can
            // journal without a try block of their own.
            try
            {
                PresentedLoad?.Followup(reason, outcome, null);
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Audit follow-up {Reason} could not be journaled",
                    nameof(ProactiveAlertWebViewModel), reason);
            }
        }

        /// <summary>
        /// Lets internal callers await the last dispatched terminal action. Handler failures are
        /// logged inside RunTerminalActionAsync rather than surfacing through this task.
        /// </summary>
        internal Task TerminalActionCompletion => Volatile.Read(ref _terminalActionCompletion);

        /// <summary>
        /// Reads the lease's current owner on each access; DispatchTerminalAction reads it both
        /// before and after trying to claim.
        /// </summary>
        internal ProactiveAlertPresentationOwner PresentationOwner => _presentation.Lease.Owner;

        /// <summary>Raised when the clinician closes the alert via any action button.</summary>
        public event EventHandler? CloseRequested;

        /// <summary>Raised when a Complete action finishes; carries a JSON result for the page.</summary>
        public event EventHandler<string>? CompleteResultReady;

        /// <summary>Raised when a file-back completes; carries a JSON result for the page.</summary>
        public event EventHandler<string>? FileBackResultReady;

        /// <summary>Raised when a detail panel opens or closes and the host window should grow/shrink.</summary>
        public event EventHandler<bool>? WindowSizeChangeRequested;

        /// <summary>Raised when the rendered alert reports its document height. Carries CSS pixels.</summary>
        public event EventHandler<double>? ContentHeightReported;

        #region Payload Builder

        /// <summary>
        /// Builds the JSON sent to the server side of the page session. Cohort and flow id come
        /// from the raw payload only when it is a JsonNode; any other object, or null, gives empty
        /// strings for both. The remaining fields, including the auth token and the Demo flag, come
        /// from the captured presentation.
        /// </summary>
        public string BuildServerPayloadJson(object? rawPayload)
        {
            var rawNode = rawPayload as JsonNode;
            var (cohort, flowId) = ExtractCohort(rawNode);

            var ctx = _presentation;

            // Environment identifies the deployment for the session
            string environment = "prod";

            var serverPayload = new ServerPayload
            {
                Cohort = cohort,
                FlowId = flowId,
                Environment = environment,
                OdsCode = ctx.Organization.Code,
                BearerToken = ctx.AuthToken,
                User = ctx.User,
                Patient = ctx.Patient,
                Organization = ctx.Organization,
                Demo = IsDemo
            };

            return JsonSerializer.Serialize(serverPayload);
        }

        /// <summary>
        /// Read the first top-level property of the payload: its key selects the
        /// cohort and its value is the flow id.
        /// </summary>
        private static (string Cohort, string FlowId) ExtractCohort(JsonNode? rawPayload)
        {
            // Only the first property is read. {"core20plus5": "abc", ...} yields ("Core20Plus5",
            // "abc") because the key comparison ignores case, while any other first key yields
            // ("WorkAndHealth", value). An empty object or a null payload gives two empty strings,
            // and a null property value becomes an empty flow id.
            var root = rawPayload?.AsObject();
            if (root == null)
                return (string.Empty, string.Empty);

            foreach (var kvp in root)
            {
                var key = kvp.Key;
                var value = kvp.Value?.GetValue<string>() ?? string.Empty;

                string detectedCohort = key.Equals("Core20Plus5", StringComparison.OrdinalIgnoreCase)
                    ? "Core20Plus5"
                    : "WorkAndHealth";

                return (detectedCohort, value);
            }

            return (string.Empty, string.Empty);
        }

        #endregion

        public string GetHeaderDataJson()
        {
            // Builds the header greeting from the clinician's first name and the patient's full
            // name, with a fixed sub-line.
            var firstName = _presentation.User.FirstName;
            var patientName = _presentation.Patient.FullName;
            var data = new
            {
                greeting = $"{firstName}, review Core20PLUS5 support for {patientName}",
                sub_generic = "Part of your PCN's DES responsibilities"
            };

            return JsonSerializer.Serialize(data);
        }

        /// <summary>
        /// Builds the service cards for the page, with two side effects: it resets the selected
        /// service to index 0, and it starts a background triage-record save with reason None. Each
        /// call goes through SavePatientRecordFireAndForget, which returns early once
        /// IsExistingTriagePresentation is true.
        /// </summary>
        public string GetServiceDataJson()
        {
            var ctx = _presentation;
            var response = ctx.Analysis;
            var recommendedServices = response?.RecommendedServices;

            // With no services, the JSON carries an empty array and no save is started.
            if (recommendedServices == null || recommendedServices.Count == 0)
            {
                Serilog.Log.Warning("[{Source}] No recommended services available", nameof(ProactiveAlertWebViewModel));
                return JsonSerializer.Serialize(new { services = Array.Empty<object>(), serviceNameMapping = (string?)null });
            }

            // Ids are positions in RecommendedServices written as strings, so a service_selected
            // message can send one back and HandleServiceSelected indexes the same list.
            // Description takes the first sentence of the HTML and falls back to the long reason
            // only when the description is null or blank. The short-reason chips are joined with
            // no separator, so ["Low income", "Isolated"] becomes "Low incomeIsolated".
            var services = recommendedServices.Select((svc, idx) => new
            {
                id = idx.ToString(),                        // 0-based index for JS tracking
                title = svc.Title ?? "",
                org = "",
                description = ExtractFirstSentence(svc.Description) ?? svc.WhyRecommended?.Reason ?? "",
                reason = string.Concat(svc.WhyRecommended?.ReasonShort ?? new List<string>()) ?? "",
                listingId = svc.ListingId ?? "",
                url = GetServiceUrl(svc),
                tags = svc.Tags ?? new List<string>(),
                micropitch = svc.MicroPitch ?? "",
                canRefer = svc.CanRefer,
                canSignpost = svc.CanSignPost,
                canBoth = svc.CanRefer && svc.CanSignPost,
                tooltip = svc.Tooltip,
                referralForm = svc.ReferralForm != null ? new
                {
                    accessCriteria = svc.ReferralForm.AccessCriteria ?? "",
                    standardQuestions = svc.ReferralForm.StandardReferralQuestions.Select(q => new
                    {
                        id = q.Id,
                        required = q.Required,
                        question = new { id = q.ReferralQuestion.Id, sectionId = q.ReferralQuestion.ReferralFormSectionId, typeId = q.ReferralQuestion.ReferralQuestionTypeId, label = q.ReferralQuestion.Label, field = q.ReferralQuestion.ProfessionalFormField },
                        options = q.ListingReferralQuestionOptions.Select(o => new { id = o.Id, title = o.Title, enabled = o.IsEnabled, custom = o.Custom })
                    }),
                    customQuestions = svc.ReferralForm.CustomReferralQuestions.Select(q => new
                    {
                        id = q.Id,
                        required = q.Required,
                        question = new { id = q.ReferralQuestion.Id, sectionId = q.ReferralQuestion.ReferralFormSectionId, typeId = q.ReferralQuestion.ReferralQuestionTypeId, label = q.ReferralQuestion.Label, field = q.ReferralQuestion.ProfessionalFormField },
                        options = q.ListingReferralQuestionOptions.Select(o => new { id = o.Id, title = o.Title, enabled = o.IsEnabled, custom = o.Custom })
                    })
                } : null
            }).ToList();

            Volatile.Write(ref _selectedServiceIndex, 0);

            // The save runs in the background with the analysis explanation as WhyHelp. The
            // request is built before this call returns, while the index is still 0, so the record
            // names the first recommended service.
            SavePatientRecordFireAndForget(RisingRiskOptOutReason.None, response?.PatientNeedsSummary?.Explanation ?? "");

            return JsonSerializer.Serialize(new { services, defaultServiceId = "0", quickFillEnabled = _presentation.QuickFillEnabled });
        }



        public string GetSeeWhyDataJson()
        {
            var ctx = _presentation;

            var response = ctx.Analysis;
            // A blank patient first name falls back to "this patient" in the heading. With no
            // analysis, the page gets empty tab arrays. Otherwise each recommended service gets
            // one entry with the same string index as its service card, so the page can match the
            // two.
            var firstName = string.IsNullOrWhiteSpace(ctx.Patient.FirstName) ? "this patient" : ctx.Patient.FirstName;

            if (response == null)
            {
                Serilog.Log.Warning("[{Source}] No analysis available for see-why data", nameof(ProactiveAlertWebViewModel));
                return JsonSerializer.Serialize(new { servicesTab = Array.Empty<object>(), signpostsTab = Array.Empty<object>() });
            }

            var patientNeeds = new { title = "Why " + firstName + " might benefit from support", content = response.PatientNeedsSummary.Explanation };
            var services = (response.RecommendedServices ?? new List<RecommendedService>()).Select((svc, idx) => new
            {
                serviceId = idx.ToString(),
                title = $"Why this service ({svc.Title})",
                content = svc.WhyRecommended.Reason,
                tooltip = string.Empty,
                microPitch = svc.MicroPitch ?? ""
            }).ToList();

            return JsonSerializer.Serialize(new
            {
                patient = patientNeeds,
                services,
                defaultServiceId = "0",
                subTitle = "Refer the patient directly to this service, or signpost them with information they can follow up on themselves."
            });
        }

        public string GetSignpostDataJson()
        {
            var ctx = _presentation;

            var response = ctx.Analysis;
            var patient = ctx.Patient;
            var user = ctx.User;

            // All recommended services as flat rows; the first one is preselected.
            var services = (response?.RecommendedServices ?? new List<RecommendedService>()).Select((svc, idx) => new
            {
                id = idx.ToString(),
                listingId = svc.ListingId ?? "",
                title = svc.Title ?? "",
                selected = idx == 0,
                canRefer = svc.CanRefer,
                canSignpost = svc.CanSignPost,
                canBoth = svc.CanBoth
            }).ToList();

            // Phone entries from every number on the patient's record
            var phoneEntriesList = new List<(string number, string type)>();
            // Each non-empty number on the record becomes an entry tagged with its source field; a
            // number repeated across the three fields stays as separate entries.
            if (!string.IsNullOrEmpty(patient?.PhoneNumber)) phoneEntriesList.Add((patient.PhoneNumber, "Phone"));
            if (!string.IsNullOrEmpty(patient?.WorkNumber)) phoneEntriesList.Add((patient.WorkNumber, "Work"));
            if (!string.IsNullOrEmpty(patient?.AlternateNumber)) phoneEntriesList.Add((patient.AlternateNumber, "Alternate"));

            var phoneEntries = phoneEntriesList.Select(entry =>
            {
                var parsed = PhoneNumberHelper.Parse(entry.number);
                // A number counts as a UK mobile when the parsed dialing code is exactly "+44" and
                // the local part, with spaces removed, starts with 7. A number parsed to "+44" and
                // "7700 900123" qualifies; a +44 number whose local part starts with 2 does not.
                bool isUk = parsed.LocalNumber.Replace(" ", "").StartsWith("7") && parsed.DialingCode == "+44";
                return new
                {
                    value = parsed.Raw,
                    dialingCode = parsed.DialingCode,
                    localNumber = parsed.LocalNumber,
                    countryCode = parsed.CountryCode,
                    country = parsed.CountryName,
                    flag = parsed.Flag,
                    type = entry.type,
                    isUkMobile = isUk
                };
            }).ToList();

            var primaryService = response?.RecommendedServices?.FirstOrDefault();

            // Default personalised message.
            var serviceName = primaryService?.Title ?? "";
            // Default message that the page shows for editing. It names only the first recommended
            // service, and a missing patient or clinician part becomes an empty string, so a
            // clinician with no title gets a signature that starts with a space.
            var sr = $@"Hi {patient?.FirstName ?? ""},

Following our conversation, I thought you might benefit from accessing a local service we work with. Many people in similar situations have found it helpful and have gone on to get support from it.

If you would like to take a look, the link below explains what the service offers and how to get in touch. Most people find it easiest to make contact directly.

Service details:
{serviceName}

Best wishes,
{user?.Title ?? ""} {user?.FirstName ?? ""} {user?.LastName ?? ""}";

            return JsonSerializer.Serialize(new
            {
                services,
                clinicalSystemEmail = patient?.Email ?? "",
                phoneEntries,
                snomedEnabled = _presentation.WhatsappEnabled,
                clinicianName = !string.IsNullOrEmpty(user?.FullName) ? user.FullName : "a healthcare provider",
                personalizedMessage = sr,
                patientFirstName = patient?.FirstName ?? "",
                patientLastName = patient?.LastName ?? "",
                clinicianTitle = user?.Title ?? "",
                clinicianFirstName = user?.FirstName ?? "",
                clinicianLastName = user?.LastName ?? ""
            });
        }

        /// <summary>
        /// Maps clinician, organization and patient fields to form field keys. A key is added only
        /// when its value is non-empty, so the JSON object leaves out unknown fields instead of
        /// sending blanks.
        /// </summary>
        public string GetReferralPrefillDataJson()
        {
            var patient = _presentation.Patient;
            var user = _presentation.User;
            var organization = _presentation.Organization;

            var prefill = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(user?.Email)) prefill["guest_email"] = user.Email;
            if (!string.IsNullOrEmpty(user?.FirstName)) prefill["guest_first_name"] = user.FirstName;
            if (!string.IsNullOrEmpty(user?.LastName)) prefill["guest_last_name"] = user.LastName;
            if (!string.IsNullOrEmpty(user?.JobRole)) prefill["referral[relation_to_person]"] = user.JobRole;
            if (!string.IsNullOrEmpty(organization?.Name)) prefill["guest_organization"] = organization.Name;

            if (!string.IsNullOrEmpty(patient?.FirstName)) prefill["referral[first_name]"] = patient.FirstName;
            if (!string.IsNullOrEmpty(patient?.LastName)) prefill["referral[last_name]"] = patient.LastName;
            // Birth dates pass through FormatDateForInput, which rewrites the two accepted formats
            // as yyyy-MM-dd.
            if (!string.IsNullOrEmpty(patient?.DateOfBirth)) prefill["referral[birth]"] = FormatDateForInput(patient.DateOfBirth);
            if (!string.IsNullOrEmpty(patient?.Email)) prefill["referral[email_address]"] = patient.Email;
            if (!string.IsNullOrEmpty(patient?.PhoneNumber)) prefill["referral[phone]"] = patient.PhoneNumber;
            if (!string.IsNullOrEmpty(patient?.AddressLine1)) prefill["referral[address]"] = patient.AddressLine1;
            if (!string.IsNullOrEmpty(patient?.AddressLine2)) prefill["referral[address_2]"] = patient.AddressLine2;
            if (!string.IsNullOrEmpty(patient?.City)) prefill["referral[city]"] = patient.City;
            if (!string.IsNullOrEmpty(patient?.PostCode)) prefill["referral[postcode]"] = patient.PostCode;
            if (!string.IsNullOrEmpty(patient?.GP)) prefill["referral[gp_surgery]"] = patient.GP;
            if (!string.IsNullOrEmpty(patient?.NHSNumber)) prefill["referral[nhs]"] = patient.NHSNumber;

            return JsonSerializer.Serialize(prefill);
        }

        /// <summary>
        /// Accepts day-first slashed dates or ISO dates under the invariant culture. "03/07/1980"
        /// becomes "1980-07-03" and "1980-07-03" stays as it is, while any other shape, such as
        /// "3/7/1980", is returned as given.
        /// </summary>
        private static string FormatDateForInput(string dateStr)
        {
            string[] formats = { "dd/MM/yyyy", "yyyy-MM-dd" };
            if (DateTime.TryParseExact(dateStr, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime result))
                return result.ToString("yyyy-MM-dd");
            return dateStr;
        }

        /// <summary>
        /// Serialises the current refer and signpost lists, so after a snomed_updated message it
        /// returns the page's replacement list rather than the constructor defaults.
        /// </summary>
        public string GetDefaultSnomedCodesJson()
        {
            return JsonSerializer.Serialize(new
            {
                referCodes = _referSnomedCodes.Select(c => new { label = c.Item1, code = c.Item2, isQOF = c.Item3 }).ToList(),
                signpostCodes = _signpostSnomedCodes.Select(c => new { label = c.Item1, code = c.Item2, isQOF = c.Item3 }).ToList()
            });
        }

        /// <summary>
        /// SNOMED codes already recorded on the patient's chart.
        /// </summary>
        public string GetExistingSnomedCodesJson()
        {
            // Reads ExistingSnomedCodes from the captured presentation; this method makes no new
            // query to the clinical system.
            return JsonSerializer.Serialize(_presentation.ExistingSnomedCodes
                .Select(c => new { label = c.Item1, code = c.Item2, isQOF = c.Item3 })
                .ToList());
        }

        /// <summary>
        /// Started from HandleMessage without being awaited, so results reach the page only through
        /// SnomedSearchResultReady. A query under three characters is answered with an empty array
        /// without searching, and so is a search that fails with a non-cancellation exception.
        /// After the await, a cancelled context token ends the search with a log line and no event,
        /// and a presentation owned by background triage returns without raising one.
        /// </summary>
        private async Task HandleSnomedSearchAsync(JsonElement root)
        {
            var payload = root.GetProperty("payload");
            var query = payload.GetProperty("query").GetString() ?? "";

            Serilog.Log.Information("[{Source}] SNOMED search requested: {Query}", nameof(ProactiveAlertWebViewModel), query);

            // Return empty immediately for short queries
            if (query.Length < 3)
            {
                SnomedSearchResultReady?.Invoke(this, "[]");
                return;
            }

            try
            {
                var results = await SnomedChecker.SearchSnomedItems(query);
                _presentation.Lease.ContextToken.ThrowIfCancellationRequested();
                if (_presentation.Lease.Owner == ProactiveAlertPresentationOwner.BackgroundTriage)
                {
                    return;
                }

                var json = JsonSerializer.Serialize(results.Select(r => new
                {
                    label = r.Text ?? "",
                    code = r.SnomedCode ?? "",
                    isQOF = false
                }));

                SnomedSearchResultReady?.Invoke(this, json);
            }
            catch (OperationCanceledException) when (_presentation.Lease.ContextToken.IsCancellationRequested)
            {
                Serilog.Log.Information("[{Source}] SNOMED search cancelled because presentation context changed",
                    nameof(ProactiveAlertWebViewModel));
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[{Source}] SNOMED search failed for query: {Query}", nameof(ProactiveAlertWebViewModel), query);
                SnomedSearchResultReady?.Invoke(this, "[]");
            }
        }

        public string GetFooterDataJson()
        {
            // A missing duration gives null for both fields rather than a label for zero.
            long? ms = _presentation.Analysis?.AnalysisDurationMs;
            string? label = ms.HasValue ? FormatDurationLabel(ms.Value) : null;
            return JsonSerializer.Serialize(new { aiProcessedMs = ms, processingLabel = label });
        }

        /// <summary>
        /// Under a minute the label shows seconds to one decimal; otherwise it shows minutes
        /// rounded to one decimal. 12345 ms gives "12.3s" and 90000 ms gives "1.5m", while 60000 ms
        /// falls into the minute branch as "1m".
        /// </summary>
        private static string FormatDurationLabel(long ms)
        {
            double seconds = ms / 1000.0;
            if (seconds < 60.0)
                return $"{seconds:F1}s";

            double minutes = Math.Round(seconds / 60.0, 1);
            return $"{minutes}m";
        }

        /// <summary>
        /// These value strings are what the page can send back as payload.reason. The handlers
        /// parse reason tags with Enum.TryParse and turn any tag that fails to parse into None.
        /// </summary>
        public string GetIgnoreOptionsJson()
        {
            var reasons = new[]
            {
                new { value = "NoTime", label = "No time / not the right appointment" },
                new { value = "PatientDecline", label = "Patient decline / Not ready" },
                new { value = "IncorrectService", label = "Inappropriate suggestion" }
            };
            return JsonSerializer.Serialize(reasons);
        }

        /// <summary>
        /// Handle messages from the WebView2 page (JS → .NET).
        /// Sent as JSON: { type: "proceed"|"ignore"|"close"|..., payload: {...} }
        /// </summary>
        public void HandleMessage(string json)
        {
            try
            {
                // Parse failures, a missing type property and any exception from a synchronous
                // handler all land in the catch below, where they are logged with the raw message.
                // The document is disposed when this method returns, which is why handlers that
                // continue after an await receive a cloned root.
                using var doc = JsonDocument.Parse(json);
                var root = doc.RootElement;
                var action = root.GetProperty("type").GetString();

                // Any bridge message shows the page is live and receiving.
                SetPageLive(true);

                // Outcome messages go through DispatchTerminalAction. snomed_updated,
                // service_selected, panel_state_changed, alert_event and content_height run
                // synchronously on the parsed root, while quickfill and snomed_search are started
                // without being awaited.
                switch (action)
                {
                    case "ignore":
                        DispatchTerminalAction(action, root, HandleIgnoreAsync);
                        break;
                    case "send_to_triage":
                        DispatchTerminalAction(action, root, HandleSendToTriageAsync);
                        break;
                    case "close":
                        DispatchTerminalAction(action, root, HandleCloseAsync);
                        break;
                    case "complete_refer":
                        DispatchTerminalAction(action, root, HandleCompleteReferAsync);
                        break;
                    case "complete_signpost":
                        DispatchTerminalAction(action, root, HandleCompleteSignpostAsync);
                        break;
                    case "complete_no_action":
                        DispatchTerminalAction(action, root, HandleCompleteNoActionAsync);
                        break;
                    case "snomed_updated":
                        HandleSnomedUpdated(root);
                        break;
                    case "service_selected":
                        HandleServiceSelected(root);
                        break;
                    case "quickfill":
                        _ = HandleQuickFillAsync();
                        break;
                    case "snomed_search":
                        _ = HandleSnomedSearchAsync(root.Clone());
                        break;
                    case "close_window":
                        // Closing the window this way ends interaction tracking and raises
                        // CloseRequested directly, with no terminal action, no lease claim and no
                        // record save.
                        EndInteractions("close_window");
                        CloseRequested?.Invoke(this, EventArgs.Empty);
                        break;
                    case "proactive_care_fileback_requested":
                        DispatchTerminalAction(action, root, HandleProactiveCareFilebackRequestedAsync);
                        break;
                    case "panel_state_changed":
                        HandlePanelStateChanged(root);
                        break;
                    case "alert_event":
                        HandleAlertEvent(root);
                        break;
                    case "content_height":
                        HandleContentHeight(root);
                        break;
                    default:
                        Serilog.Log.Warning("[{Source}] Unknown message type: {Type}", nameof(ProactiveAlertWebViewModel), action);
                        break;
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[{Source}] Failed to handle JS message: {Json}", nameof(ProactiveAlertWebViewModel), json);
            }
        }

        /// <summary>
        /// Admits a terminal action in two steps: an atomic flag stops a second action while one is
        /// admitted, and then the lease decides whether this presentation owns the UI action.
        /// </summary>
        private void DispatchTerminalAction(
            string action,
            JsonElement root,
            Func<JsonElement, Task> handler)
        {
            // CompareExchange moves the flag from 0 to 1 and returns the old value, so when two
            // clicks race, exactly one sees 0 and continues. The other is logged and journalled as
            // suppressed.
            if (Interlocked.CompareExchange(ref _terminalActionDispatched, 1, 0) != 0)
            {
                Serilog.Log.Warning("[{Source}] Duplicate terminal action suppressed: {Action}",
                    nameof(ProactiveAlertWebViewModel), action);
                JournalFollowup("alert_action_suppressed");
                return;
            }

            // The page click only proposes a CTA. The presentation lease decides
            // whether this presentation may claim the UI action.
            var owner = PresentationOwner;
            // There are three cases. If the presentation is unclaimed and the claim succeeds, the
            // owner becomes UiAction. If it is unclaimed and the claim fails, the owner is read
            // again to see who holds it. If it is already owned, that owner is used, which lets a
            // retry proceed once this presentation has claimed. Any owner other than UiAction is
            // suppressed below, and that path leaves the flag set.
            if (owner == ProactiveAlertPresentationOwner.Unclaimed && !_presentation.Lease.TryClaimUiAction())
            {
                owner = PresentationOwner;
            }
            else if (owner == ProactiveAlertPresentationOwner.Unclaimed)
            {
                owner = ProactiveAlertPresentationOwner.UiAction;
            }

            if (owner != ProactiveAlertPresentationOwner.UiAction)
            {
                Serilog.Log.Information("[{Source}] Terminal action {Action} suppressed; presentation owner is {Owner}",
                    nameof(ProactiveAlertWebViewModel), action, owner);
                JournalFollowup("alert_action_suppressed");
                return;
            }

            // The session is flagged as actioned before the handler starts, so the flag is set
            // even if the handler later fails or returns early.
            _sessionManager.RisingRiskActioned = true;

            // Detach the root from its JsonDocument before the handler crosses an await.
            var detachedRoot = root.Clone();
            var completion = RunTerminalActionAsync(action, detachedRoot, handler);
            // RunTerminalActionAsync runs synchronously up to its first pending await, so a
            // handler with no await, such as HandleCloseAsync, has already finished by the time
            // this write publishes the task.
            Volatile.Write(ref _terminalActionCompletion, completion);
        }

        /// <summary>
        /// Wraps a handler so nothing it throws escapes. A context token cancelled before the
        /// handler starts, or any OperationCanceledException inside it, is logged as a
        /// cancellation; any other exception is logged as a failure.
        /// </summary>
        private async Task RunTerminalActionAsync(
            string action,
            JsonElement root,
            Func<JsonElement, Task> handler)
        {
            try
            {
                _presentation.Lease.ContextToken.ThrowIfCancellationRequested();
                await handler(root);
            }
            catch (OperationCanceledException)
            {
                Serilog.Log.Information("[{Source}] Terminal action cancelled because presentation context changed: {Action}",
                    nameof(ProactiveAlertWebViewModel), action);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[{Source}] Terminal action failed: {Action}", nameof(ProactiveAlertWebViewModel), action);
            }
            finally
            {
                // The flag is cleared whenever the lease has not recorded completion. This covers
                // failures, cancellations and handlers that return early, such as the
                // not-rising-risk branch of HandleIgnoreAsync, so the page can send the action
                // again. Once CompleteClaimedUiAction has marked completion, the flag stays set
                // and every later terminal action is suppressed.
                if (!_presentation.Lease.UiActionCompleted)
                {
                    // A failure before completion may retry.
                    Volatile.Write(ref _terminalActionDispatched, 0);
                }
            }
        }

        /// <summary>
        /// A missing flag counts as closed. A present flag that isn't a JSON boolean makes
        /// GetBoolean throw, which HandleMessage logs. Any one open panel asks the host to expand;
        /// only all three closed asks it to shrink.
        /// </summary>
        private void HandlePanelStateChanged(JsonElement root)
        {
            var payload = root.GetProperty("payload");
            var seeWhyOpen = payload.TryGetProperty("see_why_open", out var seeWhy) && seeWhy.GetBoolean();
            var proactiveCareOpen = payload.TryGetProperty("proactive_care_open", out var proactive) && proactive.GetBoolean();
            var serviceOverviewOpen = payload.TryGetProperty("service_overview_open", out var serviceOverview) && serviceOverview.GetBoolean();
            bool expand = seeWhyOpen || proactiveCareOpen || serviceOverviewOpen;

            Serilog.Log.Debug("[{Source}] Panel state changed — see_why={SeeWhy}, proactive_care={ProactiveCare}, service_overview={ServiceOverview} → {Action}",
                nameof(ProactiveAlertWebViewModel), seeWhyOpen, proactiveCareOpen, serviceOverviewOpen, expand ? "expand" : "shrink");

            // Any open detail panel requests the expanded host size.
            WindowSizeChangeRequested?.Invoke(this, expand);
        }

        /// <summary>
        /// Parsing payload.height is left to ProactiveAlertWindowSizing; a message it rejects is
        /// ignored with a debug log and raises nothing.
        /// </summary>
        private void HandleContentHeight(JsonElement root)
        {
            if (!ProactiveAlertWindowSizing.TryParseContentHeight(root, out var height))
            {
                Serilog.Log.Debug("[{Source}] content_height message without a usable payload.height; ignored", nameof(ProactiveAlertWebViewModel));
                return;
            }
            Serilog.Log.Debug("[{Source}] Content height reported: {Height}", nameof(ProactiveAlertWebViewModel), height);
            ContentHeightReported?.Invoke(this, height);
        }

        /// <summary>
        /// Files the refer or signpost outcome back to the clinical system, using the current code
        /// list for that action, then reports a JSON result to the page through
        /// FileBackResultReady. Only a successful file-back completes the UI action. A failure
        /// reports its message and leaves the terminal flag to be cleared, so the page can retry.
        /// </summary>
        private async Task HandleProactiveCareFilebackRequestedAsync(JsonElement root)
        {
            var payload = root.GetProperty("payload");
            var action = payload.TryGetProperty("action", out var actionProp) ? actionProp.GetString() ?? "" : "";
            // record_id is echoed back in the result, and without it the result carries 0. A
            // record_id that isn't a JSON number makes GetInt32 throw before anything is filed.
            var recordId = payload.TryGetProperty("record_id", out var recordIdProp) ? recordIdProp.GetInt32() : 0;
            var flowId = payload.TryGetProperty("flow_id", out var flowProp) ? flowProp.GetString() ?? "" : "";
            var serviceName = payload.TryGetProperty("service_name", out var serviceProp) ? serviceProp.GetString() ?? "" : "";
            var cohort = payload.TryGetProperty("cohort", out var cohortProp) ? cohortProp.GetString() ?? "" : "";

            var patient = _presentation.Patient;
            var user = _presentation.User;
            var effectiveNhsNumber = patient.NHSNumber;
            var patientName = string.IsNullOrWhiteSpace(patient.FullName) ? "the patient" : patient.FullName;
            var clinicianName = !string.IsNullOrEmpty(user.FullName) ? user.FullName : "A clinician";

            bool isRefer = action == "refer";
            // Any action other than "refer" is treated as a signpost. With action "refer" and
            // cohort "CORE20PLUS5", the title is "Core20PLUS5 Referral" and the description reads
            // "<clinician> referred <patient> to <service> via the Core20PLUS5 proactive care
            // alert."; any other cohort, including an empty one, is labelled Work and Health.
            var cohortLabel = cohort.Equals("core20plus5", StringComparison.OrdinalIgnoreCase)
                    ? "Core20PLUS5"
                    : "Work and Health";
            string snomedTitle = $"{cohortLabel} {(isRefer ? "Referral" : "Signpost")}";
            string snomedDescription = $"{clinicianName} {(isRefer ? "referred" : "signposted")} {patientName} to {serviceName} via the {cohortLabel} proactive care alert.";
            var snomedCodes = isRefer ? _referSnomedCodes : _signpostSnomedCodes;

            Serilog.Log.Information("[{Source}] File-back requested — action: {Action}, recordId: {RecordId}, flowId: {FlowId}, service: {Service}",
                nameof(ProactiveAlertWebViewModel), action, recordId, flowId, serviceName);

            string? errorMessage = null;
            bool success = false;

            // Without an NHS number no request is made, but the page still receives a failed
            // result that carries this message.
            if (string.IsNullOrWhiteSpace(effectiveNhsNumber))
            {
                errorMessage = "File-back skipped — no NHS number available for this patient.";
                Serilog.Log.Warning("[{Source}] File-back skipped — no NHS number for {PatientName}",
                    nameof(ProactiveAlertWebViewModel), patientName);
                JournalFollowup("alert_fileback_failed", "failed");
            }
            else
            {
                try
                {
                    var request = new FilebackRequest(
                        snomedTitle,
                        snomedDescription,
                        snomedCodes.Select(c => new SnomedCode(c.Item1, c.Item2, "")).ToList(),
                        "velratix_proactive_care")
                        .WithPatient(effectiveNhsNumber)
                        .WithClinician(user);

                    // The context token is passed to the call, so a cancellation during it
                    // surfaces as OperationCanceledException. The filter below rethrows it only
                    // when this presentation's token is cancelled, and in that case no result
                    // event is raised.
                    success = await _clinicalManager.Fileback(request, _presentation.ClinicalSystem, _presentation.Lease.ContextToken);

                    if (success)
                    {
                        Serilog.Log.Information("[{Source}] File-back succeeded for {PatientName}",
                            nameof(ProactiveAlertWebViewModel), patientName);
                        JournalFollowup("alert_fileback_ok");
                    }
                    else
                    {
                        errorMessage = "The clinical system was unable to file back the record. Please try again.";
                        Serilog.Log.Warning("[{Source}] File-back returned false for {PatientName}",
                            nameof(ProactiveAlertWebViewModel), patientName);
                        JournalFollowup("alert_fileback_failed", "failed");
                    }
                }
                catch (OperationCanceledException) when (_presentation.Lease.ContextToken.IsCancellationRequested)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure, including a cancellation not caused by this token, sends
                    // its exception message to the page as the error text.
                    errorMessage = ex.Message;
                    Serilog.Log.Error(ex, "[{Source}] File-back failed for {PatientName}",
                        nameof(ProactiveAlertWebViewModel), patientName);
                    JournalFollowup("alert_fileback_failed", "failed");
                }
            }

            // The record id is wrapped in a one-element array, for example
            // {"recordId":[42],"success":true,"errorMessage":null}.
            var filebackResult = new { recordId = new[] { recordId }, success, errorMessage };
            FileBackResultReady?.Invoke(this, JsonSerializer.Serialize(filebackResult));

            if (success)
            {
                CompleteClaimedUiAction();
            }
        }

        #region Action Handlers

        /// <summary>
        /// Records a skip. A non-rising-risk analysis or an empty service list publishes an
        /// analytics event and returns, leaving the UI action open. A reason tag of SentToTriage is
        /// rerouted to the send-to-triage handler. Otherwise the handler ends tracking, saves the
        /// triage record, publishes the ignored event, writes the exit ledger event and completes
        /// the UI action, in that order.
        /// </summary>
        private async Task HandleIgnoreAsync(JsonElement root)
        {
            var ctx = _presentation;
            var response = ctx.Analysis;
            if (!response.IsRisingRisk)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_not_rising_risk", ctx.ClinicalSystem.ToString(), "")
                });
                return;
            }
            if (response.RecommendedServices == null || response.RecommendedServices.Count <= 0)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_contains_no_services", ctx.ClinicalSystem.ToString(), "")
                });
                return;
            }

            // payload.reason must be present, since GetProperty throws on a missing key and
            // RunTerminalActionAsync then logs the failure. phone_number is optional and defaults
            // to empty.
            var reasonTag = root.GetProperty("payload").GetProperty("reason").GetString() ?? "None";
            var payload = root.GetProperty("payload");
            var telephoneNumber = payload.TryGetProperty("phone_number", out var phoneProp) ? phoneProp.GetString() ?? "" : "";

            // A tag must match a member name, including its case, to parse. The raw tag, not the
            // parsed value, goes into the ledger payload.
            if (!Enum.TryParse<RisingRiskOptOutReason>(reasonTag, out var reason))
                reason = RisingRiskOptOutReason.None;

            // An ignore tagged SentToTriage is handled as a send-to-triage.
            if (reason == RisingRiskOptOutReason.SentToTriage)
            {
                Serilog.Log.Information("[{Source}] Ignore tagged SentToTriage treated as send_to_triage", nameof(ProactiveAlertWebViewModel));
                // The rerouted call runs inside the action already admitted, so it doesn't pass
                // through DispatchTerminalAction again.
                await HandleSendToTriageAsync(root);
                return;
            }

            Serilog.Log.Information("[{Source}] Ignore with reason: {Reason}", nameof(ProactiveAlertWebViewModel), reason);
            JournalFollowup("alert_action_ignore");

            // Tracking ends before the save. If the save throws, SaveModalPatientRecordAsync
            // rethrows, so the handler stops with tracking already ended and with the analytics
            // event, exit event and completion skipped.
            EndInteractions($"skipped:{reason}");

            var whyHelp = response.PatientNeedsSummary?.Explanation ?? string.Empty;

            // Save the triage record before the window closes; skipped when the
            // triage already exists, so a reopen doesn't POST a second one.
            if (!IsExistingTriagePresentation)
            {
                // The phone number from the page becomes the record's WhatsApp number, and the
                // record's service is whichever index service_selected last set.
                var request = BuildPatientRecordRequest(reason, whyHelp, telephoneNumber);
                await SaveModalPatientRecordAsync(request);
            }

            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem("jc_proactive_alert_ignored", ctx.ClinicalSystem.ToString(), "")
                {
                    opt_out_reason = reason.ToString()
                }
            });

            // The exit ledger event stores the raw reason tag as the opt-out category.
            _ledgerService.IngestEvent(_presentation.FlowId, "velratix", "EXITED", "UI_OPT_OUT_SUBMITTED", "terminal", "FLOW_EXIT_UI_OPT_OUT", 1, null, null,
                new LedgerPayload("ui_action_payload", "application/json", new { opt_out_reason_category = reasonTag }));

            CompleteClaimedUiAction();
        }

        /// <summary>
        /// Send the presented alert to the triage list. Nothing is referred or
        /// signposted — the clinician saves the alert as presented, with an
        /// optional note, via the standard patient-record save.
        /// </summary>
        private async Task HandleSendToTriageAsync(JsonElement root)
        {
            var ctx = _presentation;
            var response = ctx.Analysis;
            if (!response.IsRisingRisk)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_not_rising_risk", ctx.ClinicalSystem.ToString(), "")
                });
                return;
            }

            var recommendedServices = response.RecommendedServices;
            if (recommendedServices == null || recommendedServices.Count <= 0)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_contains_no_services", ctx.ClinicalSystem.ToString(), "")
                });
                return;
            }

            // A missing or non-object payload becomes a default JsonElement. Its Undefined kind
            // makes ReadPayloadString return an empty string for every property, so send_to_triage
            // works with no payload at all.
            var payload = root.TryGetProperty("payload", out var payloadEl) && payloadEl.ValueKind == JsonValueKind.Object
                ? payloadEl : default;
            // The presented flow id is recorded; a different flow id in the
            // message is only logged.
            var presentedFlowId = _presentation.FlowId;
            var responseFlowId = ReadPayloadString(payload, "flow_id");
            var cohort = ReadPayloadString(payload, "cohort");
            var note = ReadPayloadString(payload, "note").Trim();
            // The note is trimmed first and then cut: a 620-character note keeps its first 500
            // characters, and an all-whitespace note becomes empty, which the ledger payload
            // stores as null.
            if (note.Length > SendToTriageNoteMaxLength)
            {
                note = note.Substring(0, SendToTriageNoteMaxLength);
            }

            if (responseFlowId.Length > 0 && !string.Equals(responseFlowId, presentedFlowId, StringComparison.Ordinal))
            {
                Serilog.Log.Warning("[{Source}] send_to_triage carried a different flow id from the presented one; the presented flow is recorded",
                    nameof(ProactiveAlertWebViewModel));
            }

            Serilog.Log.Information("[{Source}] Sent to triage: cohort={Cohort} hasNote={HasNote}", nameof(ProactiveAlertWebViewModel), cohort, note.Length > 0);
            JournalFollowup("alert_action_triage", "triage");

            EndInteractions("triage");

            if (!IsExistingTriagePresentation)
            {
                // The record gets the first of the patient's unique numbers, or an empty string
                // when there are none. Unlike the background save, this path still saves a record
                // for a patient with no number.
                var telephoneNumbers = TelephoneNumberHelper.GetUniqueNumbersForPatient(_presentation.Patient);
                var whatsappNumber = telephoneNumbers.Count > 0 ? telephoneNumbers[0] : string.Empty;
                var request = BuildPatientRecordRequest(RisingRiskOptOutReason.SentToTriage, response.PatientNeedsSummary?.Explanation ?? string.Empty, whatsappNumber);
                await SaveModalPatientRecordAsync(request);
            }

            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem("jc_proactive_alert_sent_to_triage", ctx.ClinicalSystem.ToString(), "")
                {
                    opt_out_reason = RisingRiskOptOutReason.SentToTriage.ToString()
                }
            });

            // The ledger payload records the page's cohort string and note, but the flow id is
            // always the presented one, whatever the message carried.
            _ledgerService.IngestEvent(_presentation.FlowId, "velratix", "EXITED", "UI_SENT_TO_TRIAGE", "terminal", "FLOW_EXIT_UI_SENT_TO_TRIAGE", 1, null, null,
                new LedgerPayload("ui_action_payload", "application/json", new
                {
                    outcome = RisingRiskOptOutReason.SentToTriage.ToString(),
                    cohort,
                    note = note.Length > 0 ? note : null
                }));
            CompleteClaimedUiAction();
        }

        /// <summary>
        /// Returns the string value only when the payload is an object and the property holds a
        /// JSON string. A missing property, a number, a JSON null or an undefined payload all give
        /// an empty string.
        /// </summary>
        private static string ReadPayloadString(JsonElement payload, string property)
        {
            return payload.ValueKind == JsonValueKind.Object
                && payload.TryGetProperty(property, out var element)
                && element.ValueKind == JsonValueKind.String
                ? element.GetString() ?? string.Empty
                : string.Empty;
        }

        /// <summary>
        /// Resolve a renderable link for the service from its URL, sources and listing id.
        /// </summary>
        private static string GetServiceUrl(RecommendedService svc)
        {
            // A resolver is built from configuration on each call, which is once per recommended
            // service when GetServiceDataJson maps the list. The link depends on the service's
            // URL, sources and listing id together.
            var resolver = SoldeLixLinkResolver.FromConfiguration();
            return resolver.Resolve(svc.Url, svc.Sources, svc.ListingId);
        }

        /// <summary>
        /// Extract the first sentence from an HTML description.
        /// Strips HTML tags and returns text up to the first sentence boundary (.!?).
        /// </summary>
        private static string? ExtractFirstSentence(string? htmlDescription)
        {
            // Tags are removed with a lazy pattern, then the text up to and including the first .,
            // ! or ? is returned, so "<p>Free advice. Call us!</p>" gives "Free advice.". Text
            // with no such mark is cut to 100 characters plus "..." when longer, or returned
            // trimmed. A description made only of tags gives an empty string rather than null, so
            // the caller's fallback doesn't apply.
            if (string.IsNullOrWhiteSpace(htmlDescription))
                return null;

            // Strip HTML tags
            var plainText = System.Text.RegularExpressions.Regex.Replace(htmlDescription, "<.*?>", string.Empty);

            // Find first sentence (stop at . ! or ?)
            var match = System.Text.RegularExpressions.Regex.Match(plainText, @"^[^.!?]+[.!?]");
            if (match.Success)
                return match.Value.Trim();

            // If no sentence boundary found, take first 100 chars
            return plainText.Length > 100
                ? plainText.Substring(0, 100).Trim() + "..."
                : plainText.Trim();
        }

        /// <summary>
        /// Replaces the whole refer or signpost list with the codes the page sends. Each element
        /// needs Title, Code and IsQOF, or parsing throws before any list changes. A tab other than
        /// refer or signpost parses the codes and then drops them, leaving only a log line.
        /// </summary>
        private void HandleSnomedUpdated(JsonElement root)
        {
            var payload = root.GetProperty("payload");
            var tab = payload.GetProperty("tab").GetString() ?? "";
            var codes = payload.GetProperty("codes");
            var parsed = new List<(string Name, string Code, bool IsQOF)>();
            foreach (var codeEl in codes.EnumerateArray())
            {
                var name = codeEl.GetProperty("Title").GetString() ?? "";
                var code = codeEl.GetProperty("Code").GetString() ?? "";
                var isQOF = codeEl.GetProperty("IsQOF").GetBoolean();
                parsed.Add((name, code, isQOF));
            }

            if (tab == "refer")
            {
                _referSnomedCodes = parsed;
            }
            else if (tab == "signpost")
            {
                _signpostSnomedCodes = parsed;
            }

            Serilog.Log.Information("[{Source}] SNOMED updated — tab: {Tab}, count: {Count}", nameof(ProactiveAlertWebViewModel), tab, parsed.Count);
        }

        /// <summary>
        /// service_id is the string index from the service cards. With three services, "2" selects
        /// the third, while "5" or "x" logs a warning and keeps the previous selection. A missing
        /// service_id makes GetProperty throw, which HandleMessage logs.
        /// </summary>
        private void HandleServiceSelected(JsonElement root)
        {
            var payload = root.GetProperty("payload");
            var serviceId = payload.GetProperty("service_id").GetString() ?? "0";

            if (!int.TryParse(serviceId, out var index))
            {
                Serilog.Log.Warning("[{Source}] Invalid service_id: {Id}", nameof(ProactiveAlertWebViewModel), serviceId);
                return;
            }

            var recommendedServices = _presentation.Analysis.RecommendedServices;
            if (recommendedServices == null || index < 0 || index >= recommendedServices.Count)
            {
                Serilog.Log.Warning("[{Source}] Service index {Index} out of range (count={Count})", nameof(ProactiveAlertWebViewModel), index, recommendedServices?.Count ?? 0);
                return;
            }

            Volatile.Write(ref _selectedServiceIndex, index);
            Serilog.Log.Information("[{Source}] Service selected — index: {Index}, name: {Name}", nameof(ProactiveAlertWebViewModel), index, recommendedServices[index].Title);
        }

        /// <summary>
        /// Publishes the opened analytics event and writes the UI_PRESENTED ledger event for the
        /// presented flow; each call writes both.
        /// </summary>
        public void NotifyReady()
        {
            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem("jc_proactive_alert_clinical_view_opened", _presentation.ClinicalSystem.ToString(), "")
            });
            _ledgerService.IngestEvent(_presentation.FlowId, "velratix", "UI_PRESENTED", "UI_PRESENTED", "info", null, 1);
        }

        #region Quick-Fill Event Handlers

        public event EventHandler<string>? QuickFillResultReady;
        public event EventHandler<string>? QuickFillFailed;
        /// <summary>
        /// Carries either a JSON array of label, code and isQOF entries or "[]" when the search is
        /// short, fails or finds nothing.
        /// </summary>
        public event EventHandler<string>? SnomedSearchResultReady;

        #endregion

        #region Complete Action Handlers

        /// <summary>
        /// Submits a referral through the rising-risk provider, or skips it in demo mode and
        /// reports success. The WRITEBACK ledger event is written before the listing id is checked,
        /// so an invalid id still leaves that event. The page then gets a failed result, and the UI
        /// action stays open for another attempt.
        /// </summary>
        private async Task HandleCompleteReferAsync(JsonElement root)
        {
            var payload = root.GetProperty("payload");

            // Payload: service_id, service_name, listing_id and form_data;
            // SNOMED codes come from _referSnomedCodes.
            var formDataDict = new Dictionary<string, string>();
            // Form values are flattened to strings. Booleans become "true" or "false" and
            // everything else uses its JSON text, so {"consent": true, "age": 42, "notes": "x"}
            // gives "true", "42" and "x". A missing form_data, or one that isn't an object, throws
            // before anything is logged or written.
            foreach (var prop in payload.GetProperty("form_data").EnumerateObject())
            {
                formDataDict[prop.Name] = prop.Value.ValueKind switch
                {
                    JsonValueKind.True => "true",
                    JsonValueKind.False => "false",
                    _ => prop.Value.ToString()
                };
            }

            var serviceId = payload.TryGetProperty("service_id", out var sidProp) ? sidProp.GetString() ?? "" : "";
            var serviceName = payload.TryGetProperty("service_name", out var svcProp) ? svcProp.GetString() ?? "" : "";
            var listingId = payload.TryGetProperty("listing_id", out var listingProp) ? listingProp.GetString() ?? "" : "";
            // The ledger payload and the provider submission both use this copy of the current
            // refer list.
            var snomedCodes = _referSnomedCodes.ToList();

            Serilog.Log.Information("[{Source}] Complete Refer — service: {Service}, listing: {ListingId}, fields: {FieldCount}, snomed: {SnomedCount}",
                nameof(ProactiveAlertWebViewModel), serviceName, listingId, formDataDict.Count, snomedCodes.Count);
            JournalFollowup("alert_action_refer");

            var flowId = _presentation.FlowId;

            // WRITEBACK — outcome selected, now any clinical write we perform.
            _ledgerService.IngestEvent(flowId, "velratix", "WRITEBACK", "UI_PROCEED_SELECTED", "info", null, 1, null, null,
                new LedgerPayload("ui_action_payload", "application/json", new
                {
                    outcome = serviceId,
                    service_name = serviceName,
                    listing_id = listingId,
                    form_data = formDataDict,
                    snomed_codes = snomedCodes.Select(c => new { label = c.Item1, code = c.Item2, isQOF = c.Item3 }).ToList()
                }));

            // Submission goes through the rising-risk provider.

            if (!int.TryParse(listingId, out var parsedListingId))
            {
                Serilog.Log.Error("[{Source}] Invalid listing ID: {ListingId}", nameof(ProactiveAlertWebViewModel), listingId);
                CompleteResultReady?.Invoke(this, JsonSerializer.Serialize(new { success = false, title = "Error", message = "Invalid service listing ID." }));
                return;
            }

            // The provider call receives the context token and a submission context built from the
            // presentation. Its boolean result chooses the analytics event, whether the completion
            // ledger event is written, the page message and whether the UI action completes.
            bool success = IsDemo
                ? DemoNotSent("referral")
                : await _risingRiskProvider.SubmitReferralAsync(
                    BuildSubmissionContext(),
                    formDataDict,
                    snomedCodes,
                    parsedListingId,
                    serviceName,
                    _presentation.Lease.ContextToken);

            // Tracking ends on both success and failure, before the result is reported to the
            // page.
            EndInteractions(success ? "referred" : "referred_failed");

            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem(
                    success ? "jc_proactive_alert_rising_risk_referral_submitted" : "jc_proactive_alert_rising_risk_referral_failed",
                    _presentation.ClinicalSystem.ToString(), "")
            });

            if (success)
            {
                _ledgerService.IngestEvent(flowId, "velratix", "COMPLETED", "MARK_COMPLETED_FOR_DAY", "info", null, 1);
            }

            var result = success
                ? new { success = true, title = "Referral submitted", message = "The referral has been submitted successfully." }
                : new { success = false, title = "Submission failed", message = "Failed to submit the referral. Please try again." };

            CompleteResultReady?.Invoke(this, JsonSerializer.Serialize(result));

            if (success)
            {
                CompleteClaimedUiAction();
            }
        }

        /// <summary>
        /// Signposts the patient to the chosen services through the rising-risk provider. Apart
        /// from its payload fields, it follows the refer handler's order: WRITEBACK ledger event,
        /// submission or demo skip, end of tracking, analytics, completion ledger on success, page
        /// result, and UI completion only on success.
        /// </summary>
        private async Task HandleCompleteSignpostAsync(JsonElement root)
        {
            var payload = root.GetProperty("payload");
            var email = payload.TryGetProperty("email", out var emailProp) ? emailProp.GetString() ?? "" : "";
            var message = payload.TryGetProperty("message", out var msgProp) ? msgProp.GetString() ?? "" : "";
            // Only channel has a non-empty default, "email". A missing send_reminders counts as
            // false, and a present one that isn't a boolean throws.
            var channel = payload.TryGetProperty("channel", out var channelProp) ? channelProp.GetString() ?? "email" : "email";
            var sendReminders = payload.TryGetProperty("send_reminders", out var srProp) && srProp.GetBoolean();
            var whatsappNumber = payload.TryGetProperty("whatsapp_number", out var waProp) ? waProp.GetString() ?? "" : "";

            var (serviceIds, serviceNames) = SignpostServicesPayload.Read(payload);
            var snomedCodes = _signpostSnomedCodes.ToList();

            Serilog.Log.Information("[{Source}] Complete Signpost — channel: {Channel}, services: {Count}, snomed: {SnomedCount}",
                nameof(ProactiveAlertWebViewModel), channel, serviceIds.Count, snomedCodes.Count);
            JournalFollowup("alert_action_signpost");

            var flowId = _presentation.FlowId;

            _ledgerService.IngestEvent(flowId, "velratix", "WRITEBACK", "UI_PROCEED_SELECTED", "info", null, 1, null, null,
                new LedgerPayload("ui_action_payload", "application/json", new
                {
                    outcome = channel,
                    message,
                    whatsapp_number = whatsappNumber,
                    services = serviceIds.Zip(serviceNames, (id, name) => new { id, name }).ToList()
                }));
            // Service ids that don't parse, or aren't positive, are dropped: ["12", "abc", "0"]
            // becomes [12]. The names list is passed on as read, without this filter.
            var serviceIdsInt = serviceIds.Select(id => int.TryParse(id, out var n) ? n : 0).Where(id => id > 0).ToList();
            var patient = _presentation.Patient;

            bool success = IsDemo
                ? DemoNotSent("signpost")
                : await _risingRiskProvider.SubmitSignpostAsync(
                    BuildSubmissionContext(),
                    serviceIdsInt,
                    serviceNames,
                    email,
                    patient.FirstName ?? string.Empty,
                    patient.LastName ?? string.Empty,
                    patient.PostCode ?? string.Empty,
                    message,
                    sendReminders,
                    snomedCodes,
                    whatsappNumber,
                    _presentation.Lease.ContextToken);

            EndInteractions(success ? "signposted" : "signposted_failed");

            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem(
                    success ? "jc_proactive_alert_rising_risk_signpost_submitted" : "jc_proactive_alert_rising_risk_signpost_failed",
                    _presentation.ClinicalSystem.ToString(), "")
            });

            if (success)
            {
                _ledgerService.IngestEvent(flowId, "velratix", "COMPLETED", "MARK_COMPLETED_FOR_DAY", "info", null, 1);
            }

            var result = success
                ? new { success = true, title = "Signpost complete", message = "The patient has been signposted successfully." }
                : new { success = false, title = "Submission failed", message = "Failed to submit the signpost. Please try again." };

            CompleteResultReady?.Invoke(this, JsonSerializer.Serialize(result));

            if (success)
            {
                CompleteClaimedUiAction();
            }
        }


        /// <summary>
        /// Records that the clinician finished without referring or signposting. It has the same
        /// early returns as the ignore handler, but it saves the triage record before ending
        /// tracking, so a failed save leaves tracking open. The missing-mobile analytics event is
        /// informational and doesn't stop the flow.
        /// </summary>
        private async Task HandleCompleteNoActionAsync(JsonElement root)
        {
            var response = _presentation.Analysis;
            if (!response.IsRisingRisk)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_not_rising_risk", _presentation.ClinicalSystem.ToString(), "")
                });
                return;
            }
            if (response.RecommendedServices == null || response.RecommendedServices.Count <= 0)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_contains_no_services", _presentation.ClinicalSystem.ToString(), "")
                });
                return;
            }

            var payload = root.GetProperty("payload");
            var reasonTag = payload.GetProperty("reason").GetString() ?? "None";
            // Here the phone number comes from whatsapp_number, whereas the ignore handler reads
            // phone_number.
            var telephoneNumber = payload.TryGetProperty("whatsapp_number", out var waProp) ? waProp.GetString() ?? "" : "";

            if (!Enum.TryParse<RisingRiskOptOutReason>(reasonTag, out var reason))
                reason = RisingRiskOptOutReason.None;

            Serilog.Log.Information("[{Source}] Complete without action — reason: {Reason}", nameof(ProactiveAlertWebViewModel), reason);
            JournalFollowup("alert_action_no_action");

            if (string.IsNullOrEmpty(telephoneNumber))
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_patient_has_no_mobile_number", _presentation.ClinicalSystem.ToString(), "")
                });
            }

            var whyHelp = response.PatientNeedsSummary?.Explanation ?? string.Empty;

            // Save the triage record before the window closes; skipped when the
            // triage already exists.
            if (!IsExistingTriagePresentation)
            {
                var request = BuildPatientRecordRequest(reason, whyHelp, telephoneNumber);
                await SaveModalPatientRecordAsync(request);
            }

            EndInteractions($"no_action:{reason}");

            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem("jc_proactive_alert_web_no_action", _presentation.ClinicalSystem.ToString(), "")
                {
                    opt_out_reason = reason.ToString()
                }
            });

            _ledgerService.IngestEvent(_presentation.FlowId, "velratix", "EXITED", "UI_SKIP_SELECTED", "terminal", "FLOW_EXIT_UI_SKIP", 1, null, null,
                new LedgerPayload("ui_action_payload", "application/json", new { opt_out_reason_category = reasonTag }));
            CompleteClaimedUiAction();
        }


        /// <summary>
        /// Runs synchronously despite its Task signature. It parses the reason, ends tracking,
        /// publishes analytics, writes the UI_CLOSED exit event, completes the UI action and
        /// returns a completed task. No triage record is saved on this path, with or without
        /// recommended services.
        /// </summary>
        private Task HandleCloseAsync(JsonElement root)
        {
            var ctx = _presentation;

            if (ctx.Analysis.RecommendedServices == null || ctx.Analysis.RecommendedServices.Count <= 0)
            {
                Serilog.Log.Warning("[{Source}] Presentation has no recommended services; closing without a record save.", nameof(ProactiveAlertWebViewModel));
                // still close the window
            }

            var payload = root.GetProperty("payload");
            // payload.reason is required. A missing one throws before tracking ends, and
            // RunTerminalActionAsync then clears the terminal flag.
            var reasonTag = payload.GetProperty("reason").GetString() ?? "None";

            if (!Enum.TryParse<RisingRiskOptOutReason>(reasonTag, out var reason))
                reason = RisingRiskOptOutReason.None;

            Serilog.Log.Information("[{Source}] Close with reason: {Reason}", nameof(ProactiveAlertWebViewModel), reason);
            JournalFollowup("alert_closed_by_clinician");

            EndInteractions($"closed:{reason}");

            _eventService.Publish(new AmplitudeEventMessage
            {
                AmplitudeItem = new AmplitudeItem("jc_proactive_alert_web_closed", _presentation.ClinicalSystem.ToString(), "")
                {
                    opt_out_reason = reason.ToString()
                }
            });

            _ledgerService.IngestEvent(_presentation.FlowId, "velratix", "EXITED", "UI_CLOSED", "terminal", "FLOW_EXIT_UI_CLOSE", 1, null, null,
                new LedgerPayload("ui_action_payload", "application/json", new { opt_out_reason_category = reasonTag }));
            // A cancelled context token makes this throw, so the return below isn't reached and
            // RunTerminalActionAsync logs the cancellation.
            CompleteClaimedUiAction();

            return Task.CompletedTask;
        }

        #endregion

        /// <summary>
        /// Saves the triage record in the background without a clinician action
        /// and records the flow exit.
        /// </summary>
        public void SaveSilently()
        {
            // Saves without the page being shown. With no services, nothing is saved or audited.
            // Otherwise the first service is chosen, and the flow-exit ledger event is written
            // only if the background save actually starts.
            var response = _presentation.Analysis;
            if (response.RecommendedServices == null || response.RecommendedServices.Count == 0)
            {
                Serilog.Log.Warning("[{Source}] SaveSilently — no recommended services, skipping save", nameof(ProactiveAlertWebViewModel));
                return;
            }

            Volatile.Write(ref _selectedServiceIndex, 0);

            SavePatientRecordFireAndForget(RisingRiskOptOutReason.None, response?.PatientNeedsSummary?.Explanation ?? "", emitFlowExited: true);
        }

        /// <summary>
        /// Starts a background save unless a record already exists, the analysis isn't rising risk,
        /// there are no services or the patient has no telephone number. Each of the last three
        /// early exits publishes an analytics event instead. The request is built before the save
        /// starts, so it uses the selected index as it stands at this call.
        /// </summary>
        private void SavePatientRecordFireAndForget(RisingRiskOptOutReason reason, string whyHelp, bool emitFlowExited = false)
        {
            // The triage already exists server-side for this presentation: a second
            // POST would file a second record.
            if (IsExistingTriagePresentation)
            {
                Serilog.Log.Information("[{Source}] Existing Triage record {RecordId} is already durable; duplicate patient-record save suppressed",
                    nameof(ProactiveAlertWebViewModel), _presentation.Analysis.ExistingTriageRecordId);
                return;
            }

            // Capture FlowId synchronously: the save must audit the flow it was
            // sent for.
            var requestFlowId = _presentation.FlowId;

            var ctx = _presentation;
            var response = ctx.Analysis;
            // One event name is chosen, and not rising risk takes precedence over no services when
            // both hold.
            if (!response.IsRisingRisk || response.RecommendedServices == null || response.RecommendedServices.Count <= 0)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem(response.IsRisingRisk ? "jc_proactive_alert_contains_no_services" : "jc_proactive_alert_not_rising_risk", ctx.ClinicalSystem.ToString(), "")
                });
                return;
            }

            var telephoneNumbers = TelephoneNumberHelper.GetUniqueNumbersForPatient(_presentation.Patient);
            // Unlike the modal handlers, this path saves no record for a patient without a unique
            // telephone number.
            if (telephoneNumbers.Count == 0)
            {
                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_patient_has_no_mobile_number", ctx.ClinicalSystem.ToString(), "")
                });
                return;
            }
            var request = BuildPatientRecordRequest(reason, whyHelp, telephoneNumbers[0]);
            // Not awaited; SavePatientRecordAsync logs and audits its own failures.
            _ = SavePatientRecordAsync(request, requestFlowId, emitFlowExited);
        }

        /// <summary>
        /// Background save of the patient record, audited to the usage ledger.
        /// Never throws.
        /// </summary>
        private async Task SavePatientRecordAsync(SavePatientRecordRequest request, string flowId, bool emitFlowExited = false)
        {
            // A demo flow returns before the try block, so none of the ledger events below are
            // written, including the flow exit.
            if (IsDemo)
            {
                DemoNotSent("patient record");
                return;
            }
            try
            {
                _ledgerService.IngestEvent(flowId, "velratix", "UI_PRESENTED", "MIDATO_RECORD_SAVE_STARTED", "info", null, 1);
                // Started and completed ledger events surround the call, and MarkTriageRecordSaved
                // receives the returned id, or null when the response is null.
                var saved = await _apiService.SavePatientRecordAsync(request, _presentation.Lease.ContextToken);
                _presentation.Lease.MarkTriageRecordSaved(saved?.Id);
                _ledgerService.IngestEvent(flowId, "velratix", "UI_PRESENTED", "MIDATO_RECORD_SAVE_COMPLETED", "success", null, 1);
                JournalFollowup("triage_record_saved");
            }
            catch (OperationCanceledException) when (_presentation.Lease.ContextToken.IsCancellationRequested)
            {
                Serilog.Log.Information("[{Source}] Patient record save cancelled because presentation context changed",
                    nameof(ProactiveAlertWebViewModel));
                // Not a failure: the presentation context changed. Trace the departure.
                JournalFollowup("triage_save_cancelled", "cancelled");
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[{Source}] Failed to save patient record", nameof(ProactiveAlertWebViewModel));
                JournalFollowup("triage_save_failed", "failed");
                // The failure event carries only the exception message and type name. A
                // cancellation not caused by this presentation's token also lands here and is
                // recorded as a failure.
                _ledgerService.IngestEvent(flowId, "velratix", "UI_PRESENTED", "MIDATO_RECORD_SAVE_FAILED", "failure", null, 1, null, null,
                    new LedgerPayload("error_context", "application/json", new { exception_message = ex.Message, exception_type = ex.GetType().Name }));
            }
            finally
            {
                // The exit event sits in the finally block, so it follows success, cancellation
                // and failure alike. It is always tagged with the flow id captured before the save
                // began.
                if (emitFlowExited)
                {
                    _ledgerService.IngestEvent(flowId, "velratix", "EXITED", "FLOW_EXITED", "terminal", "FLOW_EXIT_LOCAL_SETTING_DISABLED", 1);
                }
            }
        }

        /// <summary>
        /// The modal variant used by clinician actions. It writes no ledger events around the save,
        /// and it journals a failure and then rethrows, so the calling handler stops before its
        /// exit event and UI completion.
        /// </summary>
        private async Task SaveModalPatientRecordAsync(SavePatientRecordRequest request)
        {
            if (IsDemo)
            {
                DemoNotSent("patient record");
                return;
            }
            try
            {
                var saved = await _apiService.SavePatientRecordAsync(request, _presentation.Lease.ContextToken);
                _presentation.Lease.MarkTriageRecordSaved(saved?.Id);
                JournalFollowup("triage_record_saved");
            }
            catch (OperationCanceledException) when (_presentation.Lease.ContextToken.IsCancellationRequested)
            {
                JournalFollowup("triage_save_cancelled", "cancelled");
                throw;
            }
            catch (Exception)
            {
                JournalFollowup("triage_save_failed", "failed");
                throw;
            }
        }

        /// <summary>
        /// The clinician's display name joins title, first and last name and trims the ends. ("Dr",
        /// "Sam", "Lee") gives "Dr Sam Lee", and a missing title gives "Sam Lee", while a missing
        /// first name leaves a double space inside.
        /// </summary>
        private RisingRiskSubmissionContext BuildSubmissionContext()
        {
            var user = _presentation.User;
            return new RisingRiskSubmissionContext(
                _presentation.FlowId,
                _presentation.Patient.NHSNumber ?? string.Empty,
                _presentation.Organization.Name ?? string.Empty,
                user.Email ?? string.Empty,
                $"{user.Title} {user.FirstName} {user.LastName}".Trim(),
                _presentation.ClinicalSystem,
                FilebackClinician.Capture(user));
        }

        /// <summary>
        /// Builds the triage record from the captured presentation. Only services with an integer
        /// listing id are listed as suggestions: listing ids "101", "abc" and "007" give 101 and 7,
        /// and a null entry is skipped. Missing text fields on those services get fixed placeholder
        /// strings, and WhyRecommended prefers the first short reason to the long one.
        /// </summary>
        private SavePatientRecordRequest BuildPatientRecordRequest(RisingRiskOptOutReason reason, string whyHelp, string whatsappNumber)
        {
            var response = _presentation.Analysis;
            var recommendedServices = response.RecommendedServices ?? new List<RecommendedService>();
            // The index is read once, so the range check and the lookup use the same value. When
            // it is out of range, the first service is used, and with no services the selection is
            // null, leaving Service and WhyService null.
            var selectedServiceIndex = Volatile.Read(in _selectedServiceIndex);
            var selectedService = selectedServiceIndex >= 0 && selectedServiceIndex < recommendedServices.Count
                ? recommendedServices[selectedServiceIndex]
                : recommendedServices.FirstOrDefault();

            // Capture every recommended service that has a valid integer listing id.
            var suggestedServiceModels = recommendedServices
                .Where(service => service != null && int.TryParse(service.ListingId, out _))
                .Select(service => new RecommendedServiceLean
                {
                    ListingId = int.Parse(service.ListingId!),
                    Title = service.Title ?? string.Empty,
                    Description = service.Description ?? string.Empty,
                    Organization = service.OrganisationName ?? "Unknown organization",
                    Url = service.Url ?? "Service URL not set",
                    WhyRecommended = service.WhyRecommendedShort?.FirstOrDefault()
                                     ?? service.WhyRecommended?.Reason
                                     ?? "Service recommendation not set",
                    Micropitch = service.MicroPitch ?? "Service micropitch not set",
                    Tooltip = service.Tooltip ?? "Service tooltip not set"
                })
                .ToList();

            // Missing patient and organization details are sent as "unknown". Type carries the
            // reason name, for example SentToTriage from the triage handler or None from the
            // background save.
            return new SavePatientRecordRequest
            {
                Code = _presentation.Organization.Code ?? "unknown",
                NhsNumber = _presentation.Patient.NHSNumber ?? "unknown",
                PatientName = _presentation.Patient.FullName ?? "unknown",
                PatientDateOfBirth = _presentation.Patient.DateOfBirth ?? "unknown",
                Ethnicity = _presentation.Patient.Ethnicity ?? "unknown",
                SeenBy = _presentation.User.FullName,
                OrganizationName = _presentation.Organization.Name ?? "unknown",
                Service = selectedService?.Title,
                Type = reason.ToString(),
                WhyHelp = whyHelp ?? string.Empty,
                WhyService = selectedService?.WhyRecommended?.Reason,
                WhatsAppNumber = whatsappNumber ?? string.Empty,
                SuggestedServicesIds = suggestedServiceModels.Select(service => service.ListingId).ToList(),
                SuggestedServices = suggestedServiceModels,
                FlowId = _presentation.FlowId,
                Cohort = response.Cohort,
                Pathway = response.Pathway
            };
        }

        /// <summary>
        /// Records a named page event in both the session summary and the ledger report. A missing
        /// or non-object payload, or a blank or non-string name, is ignored. ms_since_open is
        /// optional and kept only when it fits an Int32. A failure in either recorder is logged,
        /// not thrown.
        /// </summary>
        private void HandleAlertEvent(JsonElement root)
        {
            try
            {
                if (!root.TryGetProperty("payload", out var payload) || payload.ValueKind != JsonValueKind.Object)
                    return;

                var name = payload.TryGetProperty("name", out var nameEl) && nameEl.ValueKind == JsonValueKind.String
                    ? nameEl.GetString()
                    : null;
                if (string.IsNullOrWhiteSpace(name))
                    return;

                int? msSinceOpen = payload.TryGetProperty("ms_since_open", out var msEl) && msEl.TryGetInt32(out var ms)
                    ? ms
                    : null;

                var entry = _interactions.Record(name, msSinceOpen, payload);
                Report.Record(name, payload);
                Serilog.Log.Information("[{Source}] Alert event {Entry}", nameof(ProactiveAlertWebViewModel), entry);
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Alert event could not be recorded", nameof(ProactiveAlertWebViewModel));
            }
        }

        /// <summary>
        /// Ends both trackers for one outcome string, the report first, with the report's outcome
        /// word derived from the same string. A null result from the summary means nothing is
        /// logged or published; otherwise one analytics event carries the counters and the event
        /// list.
        /// </summary>
        private void EndInteractions(string endedBy)
        {
            // The ledger report first: its window closes at the same moment the
            // session summary does.
            EndInteractionReport(ProactiveAlertInteractionAccumulator.OutcomeWord(endedBy));
            try
            {
                var fields = _interactions.End(endedBy);
                if (fields == null)
                {
                    return;
                }

                Serilog.Log.Information("[{Source}] Alert summary {Summary}", nameof(ProactiveAlertWebViewModel), fields.LogLine);

                _eventService.Publish(new AmplitudeEventMessage
                {
                    AmplitudeItem = new AmplitudeItem("jc_proactive_alert_interaction_summary", _presentation.ClinicalSystem.ToString(), "")
                    {
                        alert_ended_by = fields.EndedBy,
                        alert_open_seconds = fields.OpenSeconds,
                        alert_first_touch_ms = fields.FirstTouchMs,
                        alert_scroll_depth = fields.ScrollDepth,
                        alert_more_details_opens = fields.MoreDetailsOpens,
                        alert_other_services_opens = fields.OtherServicesOpens,
                        alert_why_service_opens = fields.WhyServiceOpens,
                        alert_services_selected = fields.ServicesSelected,
                        alert_review_opens = fields.ReviewOpens,
                        alert_submit_clicks = fields.SubmitClicks,
                        alert_events = fields.Events
                    }
                });
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Alert summary could not be written", nameof(ProactiveAlertWebViewModel));
            }

        }

        /// <summary>
        /// The report ends with the mapped outcome. When End returns a report, it is logged as raw
        /// JSON and posted without waiting, so ending interactions doesn't wait on the network.
        /// </summary>
        private void EndInteractionReport(string outcome)
        {
            try
            {
                var report = Report.End(outcome);
                if (report == null)
                {
                    return;
                }

                Serilog.Log.Information("[{Source}] PAC_ALERT_INTERACTION {Json:l}", nameof(ProactiveAlertWebViewModel), report.ToJson());
                _ = PostInteractionReportAsync(report);
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Alert interaction summary could not be written", nameof(ProactiveAlertWebViewModel));
            }
        }

        /// <summary>
        /// Fire-and-forget: the report is analytics, so a failed post is logged
        /// and dropped.
        /// </summary>
        private async Task PostInteractionReportAsync(ProactiveAlertInteractionReport report)
        {
            // Demo flows stop here. Otherwise the post runs with ConfigureAwait(false), and any
            // result other than Recorded, or any exception, is logged as a warning and dropped.
            if (IsDemo)
            {
                DemoNotSent("interaction summary");
                return;
            }
            try
            {
                var result = await _apiService.PostAlertInteractionAsync(report).ConfigureAwait(false);
                if (result != ProactiveCareOutcomeResult.Recorded)
                {
                    Serilog.Log.Warning("[{Source}] Alert interaction summary not accepted by the server: {Result} flowId={FlowId}",
                        nameof(ProactiveAlertWebViewModel), result, report.FlowId);
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Alert interaction summary could not be posted", nameof(ProactiveAlertWebViewModel));
            }
        }

        /// <summary>
        /// Close from the window host: ends the interaction session with the
        /// host's reason.
        /// </summary>
        public void NotifyHostClosed(string reason)
        {
            // The host: prefix keeps host closes distinct from page outcomes in the summary's
            // ended-by value, which reads host:<reason>.
            EndInteractions($"host:{reason}");
        }

        /// <summary>
        /// Finishes a claimed UI action. The token check runs first, so a replaced context throws
        /// before the window closes or the lease changes. The window is asked to close, the session
        /// is notified and the patient is unfrozen before the lease records completion. If the
        /// lease refuses, the exception reaches RunTerminalActionAsync after those steps have run,
        /// and the terminal flag is cleared.
        /// </summary>
        private void CompleteClaimedUiAction()
        {
            // A user action cannot repair a cancelled presentation. If the window or
            // settings context was replaced while the command was in flight, stop before
            // marking this alert's UI action complete.
            _presentation.Lease.ContextToken.ThrowIfCancellationRequested();

            CloseRequested?.Invoke(this, EventArgs.Empty);
            _sessionManager?.NotifyRisingRiskCompleted();

            // Return the presentation to the normal centre-window state.
            _sessionManager?.UnFreezePatient();

            if (!_presentation.Lease.TryMarkUiActionCompleted())
            {
                throw new InvalidOperationException("Only the UI owner can complete a proactive-alert presentation.");
            }
        }

        #endregion
    }
}
