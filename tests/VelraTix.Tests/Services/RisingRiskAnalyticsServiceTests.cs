using VelraTix.Services.Interfaces;

namespace VelraTix.Tests.Services;

public class RisingRiskAnalyticsServiceTests
{
    [Fact]
    public async Task AConfirmedRisingRiskPatient_ComesBackAsTheOrganisationsProactiveAlert()
    {
        await using var host = new ServicesHost();
        var analytics = host.Get<IRisingRiskAnalyticsService>();
        var record = new
        {
            organization_id = "ORG-1001", nhs_number = "9990001234", patient_name = "Ada Byron",
            events = new[] { "Anxiety", "Debt", "Anxiety" }
                .Select((term, i) => new { date = DateTime.UtcNow.AddMonths(-i - 1).ToString("yyyy-MM-dd"), term }).ToArray()
        };

        var (eligibility, raw) = await analytics.VerifyEligibilityAsync(record, strictResponseValidation: true);
        var confirmation = await analytics.ConfirmRisingRiskAsync(record, (eligibility, raw), strictResponseValidation: true);
        var alerts = await analytics.GetProactiveAlertsAsync("ORG-1001", "Anxiety");

        Assert.True(eligibility.IsSuitable);
        Assert.True(confirmation.IsRisingRisk);
        Assert.Contains(confirmation.RecommendedServices, s => s.ListingId == "104");
        Assert.Contains(alerts, a => a.PatientNhsNumber == "9990001234");
        Assert.Empty(await analytics.GetProactiveAlertsAsync("ORG-2002"));
    }
}
