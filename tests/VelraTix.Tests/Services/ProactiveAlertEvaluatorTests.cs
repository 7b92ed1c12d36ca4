using VelraTix.Core.Models.Ehr;
using VelraTix.ProactiveCareAlert;
using VelraTix.ProactiveCareAlert.Ports;

namespace VelraTix.Tests.Services;

public class ProactiveAlertEvaluatorTests
{
    private static EhrClinicalEvent Event(string term, int monthsAgo) =>
        new() { Code = "38341003", Scheme = "snomed", Term = term, Date = DateTime.UtcNow.AddMonths(-monthsAgo).ToString("yyyy-MM-dd") };

    [Fact]
    public async Task ARecordMeetingTheRisingRiskRule_ShowsAnAlert()
    {
        await using var host = new ServicesHost();
        var context = new PatientEvaluationContext("9990001234")
        {
            Events = new[] { Event("Physical activity", 1), Event("Social isolation", 3), Event("Hypertensive disorder", 6) }
        };

        var decision = await host.Get<IProactiveAlertEvaluator>().EvaluateAsync(context);

        Assert.True(decision.ShouldShow);
        Assert.Contains("\"is_rising_risk\":true", decision.Payload!.ToString()!.Replace(" ", ""));
    }

    [Fact]
    public async Task ARecordBelowTheRule_GetsNoAlert()
    {
        await using var host = new ServicesHost();
        var context = new PatientEvaluationContext("9990001234")
        {
            Events = new[] { Event("Physical activity", 1), Event("Social isolation", 18), Event("Hypertensive disorder", 30) }
        };

        var decision = await host.Get<IProactiveAlertEvaluator>().EvaluateAsync(context);

        Assert.Equal((false, false), (decision.ShouldShow, decision.IsFailure));
    }

    [Fact]
    public async Task ARefusedEvaluation_IsAFailure_NotASilentNoAlert()
    {
        await using var host = new ServicesHost();

        // The analytics API refuses a record without an NHS number.
        var decision = await host.Get<IProactiveAlertEvaluator>().EvaluateAsync(new PatientEvaluationContext(""));

        Assert.False(decision.ShouldShow);
        Assert.Equal("evaluation_http_status", decision.FailureReason);
    }

    [Fact]
    public async Task AnUnreachableEndpoint_IsAFailure()
    {
        await using var host = new ServicesHost();
        await host.StopBackendAsync();

        var decision = await host.Get<IProactiveAlertEvaluator>().EvaluateAsync(new PatientEvaluationContext("9990001234"));

        Assert.Equal("evaluation_server_unavailable", decision.FailureReason);
    }
}
