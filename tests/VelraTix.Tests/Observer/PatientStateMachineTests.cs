using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Internal.Banner;
using VelraTix.ClinicalObserver.Internal.State;

namespace VelraTix.Tests.Observer;

public class PatientStateMachineTests
{
    private static readonly ConfirmationThresholds Thresholds = ConfirmationThresholds.From(new ClinicalObserverConfirmationOptions());
    private static readonly DateTimeOffset Now = new(2026, 12, 18, 10, 0, 0, TimeSpan.Zero);

    private static CycleOutcome Patient(string hash, string surname) => CycleOutcome.Present(
        hash, new BannerFields(surname, "Jane", "Mrs", new DateOnly(1980, 3, 5), 46, "F", null), BannerKind.NameDobSexFallback);

    [Fact]
    public void A_patient_change_needs_two_readings_in_a_row()
    {
        var machine = new PatientStateMachine();

        Assert.Null(machine.Apply(Patient("a", "SMITH"), Thresholds, Now));
        var first = machine.Apply(Patient("a", "SMITH"), Thresholds, Now);
        Assert.Equal(PatientPresence.Present, first!.CurrentState);
        Assert.Equal("Mrs Jane SMITH (1980-03-05, 46y, F)", machine.LastObservation!.DisplayLabel);

        // A single misread of another patient, broken by the current one, changes nothing.
        Assert.Null(machine.Apply(Patient("b", "JONES"), Thresholds, Now));
        Assert.Null(machine.Apply(Patient("a", "SMITH"), Thresholds, Now));
        Assert.Null(machine.Apply(Patient("b", "JONES"), Thresholds, Now));
        Assert.Equal("a", machine.LastObservation!.Hash);

        var change = machine.Apply(Patient("b", "JONES"), Thresholds, Now);
        Assert.Equal("a", change!.PreviousObservation!.Hash);
        Assert.Equal("b", change.CurrentObservation!.Hash);
    }

    [Fact]
    public void Absence_is_reported_after_four_readings_and_clears_the_patient_while_blindness_keeps_it()
    {
        var machine = new PatientStateMachine();
        machine.Apply(Patient("a", "SMITH"), Thresholds, Now);
        machine.Apply(Patient("a", "SMITH"), Thresholds, Now);

        for (var i = 0; i < 2; i++)
            Assert.Null(machine.Apply(CycleOutcome.Blind, Thresholds, Now));
        var blind = machine.Apply(CycleOutcome.Blind, Thresholds, Now);
        Assert.Equal(PatientPresence.Unknown, blind!.CurrentState);
        Assert.Equal("a", machine.LastObservation!.Hash);

        for (var i = 0; i < 3; i++)
            Assert.Null(machine.Apply(CycleOutcome.Absent, Thresholds, Now));
        var absent = machine.Apply(CycleOutcome.Absent, Thresholds, Now);
        Assert.Equal(PatientPresence.Absent, absent!.CurrentState);
        Assert.Null(machine.LastObservation);
    }
}
