using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.SessionManager.Interface;

namespace VelraTix.Tests.Session;

public class SessionManagerTests
{
    private static ISessionManager NewSession() =>
        new VelraTix.SessionManager.Implementation.SessionManager(NullLogger<VelraTix.SessionManager.Implementation.SessionManager>.Instance);

    // Load audits go to memory, not the journal file.
    private static PatientLoadTrace NewLoad() => PatientLoadTrace.Begin("modern_systmone", new PatientLoadJournal(_ => { }));

    private static Patient NewPatient(string nhs, string first) =>
        new() { NHSNumber = nhs, FirstName = first, LastName = "Smith", DateOfBirth = "01/02/1980" };

    [Fact]
    public async Task SetsUserOrganisationAndPatient_RaisingTheirEvents_ThenClears()
    {
        var session = NewSession();
        var reasons = new List<SessionChangeReason>();
        session.UserLoginChanged += (_, e) => reasons.Add(e.ChangeReason);
        session.OrganisationChanged += (_, e) => reasons.Add(e.ChangeReason);
        session.PatientChanged += (_, e) => reasons.Add(e.ChangeReason);

        session.UpdateUser(new User { Identifier = "dr.jones" });
        await session.UpdateOrganizationAsync(new ClinicalSystemOrganisation { Code = "A81001", NorriFen = "nf-1" });
        await session.UpdatePatientAsync(NewPatient("9434765919", "Ann"));

        Assert.True(session.IsReady);
        Assert.Equal("9434765919", session.CurrentPatient.NHSNumber);

        await session.ClearPatientAsync();

        Assert.False(session.HasPatient);
        Assert.Equal(
            new[] { SessionChangeReason.UserChanged, SessionChangeReason.OrganizationChanged, SessionChangeReason.PatientChanged, SessionChangeReason.PatientDiscarded },
            reasons);
    }

    [Fact]
    public async Task UpdatesThatChangeNothing_RaiseNoEvent()
    {
        var session = NewSession();
        session.UpdateUser(new User { Identifier = "dr.jones" });
        await session.UpdatePatientAsync(NewPatient("9434765919", "Ann"));
        var raised = 0;
        session.UserLoginChanged += (_, _) => raised++;
        session.PatientChanged += (_, _) => raised++;

        session.UpdateUser(new User { Identifier = "dr.jones", FirstName = "Jo" });
        await session.UpdatePatientAsync(NewPatient("9434765919", "Ann"), notifyPatientViewController: false);

        Assert.Equal(0, raised);
        Assert.Equal("Jo", session.CurrentUser.FirstName);
    }

    [Fact]
    public async Task FrozenPatient_StaysOnScreen_AndTheNewPatientOpensOnUnfreeze()
    {
        var session = NewSession();
        var first = NewPatient("9434765919", "Ann");
        await session.UpdatePatientAsync(first);
        session.FreezePatient();
        SessionChangeEventArgs frozenChange = null;
        session.PatientFrozenChanged += (_, e) => frozenChange = e;

        await session.UpdatePatientAsync(NewPatient("9434765870", "Bob"));

        Assert.Same(first, session.CurrentPatient);
        Assert.Equal("Bob Smith", frozenChange?.ChangeType);

        await session.UnFreezePatientAsync();

        Assert.False(session.IsPatientFrozen);
        Assert.Equal("Bob", session.CurrentPatient.FirstName);
    }

    [Fact]
    public async Task ClearWhileFrozen_IsHeldUntilUnfreeze()
    {
        var session = NewSession();
        await session.UpdatePatientAsync(NewPatient("9434765919", "Ann"));
        session.FreezePatient();

        await session.ClearPatientAsync();
        Assert.True(session.HasPatient);
        Assert.False(session.TryClearPatientIfUnchanged(session.CurrentPatient, session.CurrentPatient.ProactiveCareLoad));

        session.UnFreezePatient();
        Assert.False(session.HasPatient);
    }

