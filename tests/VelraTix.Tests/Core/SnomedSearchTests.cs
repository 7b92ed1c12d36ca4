using VelraTix.Core.Helpers;
using VelraTix.Stubs.Backend;

namespace VelraTix.Tests.Core;

[Collection("AppSettings")]
public class SnomedSearchTests
{
    [Fact]
    public async Task The_alert_picker_search_finds_the_API_codes_by_term_or_code()
    {
        await using var backend = BackendStub.Start(0);
        VelraTix.Tests.App.SystmOneStandIn.SetAppSettings(("VelraTix.Url", backend.Urls.First()));

        var byTerm = Assert.Single(await SnomedChecker.SearchSnomedItems("TENSION"));
        Assert.Equal(("Hypertension", "38341003"), (byTerm.Text, byTerm.SnomedCode));
        Assert.Equal("Depression", Assert.Single(await SnomedChecker.SearchSnomedItems("354890")).Text);
        Assert.Empty(await SnomedChecker.SearchSnomedItems("no such term"));
    }
}
