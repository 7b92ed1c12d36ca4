using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;
using VelraTix.Core.Telemetry;

namespace VelraTix.Tests.Core;

public class HostEventReporterTests
{
    /// <summary>Broker double that keeps every batch it is sent and answers with the given delivery.</summary>
    private sealed class RecordingBroker : IBrokerApiClient
    {
        public List<IReadOnlyList<HostEvent>> Batches { get; } = new();
        public HostEventDelivery Delivery { get; set; } = HostEventDelivery.Accepted;

        public Task<HostEventBatchResult> PostHostEventsAsync(IReadOnlyList<HostEvent> events, CancellationToken cancellationToken = default)
        {
            Batches.Add(events.ToList());
            return Task.FromResult(HostEventBatchResult.From(Delivery, Delivery == HostEventDelivery.Accepted ? events.Count : 0));
        }

        public Task<HeartbeatResponse> SendHeartbeatAsync(HeartbeatRequest request, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> SendOfflineAsync(string machineId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<PendingFileBacksResponse> GetPendingFileBacksAsync(string machineId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<PendingMessagesResponse> GetPendingMessagesAsync(string machineId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> AckFileBackAsync(string requestId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> ReportFileBackResultAsync(FileBackResultReport report, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> ReportAppointmentSlotsAsync(AppointmentSlotsResultReport report, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> ReportSystmOneDiaryAsync(SystmOneDiaryResultReport report, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<LogUploadUrlResponse> GetLogUploadUrlAsync(LogUploadUrlRequest request, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> AckLogUploadAsync(string requestId, bool success, string errorMessage, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<bool> ReportBatchErrorAsync(string batchId, BatchErrorReport report, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<BatchInsightsResponse> PostBatchInsightsAsync<TPayload>(IReadOnlyList<TPayload> payloads, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    }

    private DateTimeOffset _now = new(2026, 1, 5, 9, 0, 0, TimeSpan.Zero);

    private HostEventReporter NewReporter(RecordingBroker broker) =>
        new(broker, NullLogger.Instance, new HostEventReporterOptions(), "machine-1", "1.2.3", () => _now);

    [Fact]
    public async Task Buffers_reports_and_flushes_them_as_one_batch_with_the_context()
    {
        var broker = new RecordingBroker();
        using var reporter = NewReporter(broker);
        reporter.UpdateContext("org-1", "A12345", ClinicalSystem.SystmOne);

        reporter.Report(HostEventTypes.Startup, HostEventOutcomes.Ok, null, durationMs: 120);
        reporter.Report(HostEventTypes.ClinicalBind, HostEventOutcomes.Timeout, null);
        Assert.Equal(2, reporter.PendingCount);

        Assert.Equal(2, await reporter.FlushAsync());

        var batch = Assert.Single(broker.Batches);
        Assert.Equal(new[] { HostEventTypes.Startup, HostEventTypes.ClinicalBind }, batch.Select(e => e.EventType));
        Assert.All(batch, e =>
        {
            Assert.Equal("machine-1", e.MachineId);
            Assert.Equal("org-1", e.OrganisationId);
            Assert.Equal(ClinicalSystem.SystmOne, e.ClinicalSystem);
            Assert.Equal(reporter.SessionId, e.SessionId);
        });
        Assert.Equal(0, reporter.PendingCount);
        Assert.Equal(0, await reporter.FlushAsync());
        Assert.Single(broker.Batches);
    }

    [Fact]
    public async Task Unknown_event_types_and_outcomes_are_reported_as_faults()
    {
        var broker = new RecordingBroker();
        using var reporter = NewReporter(broker);

        reporter.Report("made.up", "meh", null);
        await reporter.FlushAsync();

        var hostEvent = Assert.Single(Assert.Single(broker.Batches));
        Assert.Equal(HostEventTypes.Fault, hostEvent.EventType);
        Assert.Equal(HostEventOutcomes.HostError, hostEvent.Outcome);
    }

    [Fact]
    public async Task A_broker_that_does_not_support_host_events_disables_reporting()
    {
        var broker = new RecordingBroker { Delivery = HostEventDelivery.Unsupported };
        using var reporter = NewReporter(broker);

        reporter.Report(HostEventTypes.Startup, HostEventOutcomes.Ok, null);
        Assert.Equal(0, await reporter.FlushAsync());
        Assert.True(reporter.IsPermanentlyDisabled);

        reporter.Report(HostEventTypes.Startup, HostEventOutcomes.Ok, null);
        Assert.Equal(0, reporter.PendingCount);
    }
    [Fact]
    public async Task Repeated_failures_back_off_before_the_next_attempt()
    {
        var broker = new RecordingBroker { Delivery = HostEventDelivery.Unreachable };
        using var reporter = NewReporter(broker);

        for (var i = 0; i < 3; i++)
        {
            reporter.Report(HostEventTypes.Recovery, HostEventOutcomes.Ok, null, count: i);
            await reporter.FlushAsync();
        }
        Assert.Equal(3, broker.Batches.Count);

        reporter.Report(HostEventTypes.Recovery, HostEventOutcomes.Ok, null, count: 9);
        await reporter.FlushAsync();
        Assert.Equal(3, broker.Batches.Count);
        Assert.Equal(1, reporter.PendingCount);

        _now += new HostEventReporterOptions().InitialBackoff;
        broker.Delivery = HostEventDelivery.Accepted;
        Assert.Equal(1, await reporter.FlushAsync());
    }

    [Fact]
    public void An_empty_drain_after_many_drained_keys_returns_nothing()
    {
        var buffer = new HostEventBuffer(1000, TimeSpan.FromMinutes(15));
        for (var i = 0; i < 600; i++)
        {
            buffer.Enqueue(new HostEvent { EventType = HostEventTypes.Recovery, Outcome = HostEventOutcomes.Ok, Count = i, OccurredAt = _now });
        }
        Assert.Equal(600, buffer.Drain(600).Count);

        Assert.Empty(buffer.Drain(10));
    }
}
