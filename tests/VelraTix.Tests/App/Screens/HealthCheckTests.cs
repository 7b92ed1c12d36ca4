using VelraTix.Core.Models;
using VelraTix.Providers.Interfaces;

namespace VelraTix.Tests.App;

/// <summary>
/// HealthCheckWindow's Finish (a WPF window): once every page is valid it saves the window's Item
/// through IHealthCheckProvider and closes only when the backend answers with the saved id.
/// </summary>
[Collection("AppSettings")]
public class HealthCheckTests
{
    [Fact]
    public async Task A_finished_health_check_is_saved_and_listed_and_with_the_backend_gone_no_id_comes_back()
    {
        await using var host = Screens.Start();
        var provider = host.Get<IHealthCheckProvider>();
        var patient = new Patient { NHSNumber = "9990001234", FirstName = "Margaret", LastName = "Ellison" };
        // The window's Item, built from the session's patient and user.
        var item = new HealthCheckItem(patient.NHSNumber, patient, new User { FirstName = "Amira", LastName = "Khan" });

        var id = await provider.SaveHealthCheck(item);
        var listed = Assert.Single(await provider.GetHealthCheckActivity(patient.NHSNumber));
        await host.StopBackendAsync();

        Assert.False(string.IsNullOrEmpty(id));
        Assert.Equal(id, listed.HealthCheckItem.DBId);
        Assert.Null(await provider.SaveHealthCheck(item));
    }
}
