using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.Tests.Core;

public class ProactiveCareDecisionTests
{
    private static ProactiveCareDecisionResult Decided(ProactiveCareDecisionAction action, VelraTixPatientRecord record) =>
        ProactiveCareDecisionResult.Available(new ProactiveCareDecision(
            action, record, ProactiveCareDecisionReasons.LastWasTriage, AltatecJcwProactiveCareIngressMode.Active, ProactiveCareDecisionSettings.Default));

    [Fact]
    public void Gate_follows_the_local_override_then_the_session_then_bootstrap_then_last_known()
    {
        Assert.Equal(ProactiveCareDecisionGate.AppConfigSource,
            ProactiveCareDecisionGate.Resolve(true, false, "1", null, null, null).Source);

        var session = ProactiveCareDecisionGate.Resolve(false, false, "1", true, "1", true);
        Assert.Equal(ProactiveCareDecisionGateState.Off, session.State);
        Assert.Equal(ProactiveCareDecisionGate.OrganisationSettingsSource, session.Source);

        var bootstrap = ProactiveCareDecisionGate.Resolve(false, null, "1", true, "1", false);
        Assert.True(bootstrap.IsOn);
        Assert.True(ProactiveCareDecisionGate.IsExplicitAnswer(bootstrap));

        // A bootstrap answer for another organisation is not used.
        var lastKnown = ProactiveCareDecisionGate.Resolve(false, null, "1", true, "2", false);
        Assert.Equal(ProactiveCareDecisionGate.LastKnownSource, lastKnown.Source);
        Assert.Equal(ProactiveCareDecisionGateState.Off, lastKnown.State);

        var none = ProactiveCareDecisionGate.Resolve(false, null, null, null, null, null);
        Assert.Equal(ProactiveCareDecisionGateState.Unresolved, none.State);
        Assert.False(ProactiveCareDecisionGate.IsExplicitAnswer(none));
    }

    [Fact]
    public void Router_withholds_while_the_gate_is_off_or_unresolved_or_the_decision_is_missing()
    {
        var off = ProactiveCareDecisionRouter.Plan(false, Decided(ProactiveCareDecisionAction.RunPac, null));
        Assert.Equal(ProactiveCarePreflightRoute.Withheld, off.Route);
        Assert.Equal(ProactiveCareDecisionRouter.GateOffReason, off.WithheldReason);

        var unresolved = ProactiveCareDecisionRouter.Plan(ProactiveCareDecisionGateState.Unresolved, null);
        Assert.Equal(new[] { ProactiveCareDecisionRouter.GateUnresolvedReason }, unresolved.JournalReasons);

        var unavailable = ProactiveCareDecisionRouter.Plan(true, ProactiveCareDecisionResult.Unavailable("timed_out"));
        Assert.Equal(ProactiveCarePreflightRoute.Withheld, unavailable.Route);
        Assert.Equal(new[] { "decision_unavailable", "decision_unavailable_timed_out" }, unavailable.JournalReasons);
    }

    [Fact]
    public void Router_follows_the_decision_when_the_gate_is_on()
    {
        var record = new VelraTixPatientRecord { Id = 7 };

        var runPac = ProactiveCareDecisionRouter.Plan(true, Decided(ProactiveCareDecisionAction.RunPac, null));
        Assert.Equal(ProactiveCarePreflightRoute.ContinueToPac, runPac.Route);
        Assert.Equal(AltatecJcwProactiveCareIngressMode.Active, runPac.Mode);

        var show = ProactiveCareDecisionRouter.Plan(true, Decided(ProactiveCareDecisionAction.ShowTriage, record));
        Assert.Equal(ProactiveCarePreflightRoute.ShowRecord, show.Route);
        Assert.Same(record, show.Record);

        // A triage decision without a readable record routes to nothing.
        var unreadable = ProactiveCareDecisionRouter.Plan(true, Decided(ProactiveCareDecisionAction.ShowTriage, null));
        Assert.Equal(ProactiveCarePreflightRoute.Nothing, unreadable.Route);
        Assert.Contains(ProactiveCareDecisionRouter.RecordUnreadableReason, unreadable.JournalReasons);
    }

    [Fact]
    public void Cdb_is_the_numeric_organisation_id_of_an_ALTATEC_session_only()
    {
        Assert.Equal("12345", ProactiveCareDecisionCdb.For(ClinicalSystem.ALTATEC, " 12345 "));
        Assert.Null(ProactiveCareDecisionCdb.For(ClinicalSystem.ALTATEC, "12a45"));
        Assert.Null(ProactiveCareDecisionCdb.For(ClinicalSystem.ALTATEC, "12345678901"));
        Assert.Null(ProactiveCareDecisionCdb.For(ClinicalSystem.SystmOne, "12345"));
        Assert.Null(ProactiveCareDecisionCdb.For(ClinicalSystem.ALTATEC, ""));
    }

    [Fact]
    public void Date_of_birth_is_normalised_to_the_wire_format_or_dropped()
    {
        Assert.Equal("1980-03-04", ProactiveCareDecisionDateOfBirth.Normalise("04/03/1980"));
        Assert.Equal("1980-03-04", ProactiveCareDecisionDateOfBirth.Normalise("19800304"));
        Assert.Equal("1980-03-04", ProactiveCareDecisionDateOfBirth.Normalise("1980-03-04T00:00:00+01:00"));
        Assert.Null(ProactiveCareDecisionDateOfBirth.Normalise("4th March 1980"));
        Assert.Null(ProactiveCareDecisionDateOfBirth.Normalise("  "));
    }

    [Fact]
    public void Mobile_gate_blocks_a_patient_without_any_number_unless_not_required()
    {
        var withNumber = new Patient { WorkNumber = "01234 567890" };
        var without = new Patient();

        Assert.False(ProactiveCareMobileGate.Blocks(withNumber));
        Assert.True(ProactiveCareMobileGate.Blocks(without));
        Assert.False(ProactiveCareMobileGate.Blocks(without, requireMobileNumber: false));
    }
}
