using VelraTix.Core.ProactiveCare;

namespace VelraTix.Tests.Core;

public class ProactiveCareNudgePolicyTests
{
    private DateTimeOffset _now = new(2026, 1, 5, 9, 0, 0, TimeSpan.Zero);

    private ProactiveCareNudgePolicy NewPolicy(ProactiveCareBehaviour behaviour)
    {
        var policy = new ProactiveCareNudgePolicy(() => _now);
        policy.Configure(behaviour, new ProactiveCareDecisionSettings(null, NudgeGapSeconds: 120, QuietBatchMinutes: 30));
        return policy;
    }

    private static ProactiveCareNudge Nudge(string name) => ProactiveCareNudge.ForResult(name, 1, "flow", "core20plus5");

    [Fact]
    public void Normal_admits_the_first_nudge_and_holds_the_next_until_the_gap_has_passed()
    {
        var policy = NewPolicy(ProactiveCareBehaviour.Normal);

        var first = policy.Submit(Nudge("Ann"), "patient-a", "load-1");
        Assert.Single(first.Emit);

        var second = policy.Submit(Nudge("Bob"), "patient-b", "load-2");
        Assert.Empty(second.Emit);
        Assert.Equal(1, policy.Waiting);

        _now += TimeSpan.FromSeconds(60);
        Assert.Empty(policy.Tick().Emit);

        _now += TimeSpan.FromSeconds(61);
        var released = policy.Tick();
        Assert.Equal("load-2", Assert.Single(released.Emit).LoadId);
        Assert.Equal(0, policy.Waiting);
    }

    [Fact]
    public void A_newer_nudge_for_the_same_patient_replaces_the_waiting_one()
    {
        var policy = NewPolicy(ProactiveCareBehaviour.Normal);
        policy.Submit(Nudge("Ann"), "patient-a", "load-1");
        policy.Submit(Nudge("Bob"), "patient-b", "load-2");

        var output = policy.Submit(Nudge("Bob"), "patient-b", "load-3");

        Assert.Equal("load-2", Assert.Single(output.Replaced).LoadId);
        Assert.Equal(1, policy.Waiting);
    }

    [Fact]
    public void Quiet_folds_held_nudges_into_one_digest_once_the_batch_settles()
    {
        var policy = NewPolicy(ProactiveCareBehaviour.Quiet);
        Assert.Empty(policy.Submit(Nudge("Ann"), "patient-a", "load-1").Emit);
        policy.Submit(Nudge("Bob"), "patient-b", "load-2");
        policy.Submit(Nudge("Nobody"), null, "load-3");

        _now += TimeSpan.FromMinutes(29);
        Assert.Null(policy.Tick().Digest);

        _now += TimeSpan.FromMinutes(1);
        var output = policy.Tick();
        Assert.NotNull(output.Digest);
        Assert.Equal(3, output.Digest.Waiting);
        Assert.Equal(new[] { "patient-a", "patient-b" }, output.Digest.PatientRefs);
        Assert.Equal(0, policy.Waiting);
    }

    [Fact]
    public void A_requeued_nudge_waits_for_the_retry_delay_not_a_second_gap()
    {
        var policy = NewPolicy(ProactiveCareBehaviour.Normal);
        var emitted = Assert.Single(policy.Submit(Nudge("Ann"), "patient-a", "load-1").Emit);

        Assert.Equal(1, policy.Requeue(emitted));
        Assert.Empty(policy.Tick().Emit);

        _now += ProactiveCareNudgePolicy.DefaultRetryDelay;
        Assert.Single(policy.Tick().Emit);
    }

    [Fact]
    public void IntervalUntil_rejects_a_minimum_that_is_not_positive()
    {
        Assert.Throws<ArgumentOutOfRangeException>(() =>
            ProactiveCareNudgePolicy.IntervalUntil(_now, _now, TimeSpan.Zero, TimeSpan.FromSeconds(1)));
        Assert.Null(ProactiveCareNudgePolicy.IntervalUntil(null, _now, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5)));
    }
}
