// Stand-in for the gRPC broker (Broker.GrpcServerAddress): JoyBrokerService.Connect, one bidirectional
// stream of Core's ClientMessage / ServerMessage. A heartbeat is answered with a HeartbeatAck and names the
// machine; file-back requests and push messages queued for that machine (admin routes in BrokerRoutes) are
// sent down the stream and stay queued until a FileBackResult or PushMessageAck comes back.
using Google.Protobuf;
using Grpc.Core;
using System.Text.Json.Nodes;
using VelraTix.Core.Grpc;

namespace VelraTix.Stubs.Backend;

[BindServiceMethod(typeof(JoyBrokerStub), nameof(BindService))]
public class JoyBrokerStub
{
    private static readonly Method<ClientMessage, ServerMessage> ConnectMethod = new(
        MethodType.DuplexStreaming, "joybroker.JoyBrokerService", "Connect",
        Marshallers.Create(m => m.ToByteArray(), ClientMessage.Parser.ParseFrom),
        Marshallers.Create(m => m.ToByteArray(), ServerMessage.Parser.ParseFrom));

    private readonly StubStore _store;

    public JoyBrokerStub(StubStore store) => _store = store;

    public static void BindService(ServiceBinderBase binder, JoyBrokerStub service) =>
        binder.AddMethod(ConnectMethod, service == null ? null : new DuplexStreamingServerMethod<ClientMessage, ServerMessage>(service.Connect));

    // Virtual: Grpc.AspNetCore binds only a method declared (virtually) on the type named by BindServiceMethod.
    public virtual async Task Connect(IAsyncStreamReader<ClientMessage> requests, IServerStreamWriter<ServerMessage> responses, ServerCallContext context)
    {
        var state = _store.Broker;
        var writeGate = new SemaphoreSlim(1, 1);
        var sent = new HashSet<string>();
        string? machineId = null;
        using var done = CancellationTokenSource.CreateLinkedTokenSource(context.CancellationToken);

        async Task Write(ServerMessage message)
        {
            await writeGate.WaitAsync(done.Token);
            try { await responses.WriteAsync(message); }
            finally { writeGate.Release(); }
        }

        // Sends what is queued for the machine and not yet sent on this stream, every quarter second.
        var push = Task.Run(async () =>
        {
            while (!done.IsCancellationRequested)
            {
                var outgoing = new List<ServerMessage>();
                lock (_store.Gate)
                    if (machineId != null)
                    {
                        foreach (var f in state.Queue(state.PendingFileBacks, machineId).Where(f => sent.Add("f:" + J.Str(f, "request_id"))))
                            outgoing.Add(new ServerMessage
                            {
                                FileBackRequest = new FileBackRequest
                                {
                                    RequestId = J.Str(f, "request_id") ?? "", ClientRecordId = J.Int(f, "id") ?? 0, RequestUid = J.Str(f, "request_id") ?? "",
                                    XmlPayload = J.Str(f, "xml") ?? "", SendNotification = J.Bool(f, "send_notification")
                                }
                            });
                        foreach (var m in state.Queue(state.PendingMessages, machineId).Where(m => sent.Add("m:" + J.Str(m, "message_id"))))
                            outgoing.Add(new ServerMessage
                            {
                                PushMessage = new PushMessage
                                {
                                    MessageId = J.Str(m, "message_id") ?? "", Title = J.Str(m, "title") ?? "", Body = J.Str(m, "body") ?? "",
                                    Severity = J.Str(m, "severity") ?? "", EventType = J.Str(m, "event_type") ?? ""
                                }
                            });
                    }
                foreach (var message in outgoing) await Write(message);
                await Task.Delay(250, done.Token);
            }
        }, done.Token);

        try
        {
            await foreach (var message in requests.ReadAllAsync(context.CancellationToken))
            {
                switch (message.PayloadCase)
                {
                    case ClientMessage.PayloadOneofCase.Heartbeat:
                        var hb = message.Heartbeat;
                        if (string.IsNullOrEmpty(hb.MachineId))
                        {
                            await Write(new ServerMessage { Error = new Error { Code = "invalid_heartbeat", Message = "machine_id is required" } });
                            break;
                        }
                        lock (_store.Gate)
                        {
                            machineId = hb.MachineId;
                            state.Machines[machineId] = new JsonObject
                            {
                                ["machine_id"] = hb.MachineId, ["device_id"] = hb.DeviceId, ["ods_code"] = hb.OdsCode, ["organization_id"] = hb.OrganizationId,
                                ["device_name"] = hb.DeviceName, ["is_velratix"] = hb.IsVelratix, ["clinical_system"] = hb.ClinicalSystem,
                                ["windows_version"] = hb.WindowsVersion, ["is_rot"] = hb.IsRot, ["user_email"] = hb.UserEmail,
                                ["organisation_name"] = hb.OrganisationName, ["online"] = true, ["transport"] = "grpc", ["last_seen"] = J.Now()
                            };
                        }
                        await Write(new ServerMessage { HeartbeatAck = new HeartbeatAck { Success = true, NextHeartbeatSeconds = BrokerRoutes.HeartbeatSeconds, Message = "ok" } });
                        break;

                    case ClientMessage.PayloadOneofCase.FileBackResult:
                        var result = message.FileBackResult;
                        lock (_store.Gate)
                        {
                            foreach (var queue in state.PendingFileBacks.Values) queue.RemoveAll(f => J.Str(f, "request_id") == result.RequestId);
                            state.Record("fileback_result", new JsonObject
                            {
                                ["request_id"] = result.RequestId, ["client_record_id"] = result.ClientRecordId, ["success"] = result.Success,
                                ["message"] = result.Message, ["response_xml"] = result.HasResponseXml ? result.ResponseXml : null, ["transport"] = "grpc"
                            });
                        }
                        break;

                    case ClientMessage.PayloadOneofCase.PushMessageAck:
                        lock (_store.Gate)
                        {
                            foreach (var queue in state.PendingMessages.Values) queue.RemoveAll(m => J.Str(m, "message_id") == message.PushMessageAck.MessageId);
                            state.Record("message_ack", new JsonObject { ["message_id"] = message.PushMessageAck.MessageId, ["transport"] = "grpc" });
                        }
                        break;

                    case ClientMessage.PayloadOneofCase.Disconnect:
                        lock (_store.Gate)
                        {
                            if (state.Machines.TryGetValue(message.Disconnect.MachineId, out var machine)) machine["online"] = false;
                            state.Record("disconnect", new JsonObject { ["machine_id"] = message.Disconnect.MachineId, ["reason"] = message.Disconnect.Reason });
                        }
                        return;
                }
            }
        }
        finally
        {
            done.Cancel();
            try { await push; } catch (OperationCanceledException) { }
        }
    }
}
