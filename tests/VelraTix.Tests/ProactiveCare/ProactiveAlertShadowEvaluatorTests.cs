using VelraTix.Core.Models;
using VelraTix.ProactiveCareAlert;

namespace VelraTix.Tests.ProactiveCare;

public class ProactiveAlertShadowEvaluatorTests
{
    private const string Nhs = "9434765919";

    private static Patient Loaded(bool smsConsent = true) => new()
    {
        NHSNumber = Nhs,
        SmsConsent = smsConsent,
        ClinicalEvents = [new SnomedCode("Hypertension", "38341003", "Hypertension")]
    };

    private static ProactiveAlertShadowOutcome Evaluate(Patient patient, bool force = false, string inProgress = null,
        string completed = null, bool alertedToday = false, bool ukMobile = true)
        => ProactiveAlertShadowEvaluator.Evaluate(patient, force, inProgress, completed, alertedToday, ukMobile);

    [Fact]
    public void A_loaded_eligible_patient_would_reach_the_model()
    {
        var outcome = Evaluate(Loaded());

        Assert.Equal(ProactiveAlertShadowOutcome.WouldReachModel, outcome);
        Assert.Equal("would_reach_model", ProactiveAlertShadowEvaluator.ToTelemetryValue(outcome));
    }

    [Fact]
    public void The_record_must_be_loaded_and_hold_events()
    {
        Assert.Equal(ProactiveAlertShadowOutcome.ClinicalEventsNotLoaded, Evaluate(new Patient { NHSNumber = Nhs, ClinicalEvents = null }));
        Assert.Equal(ProactiveAlertShadowOutcome.NoClinicalEvents, Evaluate(new Patient { NHSNumber = Nhs }));
    }

    [Fact]
    public void Force_skips_the_completed_and_daily_checks_but_not_a_running_analysis()
    {
        Assert.Equal(ProactiveAlertShadowOutcome.AnalysisInProgress, Evaluate(Loaded(), force: true, inProgress: Nhs));
        Assert.Equal(ProactiveAlertShadowOutcome.AlreadyCompleted, Evaluate(Loaded(), completed: Nhs));
        Assert.Equal(ProactiveAlertShadowOutcome.DailyLimit, Evaluate(Loaded(), alertedToday: true));
        Assert.Equal(ProactiveAlertShadowOutcome.WouldReachModel, Evaluate(Loaded(), force: true, completed: Nhs, alertedToday: true));
    }

    [Fact]
    public void A_uk_mobile_and_sms_consent_are_both_required_even_when_forced()
    {
        Assert.Equal(ProactiveAlertShadowOutcome.NoMobileOrConsent, Evaluate(Loaded(), force: true, ukMobile: false));
        Assert.Equal(ProactiveAlertShadowOutcome.NoMobileOrConsent, Evaluate(Loaded(smsConsent: false)));
        Assert.Equal("no_mobile_or_consent", ProactiveAlertShadowEvaluator.ToTelemetryValue(ProactiveAlertShadowOutcome.NoMobileOrConsent));
    }
}
