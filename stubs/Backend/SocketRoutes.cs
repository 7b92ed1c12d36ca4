// Stand-in for the MidaTo WebSocket (WebSocket.Url, joined by S1ResilienceService in 021): the
// desktop connects to /ws with its device_id, device_name, ods, org_name and user_name in the query
// and subscribes to the SystmOneChannel; messages such as file_back are handed to the connected
// desktop through POST /ws/send, and what the desktop sends back is kept for GET /ws/answers.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class SocketRoutes
{
    private const string Channel = "{\"channel\": \"SystmOneChannel\"}";

    public static void Map(WebApplication app)
    {
        var sockets = new Dictionary<string, WebSocket>(StringComparer.OrdinalIgnoreCase);
        var answers = new JsonArray();
        app.UseWebSockets();

        app.Map("/ws", async (HttpContext context) =>
        {
            var deviceId = context.Request.Query["device_id"].ToString();
            if (!context.WebSockets.IsWebSocketRequest) return J.Error(400, "a WebSocket request is expected");
            if (string.IsNullOrEmpty(deviceId) || string.IsNullOrEmpty(context.Request.Query["ods"]))
                return J.Error(422, "device_id and ods are required");
            using var socket = await context.WebSockets.AcceptWebSocketAsync();
            lock (sockets) sockets[deviceId] = socket;
            var buffer = new byte[1 << 20];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    using var text = new MemoryStream();
                    WebSocketReceiveResult received;
                    do
                    {
                        received = await socket.ReceiveAsync(buffer, context.RequestAborted);
                        text.Write(buffer, 0, received.Count);
                    } while (!received.EndOfMessage);
                    if (received.MessageType == WebSocketMessageType.Close) break;
                    var answer = Encoding.UTF8.GetString(text.ToArray());
                    lock (sockets)
                        answers.Add(new JsonObject { ["device_id"] = deviceId, ["received_at"] = J.Now(), ["text"] = answer, ["json"] = Parse(answer) });
                }
            }
            catch (Exception e) when (e is WebSocketException or OperationCanceledException) { }
            finally
            {
                lock (sockets)
                    if (sockets.TryGetValue(deviceId, out var current) && current == socket) sockets.Remove(deviceId);
            }
            return Results.Empty;
        });

        // {device_id?, id, type = "file_back", xml (Base64 ClientIntegrationRequest)} -> the desktop
        // with that device id, or the only one connected.
        app.MapPost("/ws/send", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            WebSocket? socket;
            lock (sockets)
                socket = J.Str(b, "device_id") is { } id ? sockets.GetValueOrDefault(id) : sockets.Count == 1 ? sockets.Values.First() : null;
            if (socket is null || socket.State != WebSocketState.Open) return J.Error(404, "no desktop connected for this device");
            var message = new JsonObject
            {
                ["identifier"] = Channel,
                ["message"] = new JsonObject { ["id"] = J.Str(b, "id"), ["type"] = J.Str(b, "type") ?? "file_back", ["xml"] = J.Str(b, "xml") },
            };
            await socket.SendAsync(Encoding.UTF8.GetBytes(message.ToJsonString(J.Options)), WebSocketMessageType.Text, true, request.HttpContext.RequestAborted);
            return J.Json(new JsonObject { ["sent"] = true }, 202);
        });

        app.MapGet("/ws/answers", () =>
        {
            lock (sockets) return J.Json(new JsonObject { ["connected"] = new JsonArray(sockets.Keys.Select(k => (JsonNode?)k).ToArray()), ["answers"] = answers.DeepClone() });
        });
    }

    private static JsonNode? Parse(string text)
    {
        try { return JsonNode.Parse(text); }
        catch (System.Text.Json.JsonException) { return null; }
    }
}
