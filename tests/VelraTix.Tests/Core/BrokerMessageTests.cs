using System.Text.Json;
using Google.Protobuf;
using VelraTix.Core.Enums;
using VelraTix.Core.Grpc;
using VelraTix.Core.Models.Broker;

namespace VelraTix.Tests.Core;

public class BrokerMessageTests
{
    [Fact]
    public void Broker_messages_round_trip_through_the_wire_format_of_the_descriptor()
    {
        var request = new ServerMessage
        {
            FileBackRequest = new FileBackRequest { RequestId = "r1", ClientRecordId = 42, XmlPayload = "<x/>", SendNotification = true }
        };
        var parsed = ServerMessage.Parser.ParseFrom(request.ToByteArray());
        Assert.Equal(ServerMessage.PayloadOneofCase.FileBackRequest, parsed.PayloadCase);
        Assert.Equal(42, parsed.FileBackRequest.ClientRecordId);

        var heartbeat = new ClientMessage { Heartbeat = new Heartbeat { MachineId = "m1", OdsCode = "A12345" } };
        var back = ClientMessage.Parser.ParseFrom(heartbeat.ToByteArray()).Heartbeat;
        Assert.True(back.HasOdsCode);
        Assert.False(back.HasDeviceId);
        Assert.Equal("joybroker.ClientMessage", ClientMessage.Descriptor.FullName);
        Assert.Equal("Connect", JoyBrokerService.Descriptor.Methods.Single().Name);
    }

    private static readonly JsonSerializerOptions Options = new();

    [Fact]
    public async Task Heartbeat_delivers_pending_queues_only_when_included_and_reads_a_bad_queue_as_none()
    {
        var response = JsonSerializer.Deserialize<HeartbeatResponse>("""
            {"is_success":true,"next_heartbeat_in_seconds":30,
             "pending_filebacks":{"requests":[{"id":7,"request_id":"r7","xml":"<x/>"}]},
             "pending_messages":{"messages":["not an object"]}}
            """, Options);
        Assert.Equal("r7", Assert.Single(response.PendingFilebacks.Requests).RequestId);
        Assert.Null(response.PendingMessages);

        PendingFileBacksResponse filebacks = null;
        var messagesCalled = false;
        await HeartbeatPendingQueues.DeliverAsync(response, includePending: true, hasFullContext: true, ClinicalSystem.SystmOne,
            f => { filebacks = f; return Task.CompletedTask; },
            m => { messagesCalled = true; return Task.CompletedTask; });
        Assert.Same(response.PendingFilebacks, filebacks);
        Assert.True(messagesCalled);

        filebacks = null;
        await HeartbeatPendingQueues.DeliverAsync(response, includePending: true, hasFullContext: true, ClinicalSystem.ALTATEC,
            f => { filebacks = f; return Task.CompletedTask; }, m => Task.CompletedTask);
        Assert.Null(filebacks);
    }
}
