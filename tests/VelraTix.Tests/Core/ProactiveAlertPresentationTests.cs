using VelraTix.Core.Helpers;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.Tests.Core;

public class ProactiveAlertPresentationTests
{
    private static readonly DateTime LastAlert = new(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void Alert_gate_suppresses_until_the_next_cron_occurrence_after_the_last_alert()
    {
        Assert.True(ProactiveAlertGate.IsSuppressed(LastAlert, "0 8 * * *", new DateTime(2026, 1, 5, 18, 0, 0, DateTimeKind.Utc)));
        Assert.False(ProactiveAlertGate.IsSuppressed(LastAlert, "0 8 * * *", new DateTime(2026, 1, 6, 8, 30, 0, DateTimeKind.Utc)));
        Assert.False(ProactiveAlertGate.IsSuppressed(null, "0 8 * * *", LastAlert));
    }

    [Fact]
    public void Alert_gate_falls_back_to_midnight_UTC_for_a_bad_or_missing_schedule()
    {
        var beforeMidnight = new DateTime(2026, 1, 5, 23, 0, 0, DateTimeKind.Utc);
        var afterMidnight = new DateTime(2026, 1, 6, 0, 30, 0, DateTimeKind.Utc);

        Assert.True(ProactiveAlertGate.IsSuppressed(LastAlert, "not a cron", beforeMidnight));
        Assert.False(ProactiveAlertGate.IsSuppressed(LastAlert, "not a cron", afterMidnight));
        Assert.False(ProactiveAlertGate.IsSuppressed(LastAlert, null, afterMidnight));
    }

    [Fact]
    public void Lease_gives_the_alert_to_one_owner_only()
    {
        using var lease = new ProactiveAlertPresentationLease();

        Assert.True(lease.TryClaimUiAction());
        Assert.False(lease.TryClaimBackgroundTriage());
        Assert.False(lease.TryClaimUiAction());
        Assert.Equal(ProactiveAlertPresentationOwner.UiAction, lease.Owner);

        Assert.True(lease.TryMarkUiActionCompleted());
        Assert.False(lease.TryMarkUiActionCompleted());
        Assert.True(lease.TerminalCompletion.IsCompleted);
    }

    [Fact]
    public void A_cancelled_lease_cannot_be_claimed()
    {
        using var lease = new ProactiveAlertPresentationLease();
        lease.CancelContext();

        Assert.False(lease.TryClaimBackgroundTriage());
        Assert.Equal(ProactiveAlertPresentationOwner.Unclaimed, lease.Owner);
        Assert.True(lease.ContextToken.IsCancellationRequested);
    }

    [Fact]
    public void Registry_keeps_one_current_lease_per_analysis_and_cancels_the_one_it_replaces()
    {
        var analysis = new RisingRiskConfirmationResponse();

        var first = ProactiveAlertPresentationLeaseRegistry.Begin(analysis);
        Assert.Same(first, ProactiveAlertPresentationLeaseRegistry.GetOrCreate(analysis));

        var second = ProactiveAlertPresentationLeaseRegistry.Begin(analysis);
        Assert.True(first.ContextToken.IsCancellationRequested);
        Assert.False(first.TryClaimUiAction());
        Assert.Same(second, ProactiveAlertPresentationLeaseRegistry.GetOrCreate(analysis));
        Assert.True(second.TryClaimBackgroundTriage());

        Assert.Throws<ArgumentNullException>(() => ProactiveAlertPresentationLeaseRegistry.Begin(null));
    }
}
