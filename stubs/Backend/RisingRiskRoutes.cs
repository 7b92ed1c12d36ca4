// Stand-in for the rising-risk API (RisingRisk.AnalyticsUrl) as called by ApiService (016: patient
// records, proactive-care decision and outcome, the ALTATEC appointment book) and RisingRiskAnalyticsService
// (016: api/rising_risk/* on one patient record, api/analytics/* over what was analysed for an organisation).
// ApiService posts camelCase (System.Text.Json web defaults) and reads snake_case; the analytics GETs that
// have no JSON names on their models are answered in camelCase.
using System.Globalization;
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class RisingRiskRoutes
{
    private static readonly string[] OutcomeKinds =
        ["pac_alert", "pac_nudge", "pac_saved", "triage_alert", "triage_nudge", "alert_interaction", "altatec_appointment_book"];

    public static void Map(WebApplication app, StubStore store)
    {
        // Keeps the record and answers it with its id; the person's practice gives its ODS code.
        app.MapPost("/savePatientRecord", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            if (string.IsNullOrWhiteSpace(J.Str(b, "patient_name"))) return J.Error(422, "patientName is required");
            var person = store.PersonFromBearer(request);
            lock (store.Gate)
            {
                var org = store.Organisation(J.Str(person, "organization_id"));
                var id = store.NextId();
                var now = J.Now();
                var record = new JsonObject
                {
                    ["id"] = id, ["patient_name"] = J.Str(b, "patient_name"), ["date_of_birth"] = J.Str(b, "patient_date_of_birth"),
                    ["ethnicity"] = J.Str(b, "ethnicity"), ["type"] = J.Str(b, "type"), ["nhs_number"] = J.Str(b, "nhs_number"),
                    ["seen_by"] = J.Str(b, "seen_by"), ["organization_name"] = J.Str(b, "organization_name") ?? J.Str(org, "title"),
                    ["ods_code"] = J.Str(org, "ods_code"), ["service"] = J.Str(b, "service"), ["why_help"] = J.Str(b, "why_help"),
                    ["why_service"] = J.Str(b, "why_service"), ["whats_app_number"] = J.Str(b, "whats_app_number"),
                    ["listing_ids"] = new JsonArray(J.Arr(b, "suggested_services_ids").Select(x => x?.DeepClone()).ToArray()),
                    ["recommended_services"] = new JsonArray(J.Arr(b, "suggested_services").OfType<JsonObject>().Select(s => (JsonNode)new JsonObject
                    {
                        ["listing_id"] = J.Int(s, "listing_id"), ["title"] = J.Str(s, "title"), ["description"] = J.Str(s, "description"),
                        ["organization"] = J.Str(s, "organization"), ["url"] = J.Str(s, "url"), ["why_recommended"] = J.Str(s, "why_recommended"),
                        ["micropitch"] = J.Str(s, "micropitch"), ["tooltip"] = J.Str(s, "tooltip")
                    }).ToArray()),
                    ["code"] = J.Str(b, "code"), ["cohort"] = J.Str(b, "cohort"), ["pathway"] = J.Str(b, "pathway"),
                    ["origin"] = J.Str(b, "origin"), ["flow_id"] = J.Str(b, "flow_id"),
                    ["check_in_date"] = null, ["check_in_time"] = null, ["created_at"] = now, ["updated_at"] = now
                };
                store.PatientRecords[id] = record;
                return J.Json(record.DeepClone(), 201);
            }
        });

        app.MapPost("/selectPatientRecords", async (HttpRequest request) => SelectRecords(store, await J.ReadBody(request), openOnly: false));
        app.MapPost("/selectOpenPatientRecords", async (HttpRequest request) => SelectRecords(store, await J.ReadBody(request), openOnly: true));

        // The decision for a patient, in this order: nothing when the practice requires a mobile number the
        // patient lacks; nothing when a proactive-care alert or nudge was already reported for the patient
        // today; show_triage with the patient's newest open record; else run_pac with a record still to be
        // saved (id 0). Mode and settings are the bearer's practice settings.
        app.MapPost("/proactiveCareDecision", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            var nhs = J.Str(b, "nhs_number");
            if (string.IsNullOrWhiteSpace(nhs)) return J.Error(422, "nhs_number is required");
            var person = store.PersonFromBearer(request);
            lock (store.Gate)
            {
                var settings = J.Get(store.Organisation(J.Str(person, "organization_id")), "settings");
                var decisionSettings = J.Get(settings, "proactive_care_decision_settings")?.DeepClone();
                var today = DateTime.UtcNow.ToString("yyyy-MM-dd");
                var open = store.PatientRecords.Values.LastOrDefault(r => J.Str(r, "nhs_number") == nhs && J.Str(r, "check_in_date") == null);
                var (action, reason, record) =
                    J.Bool(decisionSettings, "require_mobile_number") && J.Get(b, "has_mobile_number") is JsonValue m && !m.GetValue<bool>()
                        ? ("nothing", "no_mobile_number", null)
                    : store.Outcomes.Any(o => J.Str(o, "nhs_number") == nhs && J.Str(o, "kind") != "alert_interaction" && (J.Str(o, "received_at") ?? "").StartsWith(today))
                        ? ("nothing", "already_reported_today", null)
                    : open != null ? ("show_triage", "open_triage_record", open.DeepClone())
                    : ("run_pac", "no_open_record", (JsonNode?)new JsonObject { ["id"] = 0, ["nhs_number"] = nhs, ["date_of_birth"] = J.Str(b, "date_of_birth") });
                return J.Json(new JsonObject
                {
                    ["action"] = action, ["reason"] = reason, ["record"] = record,
                    ["mode"] = J.Str(settings, "altatec_jcw_proactive_care_ingress_mode"), ["settings"] = decisionSettings
                });
            }
        });

        // Outcomes of a known kind are kept (201). A record outcome names a record this server holds or
        // none; an appointment book must come under the claim in force for its practice, which it releases.
        app.MapPost("/proactiveCareOutcome", async (HttpRequest request) =>
        {
            if (await J.ReadBody(request) is not JsonObject b) return J.Error(422, "body is required");
            var kind = J.Str(b, "kind");
            if (!OutcomeKinds.Contains(kind)) return J.Error(422, "unknown kind");
            lock (store.Gate)
            {
                var recordId = J.Int(b, "record_id");
                if (recordId is > 0 && !store.PatientRecords.ContainsKey(recordId.Value)) return J.Error(404, "patient record not found");
                if (kind == "alert_interaction" && string.IsNullOrEmpty(J.Str(b, "flow_id"))) return J.Error(422, "flow_id is required");
                if (kind == "altatec_appointment_book")
                {
                    var book = J.Get(b, "appointment_book");
                    var key = $"{J.Str(book, "ods_code")}|{J.Str(book, "cdb")}";
                    if (!store.BookClaims.TryGetValue(key, out var claim) || J.Str(claim, "claim_id") != J.Str(book, "claim_id"))
                        return J.Error(409, "no claim in force for this appointment book");
                    store.BookClaims.Remove(key);
                }
                b["received_at"] = J.Now();
                store.Outcomes.Add(b);
                return J.Json(new JsonObject { ["id"] = store.Outcomes.Count, ["kind"] = kind }, 201);
            }
        });

        // One machine at a time reads a practice's appointment book: a claim is granted when no other
        // machine holds an unexpired one (appointment_book.claim_minutes) and covers today and the next
        // appointment_book.days days; a refusal says how many minutes the claim in force has left.
        app.MapPost("/altatecAppointmentBookClaim", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            var (ods, cdb, machine) = (J.Str(b, "ods_code"), J.Str(b, "cdb"), J.Str(b, "machine_id"));
            if (string.IsNullOrEmpty(ods) || string.IsNullOrEmpty(cdb) || string.IsNullOrEmpty(machine))
                return J.Error(422, "ods_code, cdb and machine_id are required");
            lock (store.Gate)
            {
                var settings = J.Get(store.Data, "appointment_book");
                var now = DateTime.UtcNow;
                var key = $"{ods}|{cdb}";
                if (store.BookClaims.TryGetValue(key, out var held) && J.Str(held, "machine_id") != machine
                    && DateTime.Parse(J.Str(held, "expires_at")!, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) is var expires && expires > now)
                    return J.Json(new JsonObject { ["claim"] = false, ["retry_after_minutes"] = (int)Math.Ceiling((expires - now).TotalMinutes) });
                var claim = new JsonObject
                {
                    ["claim"] = true, ["claim_id"] = Guid.NewGuid().ToString(), ["machine_id"] = machine,
                    ["from_date"] = now.ToString("yyyy-MM-dd"), ["to_date"] = now.AddDays(J.Int(settings, "days") ?? 14).ToString("yyyy-MM-dd"),
                    ["expires_at"] = now.AddMinutes(J.Int(settings, "claim_minutes") ?? 15).ToString("o")
                };
                store.BookClaims[key] = claim;
                return J.Json(claim.DeepClone());
            }
        });

        // Single-patient rising risk over the record {organization_id, nhs_number, patient_name, date_of_birth,
        // events[{date, term}], medications[{term}]}; each analysis is kept for the organisation analytics.
        app.MapPost("/api/rising_risk/compute", async (HttpRequest request) =>
            J.Json(new JsonObject { ["rr_status"] = J.Bool(Analyse(store, await J.ReadBody(request), null), "is_rising_risk") ? "True" : "False" }));

        app.MapPost("/api/rising_risk/analyze_and_match", async (HttpRequest request) => J.Json(Analyse(store, await J.ReadBody(request), null)));

        // The eligibility sent with the record stands: a "False" or "DQ" status is not confirmed.
        app.MapPost("/api/rising_risk/confirm", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            return J.Json(Analyse(store, body, J.Str(J.Get(body, "eligibility"), "rr_status")));
        });

        app.MapPost("/api/rising_risk/eligibility", async (HttpRequest request) =>
        {
            var v = Eligibility(await J.ReadBody(request));
            return J.Json(new JsonObject
            {
                ["eligible"] = J.Str(v, "rr_status") == "True",
                ["result"] = new JsonObject { ["rr_status"] = J.Str(v, "rr_status"), ["explanation"] = J.Str(v, "rr_status_expanded") }
            });
        });

        app.MapPost("/api/rising_risk/verify_eligibility", async (HttpRequest request) => J.Json(Eligibility(await J.ReadBody(request))));

        // Organisation analytics over the latest rising-risk analysis of each patient: an alert per recommended
        // service category (or "General"); an alert is missed while no referral, signpost or patient record
        // was made for the patient.
        app.MapGet("/api/analytics/proactive_alerts", (string? organization_id, string? service_category) =>
        {
            lock (store.Gate)
                return J.Json(new JsonArray(Alerts(store, organization_id, service_category).Select(a => (JsonNode)new JsonObject
                {
                    ["patient_nhs_number"] = a.Nhs, ["patient_name"] = a.Name, ["service_category"] = a.Category,
                    ["risk_score"] = a.Score, ["reason"] = a.Reason, ["created_at"] = a.At.ToString("o")
                }).ToArray()));
        });

        app.MapGet("/api/analytics/slippage", (string? organization_id, string? service_category, DateTime? start_date, DateTime? end_date) =>
        {
            var to = end_date ?? DateTime.UtcNow.Date;
            var from = start_date ?? to.AddDays(-30);
            lock (store.Gate)
            {
                var missed = Alerts(store, organization_id, service_category).Where(a => a.Missed && a.At.Date >= from.Date && a.At.Date <= to.Date).ToList();
                return J.Json(new JsonObject
                {
                    ["organizationNorriFen"] = organization_id, ["startDate"] = from.ToString("o"), ["endDate"] = to.ToString("o"),
                    ["categoryBreakdown"] = new JsonArray(missed.GroupBy(a => a.Category).Select(g => (JsonNode)new JsonObject
                    {
                        ["category"] = g.Key, ["missedOpportunities"] = g.Count()
                    }).ToArray()),
                    ["trendData"] = new JsonArray(missed.GroupBy(a => (a.At.Date, a.Category)).OrderBy(g => g.Key.Date).Select(g => (JsonNode)new JsonObject
                    {
                        ["date"] = g.Key.Date.ToString("o"), ["count"] = g.Count(), ["category"] = g.Key.Category
                    }).ToArray()),
                    ["totalMissedOpportunities"] = missed.Count,
                    ["missedOpportunities"] = new JsonArray(missed.Select(a => (JsonNode)new JsonObject
                    {
                        ["nhsNumber"] = a.Nhs, ["category"] = a.Category, ["date"] = a.At.ToString("o")
                    }).ToArray())
                });
            }
        });

        app.MapGet("/api/analytics/service_categories", (string? organization_id) =>
        {
            var week = DateTime.UtcNow.AddDays(-7);
            lock (store.Gate)
                return J.Json(new JsonArray(Alerts(store, organization_id, null).GroupBy(a => a.Category).Select(g =>
                {
                    var referred = g.Count(a => !a.Missed);
                    var change = g.Count(a => a.At > week) - g.Count(a => a.At <= week && a.At > week.AddDays(-7));
                    return (JsonNode)new JsonObject
                    {
                        ["category"] = g.Key, ["totalIdentified"] = g.Count(), ["totalReferred"] = referred, ["totalMissed"] = g.Count() - referred,
                        ["referralRate"] = Math.Round((double)referred / g.Count(), 3), ["averageRiskScore"] = Math.Round(g.Average(a => a.Score), 2),
                        ["trend"] = change > 0 ? "up" : change < 0 ? "down" : "flat", ["trendChange"] = change
                    };
                }).ToArray()));
        });

        // The patient's latest analysis for the organisation: one indicator per recorded term, the events of
        // the last 12 months as consultations, the recommended services as interventions.
        app.MapGet("/api/analytics/patients/{nhs}/risk_profile", (string nhs, string? organization_id) =>
        {
            lock (store.Gate)
            {
                var latest = store.Analyses.LastOrDefault(a => J.Str(a, "nhs_number") == nhs && J.Str(a, "organization_id") == organization_id);
                if (latest == null) return J.Error(404, "no analysis for this patient");
                var events = J.Arr(latest, "events").OfType<JsonObject>().Select(e => (term: J.Str(e, "term") ?? "", e,
                    date: DateTime.TryParse(J.Str(e, "date"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var d) ? d : (DateTime?)null)).ToList();
                var recent = events.Where(e => e.date > DateTime.UtcNow.AddMonths(-12)).ToList();
                var services = J.Arr(latest, "recommended_services").OfType<JsonObject>().ToList();
                var age = DateTime.TryParse(J.Str(latest, "date_of_birth"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var dob)
                    ? (int)((DateTime.UtcNow - dob).TotalDays / 365.25) : 0;
                return J.Json(new JsonObject
                {
                    ["nhsNumber"] = nhs, ["patientName"] = J.Str(latest, "patient_name") ?? "", ["age"] = age,
                    ["overallRiskScore"] = J.Int(latest, "recent_event_count"),
                    ["categoryRiskScores"] = new JsonObject(services.Select(s => AnalyticsRoutes.ShortReason(s) ?? "").Distinct()
                        .Select(c => KeyValuePair.Create(c, (JsonNode?)recent.Count(e => e.term.Contains(c, StringComparison.OrdinalIgnoreCase) || c.Contains(e.term, StringComparison.OrdinalIgnoreCase))))),
                    ["riskIndicators"] = new JsonArray(recent.GroupBy(e => e.term).Select(g => (JsonNode)new JsonObject
                    {
                        ["category"] = g.Key, ["description"] = $"{g.Count()} recorded in the last 12 months", ["score"] = g.Count()
                    }).ToArray()),
                    ["recentConsultations"] = new JsonArray(recent.OrderByDescending(e => e.date).Select(e => (JsonNode)new JsonObject
                    {
                        ["date"] = e.date!.Value.ToString("o"), ["type"] = J.Str(e.e, "type") ?? "clinical_event",
                        ["clinician"] = J.Str(e.e, "clinician") ?? "", ["summary"] = e.term
                    }).ToArray()),
                    ["recommendedInterventions"] = new JsonArray(services.Select(s => (JsonNode)new JsonObject
                    {
                        ["title"] = J.Str(s, "title"), ["description"] = J.Str(J.Get(s, "why_recommended"), "reason"),
                        ["category"] = AnalyticsRoutes.ShortReason(s)
                    }).ToArray()),
                    ["lastUpdated"] = J.Str(latest, "analysed_at")
                });
            }
        });
    }

    private static IResult SelectRecords(StubStore store, JsonNode? b, bool openOnly)
    {
        var code = J.Str(b, "code");
        if (string.IsNullOrEmpty(code)) return J.Error(422, "code is required");
        var (nhs, name, type) = (J.Str(b, "nhs_number"), J.Str(b, "patient_name"), J.Str(b, "type"));
        DateTime? date = DateTime.TryParse(J.Str(b, "date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.Date : null;
        lock (store.Gate)
        {
            var records = store.PatientRecords.Values.Reverse()
                .Where(r => J.Str(r, "code") == code)
                .Where(r => string.IsNullOrEmpty(nhs) || J.Str(r, "nhs_number") == nhs)
                .Where(r => string.IsNullOrEmpty(name) || (J.Str(r, "patient_name") ?? "").Contains(name, StringComparison.OrdinalIgnoreCase))
                .Where(r => string.IsNullOrEmpty(type) || J.Str(r, "type") == type)
                .Where(r => date == null || J.Str(r, "created_at")!.StartsWith(date.Value.ToString("yyyy-MM-dd")))
                .Where(r => !openOnly || (J.Str(r, "check_in_date") == null && J.Str(r, "check_in_time") == null))
                .Take(J.Int(b, "limit") is int limit and > 0 ? limit : int.MaxValue);
            return J.Json(new JsonArray(records.Select(r => (JsonNode)r.DeepClone()).ToArray()));
        }
    }

    /// <summary>AnalyticsRoutes.Assess of the record, kept with the record's organisation, patient and events.</summary>
    private static JsonObject Analyse(StubStore store, JsonNode? record, string? eligibilityStatus)
    {
        var analysis = AnalyticsRoutes.Assess(store, record);
        if (eligibilityStatus is "False" or "DQ")
        {
            analysis["is_rising_risk"] = false;
            analysis["recommended_services"] = new JsonArray();
        }

        var kept = (JsonObject)analysis.DeepClone();
        kept["organization_id"] = J.Str(record, "organization_id");
        kept["patient_name"] = J.Str(record, "patient_name");
        kept["date_of_birth"] = J.Str(record, "date_of_birth");
        kept["events"] = J.Get(record, "events")?.DeepClone();
        kept["analysed_at"] = DateTime.UtcNow.ToString("o");
        lock (store.Gate) store.Analyses.Add(kept);
        return analysis;
    }

    private sealed record Alert(string Nhs, string Name, string Category, double Score, string Reason, DateTime At, bool Missed);

    private static IEnumerable<Alert> Alerts(StubStore store, string? organizationId, string? serviceCategory) =>
        store.Analyses.Where(a => J.Str(a, "organization_id") == organizationId)
            .GroupBy(a => J.Str(a, "nhs_number")).Select(g => g.Last()).Where(a => J.Bool(a, "is_rising_risk"))
            .SelectMany(a =>
            {
                var nhs = J.Str(a, "nhs_number") ?? "";
                var at = DateTime.Parse(J.Str(a, "analysed_at")!, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                var missed = !store.ClientRecords.Values.Any(c => J.Str(c, "nhs_number") == nhs)
                    && !store.PatientRecords.Values.Any(r => J.Str(r, "nhs_number") == nhs);
                var reasons = J.Arr(a, "recommended_services").OfType<JsonObject>()
                    .Select(s => (category: AnalyticsRoutes.ShortReason(s) ?? "General", reason: J.Str(J.Get(s, "why_recommended"), "reason") ?? "")).DistinctBy(r => r.category).ToList();
                if (reasons.Count == 0) reasons.Add(("General", J.Str(J.Get(a, "patient_needs_summary"), "explanation") ?? ""));
                return reasons.Select(r => new Alert(nhs, J.Str(a, "patient_name") ?? "", r.category, J.Int(a, "recent_event_count") ?? 0, r.reason, at, missed));
            })
            .Where(a => string.IsNullOrEmpty(serviceCategory) || string.Equals(a.Category, serviceCategory, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// The eligibility (v2) of a record from its events: GP events (terms not naming a referral) and
    /// referrals counted in time buckets; 10 points a GP event in the last 12 months, at most 50; "DQ"
    /// with no dated GP event, else "True" when the rising-risk rule holds.
    /// </summary>
    private static JsonObject Eligibility(JsonNode? record)
    {
        var now = DateTime.UtcNow;
        var events = J.Arr(record, "events").OfType<JsonObject>().Select(e => (term: J.Str(e, "term") ?? "",
            date: DateTime.TryParse(J.Str(e, "date"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var d) ? d : (DateTime?)null)).ToList();
        var referrals = events.Where(e => e.term.Contains("referral", StringComparison.OrdinalIgnoreCase)).ToList();
        var gp = events.Except(referrals).ToList();
        int Between(IEnumerable<(string term, DateTime? date)> list, int fromMonths, int? toMonths) =>
            list.Count(e => e.date <= now.AddMonths(-fromMonths) && (toMonths == null || e.date > now.AddMonths(-toMonths.Value)));
        var score = Math.Min(50, 10 * Between(gp, 0, 12));
        var lowGp = gp.All(e => e.date == null);
        var status = lowGp ? "DQ" : AnalyticsRoutes.MeetsRule(gp.Select(e => e.date)) ? "True" : "False";
        return new JsonObject
        {
            ["nhs_number"] = J.Str(record, "nhs_number"), ["total_gp"] = gp.Count,
            ["gp_0_3m"] = Between(gp, 0, 3), ["gp_3_6m"] = Between(gp, 3, 6), ["gp_6_12m"] = Between(gp, 6, 12),
            ["gp_12_24m"] = Between(gp, 12, 24), ["gp_24m_plus"] = Between(gp, 24, null), ["gp_undated"] = gp.Count(e => e.date == null),
            ["gp_recent_0_6"] = Between(gp, 0, 6), ["ref_total"] = referrals.Count,
            ["ref_0_3m"] = Between(referrals, 0, 3), ["ref_3_6m"] = Between(referrals, 3, 6), ["ref_6_12m"] = Between(referrals, 6, 12),
            ["ref_12_24m"] = Between(referrals, 12, 24), ["ref_24m_plus"] = Between(referrals, 24, null),
            ["rr_total_score"] = score, ["rr_max_score"] = 50, ["rr_score_percent"] = score * 2.0,
            ["rr_status"] = status, ["rr_status_expanded"] = status switch
            {
                "DQ" => "Disqualified: no dated GP events", "True" => "Rising risk: 3 or more GP events in the last 12 months",
                _ => "Not rising risk: fewer than 3 GP events in the last 12 months"
            },
            ["rr_dq_low_gp"] = lowGp,
            ["metadata"] = new JsonObject
            {
                ["phase"] = "stand-in", ["total_events_processed"] = events.Count, ["gp_events_identified"] = gp.Count,
                ["referral_events_identified"] = referrals.Count,
                ["condition_names"] = new JsonArray(gp.Select(e => e.term).Where(t => t.Length > 0).Distinct().Select(t => (JsonNode?)t).ToArray()),
                ["config_threshold_percent"] = 60.0, ["allow_dq"] = true, ["dq_gp_min_threshold"] = 1
            }
        };
    }
}