    [Fact]
    public async Task Lock_KeepsThePatientPinnedThroughUnfreeze_UntilTheRecordIsCleared()
    {
        var session = NewSession();
        await session.UpdatePatientAsync(NewPatient("9434765919", "Ann"));

        session.Lock();
        session.UnFreezePatient();
        Assert.True(session.IsPatientFrozen);

        await session.ClearPatientAsync();
        Assert.False(session.HasPatient);
        Assert.False(session.IsPatientFrozen);
    }

    [Fact]
    public async Task ConditionalUpdates_LoseToANewerLoad()
    {
        var session = NewSession();
        var first = NewPatient("9434765919", "Ann");
        first.ProactiveCareLoad = NewLoad();
        await session.UpdatePatientAsync(first);
        var observedLoad = first.ProactiveCareLoad;

        var newer = NewPatient("9434765919", "Ann");
        newer.ProactiveCareLoad = NewLoad();
        Assert.True(session.TryUpdatePatientIfUnchanged(first, observedLoad, newer));

        // The first load is stale now: neither its update nor its clear may land.
        Assert.False(session.TryUpdatePatientIfUnchanged(first, observedLoad, NewPatient("9434765870", "Bob")));
        Assert.False(session.TryUpdatePatientIfCurrent(first, observedLoad));
        Assert.False(session.TryClearPatientIfUnchanged(first, observedLoad));
        Assert.Same(newer, session.CurrentPatient);

        Assert.True(session.TryUpdatePatientIfCurrent(newer, newer.ProactiveCareLoad));
    }

    [Fact]
    public async Task CompletedRecord_IsAnnouncedOncePerLoad_WithItsPatientAndLoad()
    {
        var session = NewSession();
        var patient = NewPatient("9434765919", "Ann");
        patient.ProactiveCareLoad = NewLoad();
        await session.UpdatePatientAsync(patient);
        var announced = new List<ClinicalRecordLoadedEventArgs>();
        session.ClinicalEventsLoaded += (_, e) => announced.Add(e);

        patient.IsClinicalRecordLoadComplete = true;
        Assert.True(session.TryUpdatePatientIfCurrent(patient, patient.ProactiveCareLoad));
        Assert.True(session.TryUpdatePatientIfCurrent(patient, patient.ProactiveCareLoad));

        var loaded = Assert.Single(announced);
        Assert.Same(patient, loaded.Patient);
        Assert.Same(patient.ProactiveCareLoad, loaded.Load);
    }

    [Fact]
    public async Task PreserveClinicalEvents_KeepsTheEventsOfTheSamePatient()
    {
        var session = NewSession();
        var loaded = NewPatient("9434765919", "Ann");
        loaded.ClinicalEvents = [new SnomedCode("Depression", "35489007", "")];
        await session.UpdatePatientAsync(loaded);

        var refreshed = NewPatient("9434765919", "Ann");
        Assert.True(session.TryUpdatePatientIfUnchanged(loaded, loaded.ProactiveCareLoad, refreshed, preserveClinicalEvents: true));

        Assert.Single(session.CurrentPatient.ClinicalEvents);
    }

    [Fact]
    public void ClinicianOfASystemNotOnScreen_WaitsInItsSlot()
    {
        var session = NewSession();
        var altatecUser = new User { Identifier = "altatec.user" };
        var systmOneUser = new User { Identifier = "s1.user" };

        session.UpdateUser(altatecUser, ClinicalSystem.ALTATEC);
        session.UpdateUser(systmOneUser, ClinicalSystem.SystmOne);

        Assert.Same(altatecUser, session.CurrentUser);
        Assert.Equal(ClinicalSystem.ALTATEC, session.CurrentClinician.System);
        Assert.Same(systmOneUser, session.UserFor(ClinicalSystem.SystmOne));
        Assert.Same(systmOneUser, session.ClinicianFor(ClinicalSystem.SystmOne).User);

        // Clearing the SystmOne session leaves ALTATEC's on screen.
        session.ClearSession(ClinicalSystem.SystmOne);
        Assert.Same(altatecUser, session.CurrentUser);
        Assert.Null(session.UserFor(ClinicalSystem.SystmOne));
    }

