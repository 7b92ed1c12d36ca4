using VelraTix.Services.Interfaces;

namespace VelraTix.Tests.Services;

public class LedgerServiceTests
{
    [Fact]
    public async Task StartsAFlow_AndRecordsAnEventOnIt()
    {
        await using var host = new ServicesHost();
        var ledger = host.Get<ILedgerService>();

        var flowId = await ledger.StartFlowAsync("hash-9990001234", "S1-USR-0001", "machine-1", "GP-DESK-1", "1.1.24.0", "systmone");
        var recorded = await ledger.IngestEventAsync(flowId!, "proactive_alert", "shown", "alert_shown", "ok",
            metadata: new Dictionary<string, object> { ["services"] = 2 });

        Assert.False(string.IsNullOrEmpty(flowId));
        Assert.True(recorded);
    }

    [Fact]
    public async Task AnEventOnAFlowTheLedgerDoesNotKnow_IsNotRecorded()
    {
        await using var host = new ServicesHost();
        var ledger = host.Get<ILedgerService>();

        Assert.False(await ledger.IngestEventAsync("no-such-flow", "proactive_alert", "shown", "alert_shown", "ok"));
        Assert.False(await ledger.IngestEventAsync("", "proactive_alert", "shown", "alert_shown", "ok"));
    }
}
