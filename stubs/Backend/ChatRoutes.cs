// Stand-in for the WhatsApp signposting service and the Pebble chat service read by WhatsAppService (016).
// Their bases are the settings WhatsAppSignposting.Url and Pebble.Url: 017's App.config points them at this
// server as http://127.0.0.1:5080 and http://127.0.0.1:5080/api, so each route below is its base's path plus
// the client's relative path; tests set the two settings to the in-process server's address (Pebble + "/api").
// A signposting conversation is a signpost this server was sent with a WhatsApp number (MidaTo /signpost),
// a Pebble conversation a referral it was sent to MidaTo /pebble/referrals; each has one summary under the
// conversation's id.
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class ChatRoutes
{
    public static void Map(WebApplication app, StubStore store)
    {
        app.MapGet("/api/conversations/patient/{nhs}", (string nhs) =>
        {
            lock (store.Gate) return J.Json(Conversations(Signposts(store).Where(c => J.Str(c, "nhs_number") == nhs), "signpost", store));
        });

        app.MapGet("/api/conversations/{id:int}", (int id) =>
        {
            lock (store.Gate)
            {
                var signpost = Signposts(store).FirstOrDefault(c => J.Int(c, "id") == id);
                if (signpost == null) return J.Error(404, "conversation not found");
                var titles = J.Arr(signpost, "listing_ids").Select(x => J.Str(store.Listing(x!.GetValue<int>()), "title"));
                return Details(store, "signpost", id, $"Signposted by WhatsApp to {J.Str(signpost, "whatsapp_number")} on {J.Str(signpost, "date_of")}: " +
                    $"{string.Join(", ", titles)}. {J.Str(signpost, "content")}".Trim());
            }
        });

        app.MapPost("/summaries/{id:int}/filed-back", async (int id, HttpRequest request) =>
            FiledBack(store, "signpost", id, () => Signposts(store).Any(c => J.Int(c, "id") == id), await J.ReadBody(request)));

        // The Pebble reads carry X-API-Key: a key that is sent must be pebble_api_key of the data set.
        app.MapGet("/api/whatsapp/conversations/patient/{nhs}", (string nhs, HttpRequest request) =>
        {
            if (KeyRefused(store, request)) return J.Error(401, "invalid API key");
            lock (store.Gate)
                return J.Json(Conversations(store.JoyChatReferrals.Where(r => J.Str(J.Get(J.Get(r, "referral"), "patient"), "nhs_number") == nhs), "pebble", store));
        });

        app.MapGet("/api/whatsapp/conversation/{id:int}", (int id, HttpRequest request) =>
        {
            if (KeyRefused(store, request)) return J.Error(401, "invalid API key");
            lock (store.Gate)
            {
                var referral = store.JoyChatReferrals.FirstOrDefault(r => J.Int(r, "id") == id);
                if (referral == null) return J.Error(404, "conversation not found");
                var by = J.Get(J.Get(referral, "referral"), "referred_by_user");
                var patient = J.Get(J.Get(referral, "referral"), "patient");
                return Details(store, "pebble", id, $"Referred to Pebble by {J.Str(by, "first_name")} {J.Str(by, "last_name")} ({J.Str(by, "organization")}) " +
                    $"for {J.Str(patient, "first_name")} {J.Str(patient, "last_name")}, chat on {J.Str(patient, "mobile")}; session {J.Str(referral, "session_id")}.");
            }
        });

        app.MapPost("/api/summaries/{id:int}/filed-back", async (int id, HttpRequest request) =>
            FiledBack(store, "pebble", id, () => store.JoyChatReferrals.Any(r => J.Int(r, "id") == id), await J.ReadBody(request)));
    }

    private static IEnumerable<JsonObject> Signposts(StubStore store) =>
        store.ClientRecords.Values.Where(c => J.Str(c, "type_of") == "signpost" && J.Str(c, "delivery_method") == "whatsapp");

    private static bool KeyRefused(StubStore store, HttpRequest request)
    {
        var sent = request.Headers["X-API-Key"].ToString();
        return sent.Length > 0 && sent != J.Str(store.Data, "pebble_api_key");
    }

    private static JsonObject Conversations(IEnumerable<JsonObject> items, string product, StubStore store) => new()
    {
        ["conversations"] = new JsonArray(items.Select(c => (JsonNode)new JsonObject
        {
            ["id"] = J.Int(c, "id"), ["created_at"] = J.Str(c, "created_at"),
            ["filed_back"] = store.FiledBackSummaries.GetValueOrDefault($"{product}/{J.Int(c, "id")}")
        }).ToArray())
    };

    // Signposting answers the summary and the list of summaries; Pebble only the summary, which its
    // client adds to the list itself.
    private static IResult Details(StubStore store, string product, int id, string text)
    {
        var summary = new JsonObject { ["id"] = id, ["free_text"] = text, ["filed_back"] = store.FiledBackSummaries.GetValueOrDefault($"{product}/{id}") };
        var details = new JsonObject { ["summary"] = summary };
        if (product == "signpost") details["summaries"] = new JsonArray(summary.DeepClone());
        return J.Json(details);
    }

    private static IResult FiledBack(StubStore store, string product, int id, Func<bool> known, JsonNode? body)
    {
        if (J.Get(body, "value") is not JsonValue) return J.Error(422, "value is required");
        var value = J.Bool(body, "value");
        lock (store.Gate)
        {
            if (!known()) return J.Error(404, "summary not found");
            store.FiledBackSummaries[$"{product}/{id}"] = value;
        }
        return J.Json(new JsonObject { ["id"] = id, ["filed_back"] = value });
    }
}
