// Stand-in for the MidaTo backend, the rising-risk analytics API, the broker (HTTP and gRPC), the AI
// summariser and the updater: the data set read from one JSON file, and everything clients send to it,
// kept in memory for the life of the server.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public sealed class StubStore
{
    public readonly object Gate = new();
    public JsonObject Data { get; }

    // token -> person id, issued by sign-in and registration
    public Dictionary<string, int> Tokens { get; } = new();
    // referrals and signposts as client records, by id
    public SortedDictionary<int, JsonObject> ClientRecords { get; } = new();
    // client record id -> acknowledgement {status, comment, person_id, acknowledged_at}
    public Dictionary<int, JsonObject> Acknowledgements { get; } = new();
    // client record ids whose file-back was verified through log_fileback
    public HashSet<string> FilebackLogged { get; } = new();
    public List<JsonObject> FilebackLog { get; } = new();
    public List<JsonObject> HealthChecks { get; } = new();
    public List<JsonObject> AmplitudeEvents { get; } = new();
    public List<JsonObject> JoyChatReferrals { get; } = new();
    public Dictionary<string, List<JsonObject>> LedgerFlows { get; } = new();
    public Dictionary<string, byte[]> Uploads { get; } = new();
    // rising-risk patient records (savePatientRecord), by id, in the snake_case the client reads
    public SortedDictionary<int, JsonObject> PatientRecords { get; } = new();
    // proactiveCareOutcome bodies as sent, with received_at
    public List<JsonObject> Outcomes { get; } = new();
    // "ods_code|cdb" -> the appointment-book claim in force {claim_id, machine_id, expires_at, from_date, to_date}
    public Dictionary<string, JsonObject> BookClaims { get; } = new();
    // rising-risk analyses made by api/rising_risk/*, oldest first
    public List<JsonObject> Analyses { get; } = new();
    // "signpost/{id}" or "pebble/{id}" -> filed back, as last set through summaries/{id}/filed-back
    public Dictionary<string, bool> FiledBackSummaries { get; } = new();
    public BrokerState Broker { get; } = new();

    private int _nextId = 5000;

    public StubStore(string dataFile)
    {
        Data = JsonNode.Parse(File.ReadAllText(dataFile))!.AsObject();
    }

    public int NextId() => Interlocked.Increment(ref _nextId);

    public JsonArray Array(string name) => Data[name] as JsonArray ?? new JsonArray();

    public IEnumerable<JsonObject> Items(string name) => Array(name).OfType<JsonObject>();

    public JsonObject? Organisation(string? id) =>
        Items("organisations").FirstOrDefault(o => J.Str(o, "id") == id);

    public JsonObject? Person(int id) => Items("people").FirstOrDefault(p => J.Int(p, "id") == id);

    public JsonObject? Listing(int id) => Items("listings").FirstOrDefault(l => J.Int(l, "id") == id);

    public JsonObject? PersonFromBearer(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
        lock (Gate)
            return Tokens.TryGetValue(header[7..].Trim(), out var personId) ? Person(personId) : null;
    }

    public string IssueToken(int personId)
    {
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
        lock (Gate) Tokens[token] = personId;
        return token;
    }

    /// <summary>
    /// The signed value clients send: lowercase hex SHA-256 of the shared secret followed by each part.
    /// </summary>
    public string Sign(params string?[] parts)
    {
        var text = J.Str(Data, "sign_in_secret") + string.Concat(parts);
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
    }

    /// <summary>
    /// A signature is good when it matches and its Unix timestamp is no older than token_max_age_seconds.
    /// </summary>
    public bool SignatureValid(string? signature, string? timestamp, params string?[] parts)
    {
        if (string.IsNullOrEmpty(signature) || !long.TryParse(timestamp, out var seconds)) return false;
        var age = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - seconds;
        var maxAge = J.Int(Data, "token_max_age_seconds") ?? 300;
        return age <= maxAge && age >= -maxAge
            && string.Equals(signature, Sign([timestamp, .. parts]), StringComparison.OrdinalIgnoreCase);
    }
}

public sealed class BrokerState
{
    // machine id -> last heartbeat as sent
    public Dictionary<string, JsonObject> Machines { get; } = new();
    public Dictionary<string, List<JsonObject>> PendingFileBacks { get; } = new();
    public Dictionary<string, List<JsonObject>> PendingMessages { get; } = new();
    // everything machines reported back: acks, results, host events, relays, batch reports
    public List<JsonObject> Reports { get; } = new();

    public List<JsonObject> Queue(Dictionary<string, List<JsonObject>> queues, string machineId)
    {
        if (!queues.TryGetValue(machineId, out var list)) queues[machineId] = list = new List<JsonObject>();
        return list;
    }

    public void Record(string kind, JsonNode? body)
    {
        var entry = new JsonObject { ["kind"] = kind, ["received_at"] = DateTimeOffset.UtcNow.ToString("o") };
        entry["body"] = body?.DeepClone();
        Reports.Add(entry);
    }
}

/// <summary>
/// Reads JSON the way the clients write it: a member is found under its snake_case name or under any
/// spelling that differs only in case and underscores (client_record_id, clientRecordId, ClientRecordId).
/// </summary>
public static class J
{
    public static readonly JsonSerializerOptions Options = new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static JsonNode? Get(JsonNode? node, params string[] names)
    {
        if (node is not JsonObject obj) return null;
        foreach (var name in names)
        {
            if (obj.TryGetPropertyValue(name, out var exact)) return exact;
            var wanted = Normalise(name);
            foreach (var (key, value) in obj)
                if (Normalise(key) == wanted) return value;
        }
        return null;
    }

    public static string? Str(JsonNode? node, params string[] names)
    {
        var value = Get(node, names);
        return value is JsonValue v ? v.ToString() : null;
    }

    public static int? Int(JsonNode? node, params string[] names)
    {
        var value = Get(node, names);
        if (value is JsonValue v)
        {
            if (v.TryGetValue<int>(out var i)) return i;
            if (v.TryGetValue<long>(out var l)) return (int)l;
            if (int.TryParse(v.ToString(), out i)) return i;
        }
        return null;
    }

    public static double? Num(JsonNode? node, params string[] names)
    {
        var value = Get(node, names);
        if (value is JsonValue v)
        {
            if (v.TryGetValue<double>(out var d)) return d;
            if (double.TryParse(v.ToString(), System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out d)) return d;
        }
        return null;
    }

    public static bool Bool(JsonNode? node, params string[] names)
    {
        var value = Get(node, names);
        return value is JsonValue v && (v.TryGetValue<bool>(out var b) ? b : bool.TryParse(v.ToString(), out b) && b);
    }

    public static IEnumerable<JsonNode?> Arr(JsonNode? node, params string[] names) =>
        Get(node, names) as JsonArray ?? new JsonArray();

    public static async Task<JsonNode?> ReadBody(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        var text = await reader.ReadToEndAsync();
        if (string.IsNullOrWhiteSpace(text)) return null;
        try { return JsonNode.Parse(text); }
        catch (JsonException) { return null; }
    }

    public static IResult Json(JsonNode? node, int status = 200) =>
        Results.Content(node?.ToJsonString(Options) ?? "null", "application/json", Encoding.UTF8, status);

    public static IResult Error(int status, string message) =>
        Json(new JsonObject { ["error"] = message }, status);

    public static string Now() => DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");

    private static string Normalise(string name) => name.Replace("_", "").ToLowerInvariant();
}
