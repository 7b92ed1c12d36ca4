using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

namespace VelraTix.Tests.SharedPlatform;

public class SnomedCodesSelectionTests
{
    [Fact]
    public void Session_codes_come_back_in_list_order_with_the_lists_QOF_flag_and_unknown_codes_dropped()
    {
        var session = new VelraTix.SessionManager.Implementation.SessionManager(NullLogger<VelraTix.SessionManager.Implementation.SessionManager>.Instance);
        session.UpdateSnomedCodes([("WEMWBS", "718426000", false), ("not in the list", "999", false)]);

        var codes = new SnomedCodesViewModel(session);
        codes.SnomedCodes.Single(c => c.Code == "268400002").IsSelected = true;
        codes.SaveSelectedCodes();

        Assert.Equal([("12 Lead ECG", "268400002", false), ("14-item scale WEMWBS score", "718426000", true)], session.CurrentSnomedCodes);
    }
}
