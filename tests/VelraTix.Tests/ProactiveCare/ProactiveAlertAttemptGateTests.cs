using VelraTix.ProactiveCareAlert;

namespace VelraTix.Tests.ProactiveCare;

public class ProactiveAlertAttemptGateTests
{
    private static readonly PatientIdentity Patient = PatientIdentity.FromNhs("9434765919");

    [Fact]
    public void A_second_attempt_for_a_reserved_patient_is_refused_until_the_first_is_released()
    {
        var gate = new ProactiveAlertAttemptGate();

        var first = gate.TryReserveForOwner(Patient, "load-1");
        var sameOwner = gate.TryReserveForOwner(Patient, "load-1");
        var otherOwner = gate.TryReserveForOwner(Patient, "load-2");

        Assert.NotNull(first.Reservation);
        Assert.Null(sameOwner.Reservation);
        Assert.True(sameOwner.IsSameOwnerDuplicate);
        Assert.Null(otherOwner.Reservation);
        Assert.False(otherOwner.IsSameOwnerDuplicate);

        gate.Release(first.Reservation!);
        Assert.NotNull(gate.TryReserve(Patient));
    }

    [Fact]
    public void A_forced_attempt_supersedes_and_cancels_the_running_one()
    {
        var gate = new ProactiveAlertAttemptGate();
        var first = gate.TryReserve(Patient)!;

        var forced = gate.TryReserve(Patient, force: true);

        Assert.NotNull(forced);
        Assert.True(first.Token.IsCancellationRequested);
        // The superseded lease releasing late must not free the forced one.
        gate.Release(first);
        Assert.Null(gate.TryReserve(Patient));
    }

    [Fact]
    public void An_unknown_patient_is_never_reserved()
    {
        var gate = new ProactiveAlertAttemptGate();

        Assert.Null(gate.TryReserve(PatientIdentity.Resolve("No NHS Number")));
    }
}
