// Stand-in for the HTTP broker behind IBrokerApiClient (heartbeat, pending file-backs and push messages,
// acks, results, host events, log uploads, relays, EHR batch reports), plus the admin routes a test or a
// person uses to queue a file-back request or push message for a machine (served over HTTP and gRPC).
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class BrokerRoutes
{
    public const int HeartbeatSeconds = 30;

    public static void Map(WebApplication app, StubStore store)
    {
        var broker = app.MapGroup("/api/broker");
        var state = store.Broker;

        // Records the machine's context; with include_pending the queued items ride along.
        broker.MapPost("/heartbeat", async (HttpRequest request) =>
        {
            var hb = await J.ReadBody(request) as JsonObject;
            var machineId = J.Str(hb, "machine_id");
            if (string.IsNullOrEmpty(machineId)) return J.Error(422, "machine_id is required");
            lock (store.Gate)
            {
                hb!["online"] = true;
                hb["last_seen"] = J.Now();
                state.Machines[machineId] = hb;
                var response = new JsonObject { ["is_success"] = true, ["next_heartbeat_in_seconds"] = HeartbeatSeconds };
                if (J.Bool(hb, "include_pending"))
                {
                    response["pending_filebacks"] = Pending(state.Queue(state.PendingFileBacks, machineId), "requests");
                    response["pending_messages"] = Pending(state.Queue(state.PendingMessages, machineId), "messages");
                }
                return J.Json(response);
            }
        });

        broker.MapPost("/offline", async (HttpRequest request) =>
        {
            var machineId = J.Str(await J.ReadBody(request), "machine_id") ?? "";
            lock (store.Gate)
            {
                if (!state.Machines.TryGetValue(machineId, out var machine)) return J.Error(404, "unknown machine");
                machine["online"] = false;
                machine["last_seen"] = J.Now();
                return J.Json(new JsonObject { ["is_success"] = true });
            }
        });

        broker.MapGet("/filebacks/pending", (string? machine_id) =>
        {
            lock (store.Gate) return J.Json(Pending(state.Queue(state.PendingFileBacks, machine_id ?? ""), "requests"));
        });

        broker.MapGet("/messages/pending", (string? machine_id) =>
        {
            lock (store.Gate) return J.Json(Pending(state.Queue(state.PendingMessages, machine_id ?? ""), "messages"));
        });

        // An ack takes the item off its machine's queue.
        broker.MapPost("/filebacks/{requestId}/ack", (string requestId) => Ack(store, state.PendingFileBacks, "request_id", requestId, "fileback_ack"));
        broker.MapPost("/messages/{messageId}/ack", (string messageId) => Ack(store, state.PendingMessages, "message_id", messageId, "message_ack"));

        broker.MapPost("/filebacks/result", async (HttpRequest request) => Report(store, "fileback_result", await J.ReadBody(request), "request_id"));
        broker.MapPost("/appointment-slots/result", async (HttpRequest request) => Report(store, "appointment_slots_result", await J.ReadBody(request), "request_id"));
        broker.MapPost("/systmone-diary/result", async (HttpRequest request) => Report(store, "systmone_diary_result", await J.ReadBody(request), "request_id"));

        broker.MapPost("/host-events", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var events = (body as JsonArray ?? J.Get(body, "events") as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
            var accepted = events.Where(e => !string.IsNullOrEmpty(J.Str(e, "event_type"))).ToList();
            lock (store.Gate) accepted.ForEach(e => state.Record("host_event", e));
            return J.Json(new JsonObject { ["accepted"] = accepted.Count, ["rejected"] = events.Count - accepted.Count });
        });

        broker.MapPost("/logs/upload-url", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var machineId = J.Str(body, "machine_id");
            if (string.IsNullOrEmpty(machineId)) return J.Error(422, "machine_id is required");
            var requestId = Guid.NewGuid().ToString("N");
            var key = $"broker-logs/{Uri.EscapeDataString(machineId)}/{requestId}.zip";
            lock (store.Gate) state.Record("log_upload_url", new JsonObject { ["request_id"] = requestId, ["object_key"] = key, ["request"] = body?.DeepClone() });
            return J.Json(new JsonObject
            {
                ["request_id"] = requestId, ["upload_url"] = $"{request.Scheme}://{request.Host}/uploads/{key}", ["object_key"] = key, ["expires_in"] = 900
            });
        });

        broker.MapPost("/logs/{requestId}/ack", async (string requestId, HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            lock (store.Gate)
            {
                if (!state.Reports.Any(r => J.Str(r, "kind") == "log_upload_url" && J.Str(J.Get(r, "body"), "request_id") == requestId))
                    return J.Error(404, "unknown log upload request");
                state.Record("log_upload_ack", new JsonObject { ["request_id"] = requestId, ["result"] = body?.DeepClone() });
                return J.Json(new JsonObject { ["is_success"] = true });
            }
        });

        broker.MapPost("/batches/{batchId}/error", async (string batchId, HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            if (string.IsNullOrEmpty(J.Str(body, "error_message"))) return J.Error(422, "error_message is required");
            lock (store.Gate) state.Record("batch_error", new JsonObject { ["batch_id"] = batchId, ["report"] = body!.DeepClone() });
            return J.Json(new JsonObject { ["is_success"] = true });
        });

        // Batch insights are accepted per payload that names an NHS number.
        broker.MapPost("/batches/insights", async (HttpRequest request) =>
        {
            var payloads = (await J.ReadBody(request) as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
            var accepted = payloads.Where(p => !string.IsNullOrEmpty(J.Str(p, "nhs_number"))).ToList();
            var batchId = payloads.Select(p => J.Str(p, "batch_id")).FirstOrDefault(b => !string.IsNullOrEmpty(b)) ?? Guid.NewGuid().ToString("N");
            lock (store.Gate) accepted.ForEach(p => state.Record("batch_insight", p));
            return J.Json(new JsonObject
            {
                ["success"] = accepted.Count > 0, ["batch_id"] = batchId, ["accepted"] = accepted.Count,
                ["message"] = accepted.Count > 0 ? $"{accepted.Count} of {payloads.Count} insights accepted" : "no payload named an NHS number"
            });
        });

        // Admin: queue a file-back request or a push message for a machine; see what machines sent.
        var admin = app.MapGroup("/admin/broker");
        admin.MapPost("/filebacks", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var machineId = J.Str(body, "machine_id");
            if (string.IsNullOrEmpty(machineId) || string.IsNullOrEmpty(J.Str(body, "xml"))) return J.Error(422, "machine_id and xml are required");
            var item = new JsonObject
            {
                ["id"] = J.Int(body, "client_record_id") ?? 0, ["request_id"] = Guid.NewGuid().ToString("N"),
                ["type"] = J.Str(body, "type") ?? "file_back", ["xml"] = J.Str(body, "xml"),
                ["send_notification"] = J.Get(body, "send_notification") == null || J.Bool(body, "send_notification")
            };
            lock (store.Gate) state.Queue(state.PendingFileBacks, machineId).Add(item);
            return J.Json(item.DeepClone(), 201);
        });

        admin.MapPost("/messages", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var machineId = J.Str(body, "machine_id");
            if (string.IsNullOrEmpty(machineId) || string.IsNullOrEmpty(J.Str(body, "title"))) return J.Error(422, "machine_id and title are required");
            var item = new JsonObject
            {
                ["message_id"] = Guid.NewGuid().ToString("N"), ["title"] = J.Str(body, "title"), ["body"] = J.Str(body, "body") ?? "",
                ["severity"] = J.Str(body, "severity") ?? "info", ["event_type"] = J.Str(body, "event_type") ?? "",
                ["link"] = J.Str(body, "link"), ["link_text"] = J.Str(body, "link_text"), ["batch_id"] = J.Str(body, "batch_id")
            };
            lock (store.Gate) state.Queue(state.PendingMessages, machineId).Add(item);
            return J.Json(item.DeepClone(), 201);
        });

        admin.MapGet("/state", () =>
        {
            lock (store.Gate)
                return J.Json(new JsonObject
                {
                    ["machines"] = new JsonObject(state.Machines.Select(m => KeyValuePair.Create(m.Key, (JsonNode?)m.Value.DeepClone()))),
                    ["pending_filebacks"] = new JsonObject(state.PendingFileBacks.Select(m => KeyValuePair.Create(m.Key, (JsonNode?)new JsonArray(m.Value.Select(i => (JsonNode)i.DeepClone()).ToArray())))),
                    ["pending_messages"] = new JsonObject(state.PendingMessages.Select(m => KeyValuePair.Create(m.Key, (JsonNode?)new JsonArray(m.Value.Select(i => (JsonNode)i.DeepClone()).ToArray())))),
                    ["reports"] = new JsonArray(state.Reports.Select(r => (JsonNode)r.DeepClone()).ToArray())
                });
        });
    }

    private static JsonObject Pending(List<JsonObject> queue, string arrayName) =>
        new() { [arrayName] = new JsonArray(queue.Select(i => (JsonNode)i.DeepClone()).ToArray()) };

    private static IResult Ack(StubStore store, Dictionary<string, List<JsonObject>> queues, string idName, string id, string kind)
    {
        lock (store.Gate)
        {
            foreach (var queue in queues.Values)
            {
                var item = queue.FirstOrDefault(i => J.Str(i, idName) == id);
                if (item == null) continue;
                queue.Remove(item);
                store.Broker.Record(kind, item);
                return J.Json(new JsonObject { ["is_success"] = true });
            }
            return J.Error(404, "nothing pending under that id");
        }
    }

    private static IResult Report(StubStore store, string kind, JsonNode? body, string idName)
    {
        if (string.IsNullOrEmpty(J.Str(body, idName))) return J.Error(422, $"{idName} is required");
        lock (store.Gate) store.Broker.Record(kind, body);
        return J.Json(new JsonObject { ["is_success"] = true });
    }
}
