using System.Configuration;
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
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        config.AppSettings.Settings.Remove("VelraTix.Url");
        config.AppSettings.Settings.Add("VelraTix.Url", backend.Urls.First());
        config.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");

        var byTerm = Assert.Single(await SnomedChecker.SearchSnomedItems("TENSION"));
        Assert.Equal(("Hypertension", "38341003"), (byTerm.Text, byTerm.SnomedCode));
        Assert.Equal("Depression", Assert.Single(await SnomedChecker.SearchSnomedItems("354890")).Text);
        Assert.Empty(await SnomedChecker.SearchSnomedItems("no such term"));
    }
}
