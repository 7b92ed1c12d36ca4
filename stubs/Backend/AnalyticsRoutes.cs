// Stand-in for the rising-risk analytics API (RisingRisk.AnalyticsUrl): the proactive-care ingest called by
// ProactiveAlertEvaluator and the activity ledger called by LedgerService (016).
using System.Globalization;
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class AnalyticsRoutes
{
    /// <summary>
    /// The stand-in's rising-risk rule: a patient is at rising risk when three or more of the posted
    /// clinical events are dated within the twelve months before the request.
    /// </summary>
    public static bool MeetsRule(IEnumerable<DateTime?> eventDates) =>
        eventDates.Count(d => d > DateTime.UtcNow.AddMonths(-12)) >= 3;

    public static void Map(WebApplication app, StubStore store)
    {
        // 200 with an alert built from the record when it meets MeetsRule, 204 when it does not,
        // 422 when the record carries no NHS number.
        app.MapPost("/proactive_care/v1/ingest", async (HttpRequest request) =>
        {
            var record = await J.ReadBody(request);
            if (string.IsNullOrEmpty(J.Str(record, "nhs_number"))) return J.Error(422, "nhs_number is required");
            var analysis = Assess(store, record);
            return J.Bool(analysis, "is_rising_risk") ? J.Json(analysis) : Results.NoContent();
        });

        app.MapPost("/api/ledger/flows/start", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            if (string.IsNullOrEmpty(J.Str(body, "patientIdHash"))) return J.Error(422, "patientIdHash is required");
            var flowId = Guid.NewGuid().ToString();
            lock (store.Gate)
                store.LedgerFlows[flowId] = new List<JsonObject> { new() { ["event_code"] = "flow_started", ["body"] = body!.DeepClone() } };
            return J.Json(new JsonObject { ["flow_id"] = flowId }, 201);
        });

        // Events join the flow they name; an unknown flow is refused.
        app.MapPost("/api/ledger/events", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var flowId = J.Str(body, "flow_id") ?? "";
            if (string.IsNullOrEmpty(J.Str(body, "event_code"))) return J.Error(422, "event_code is required");
            lock (store.Gate)
            {
                if (!store.LedgerFlows.TryGetValue(flowId, out var flow)) return J.Error(404, "unknown flow");
                flow.Add(body!.AsObject());
                return J.Json(new JsonObject { ["flow_id"] = flowId, ["sequence"] = flow.Count - 1 }, 202);
            }
        });
    }

    /// <summary>The category a recommended service was matched on: the first of why_recommended.reason_short.</summary>
    public static string? ShortReason(JsonNode? service) =>
        J.Arr(J.Get(service, "why_recommended"), "reason_short").FirstOrDefault()?.ToString();

    /// <summary>The dates of the record's clinical events (events[].date), null where unreadable.</summary>
    public static List<DateTime?> EventDates(JsonNode? record) =>
        J.Arr(record, "events").OfType<JsonObject>().Select(e => DateTime.TryParse(J.Str(e, "date"), CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal, out var d) ? d : (DateTime?)null).ToList();

    /// <summary>
    /// The rising-risk analysis of a patient record {nhs_number, events[{date, term}], medications[{term}]}:
    /// is_rising_risk by MeetsRule, and when it holds, the listings whose categories match the record's
    /// terms as recommended services.
    /// </summary>
    public static JsonObject Assess(StubStore store, JsonNode? record)
    {
        var events = J.Arr(record, "events").OfType<JsonObject>().ToList();
        var dates = EventDates(record);
        var risingRisk = MeetsRule(dates);
        var terms = events.Concat(J.Arr(record, "medications").OfType<JsonObject>())
            .Select(e => J.Str(e, "term")).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
        var recent = dates.Count(d => d > DateTime.UtcNow.AddMonths(-12));
        JsonNode[] services = [];
        if (risingRisk)
            lock (store.Gate)
                services = store.Items("listings")
                    .Select(l => (listing: l, match: J.Arr(l, "categories").Select(c => c?.ToString() ?? "")
                        .FirstOrDefault(c => terms.Any(t => t!.Contains(c, StringComparison.OrdinalIgnoreCase) || c.Contains(t!, StringComparison.OrdinalIgnoreCase)))))
                    .Where(x => x.match != null)
                    .Select(x => (JsonNode)new JsonObject
                    {
                        ["listing_id"] = J.Int(x.listing, "id")?.ToString(), ["title"] = J.Str(x.listing, "title"),
                        ["tags"] = J.Get(x.listing, "categories")?.DeepClone(),
                        ["why_recommended"] = new JsonObject
                        {
                            ["reason"] = $"Recorded {x.match} in the patient's record", ["reason_short"] = new JsonArray(x.match)
                        },
                        ["why_recommended_short"] = new JsonArray(x.match), ["can_refer"] = J.Str(x.listing, "referral_type") == "Instant",
                        ["can_signpost"] = true, ["source"] = "velratix", ["sources"] = new JsonArray()
                    }).ToArray();

        return new JsonObject
        {
            ["nhs_number"] = J.Str(record, "nhs_number"),
            ["is_rising_risk"] = risingRisk,
            ["rule"] = "3 or more clinical events in the last 12 months",
            ["recent_event_count"] = recent,
            ["patient_needs_summary"] = new JsonObject
            {
                ["clinical_tags"] = new JsonArray(terms.Select(t => (JsonNode?)t).ToArray()),
                ["identified_needs"] = new JsonArray(services.Select(s => ShortReason(s)).Distinct().Select(c => (JsonNode?)new JsonObject
                {
                    ["category"] = c, ["relevance"] = 1.0, ["reason"] = $"Recorded {c} in the patient's record"
                }).ToArray()),
                ["explanation"] = $"{recent} clinical events were recorded in the last 12 months.",
                ["explanation_short"] = $"{recent} events in 12 months"
            },
            ["recommended_services"] = new JsonArray(services)
        };
    }
}