    [Fact]
    public async Task ForgottenPatientSlot_IsRestoredOnlyForTheSamePatient()
    {
        var session = NewSession();
        var patient = NewPatient("9434765919", "Ann");
        patient.PseudoNumber = "P-1";
        await session.UpdatePatientAsync(patient);
        Assert.Same(patient, session.PatientFor(ClinicalSystem.SystmOne));

        session.ForgetPatientOf(ClinicalSystem.SystmOne);
        Assert.Null(session.PatientFor(ClinicalSystem.SystmOne));
        Assert.False(session.RestorePatientOf(ClinicalSystem.SystmOne, held => held.PseudoNumber == "P-2"));
        Assert.True(session.RestorePatientOf(ClinicalSystem.SystmOne, held => held.PseudoNumber == "P-1"));
        Assert.Same(patient, session.PatientFor(ClinicalSystem.SystmOne));
    }

    [Fact]
    public async Task ClearSession_DropsEverything_AndRaisesSessionCleared()
    {
        var session = NewSession();
        session.UpdateUser(new User { Identifier = "dr.jones" });
        session.UpdateDeviceId("device-1", ClinicalSystem.SystmOne);
        await session.UpdatePatientAsync(NewPatient("9434765919", "Ann"));
        var cleared = false;
        session.SessionCleared += (_, _) => cleared = true;

        session.ClearSession();

        Assert.True(cleared);
        Assert.False(session.HasUser || session.HasPatient);
        Assert.Null(session.DeviceId);
        Assert.Null(session.DeviceIdFor(ClinicalSystem.SystmOne));
    }

    [Fact]
    public async Task RisingRiskPresentation_HoldsOneSlot_AndANonActionedAnalysisIsReportedOnPatientSwap()
    {
        var session = NewSession();
        var patient = NewPatient("9434765919", "Ann");
        await session.UpdatePatientAsync(patient);
        var analysis = new RisingRiskConfirmationResponse();

        Assert.True(session.TryBeginRisingRiskPresentation(patient, "flow-1", analysis));
        Assert.False(session.TryBeginRisingRiskPresentation(patient, "flow-2", new RisingRiskConfirmationResponse()));
        Assert.False(session.CanRunCore20Plus5Again);
        Assert.Equal("flow-1", session.CurrentFlowId);

        NonActionedRisingRiskEventArgs swapped = null;
        session.NonActionedRisingRiskAnalysisOnPatientSwop += (_, e) => swapped = e;
        await session.UpdatePatientAsync(NewPatient("9434765870", "Bob"));

        Assert.Same(patient, swapped?.Patient);
        Assert.Same(analysis, swapped.RisingRiskAnalysis);
        Assert.Null(session.CurrentRisingRiskAnalysis);
        Assert.True(session.CanRunCore20Plus5Again);
    }

    [Fact]
    public async Task AbortRisingRiskPresentation_ReleasesOnlyTheSlotItHolds()
    {
        var session = NewSession();
        var patient = NewPatient("9434765919", "Ann");
        await session.UpdatePatientAsync(patient);
        var analysis = new RisingRiskConfirmationResponse();
        session.TryBeginRisingRiskPresentation(patient, "flow-1", analysis);

        session.AbortRisingRiskPresentation("flow-2", analysis);
        Assert.False(session.CanRunCore20Plus5Again);

        session.AbortRisingRiskPresentation("flow-1", analysis);
        Assert.True(session.CanRunCore20Plus5Again);
        Assert.Null(session.CurrentFlowId);
    }
}
