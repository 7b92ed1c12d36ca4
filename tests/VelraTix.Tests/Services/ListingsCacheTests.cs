using VelraTix.Services.Interfaces;

namespace VelraTix.Tests.Services;

public class ListingsCacheTests
{
    [Fact]
    public async Task SavedListings_AreCached_AndServedFromTheCacheWhenTheBackendIsDown()
    {
        await using var host = new ServicesHost();
        var api = host.Get<IMidaToService>();

        var online = await api.GetSavedServicesWithCache("ORG-1001");
        await host.StopBackendAsync();
        var offline = await api.GetSavedServicesWithCache("ORG-1001");

        Assert.Equal(new[] { 101, 102, 103, 104 }, online.Select(l => l.Id).Order());
        Assert.Equal(online.Select(l => (l.Id, l.Title, l.OrganizationName)).OrderBy(x => x.Id),
            offline.Select(l => (l.Id, l.Title, l.OrganizationName)).OrderBy(x => x.Id));
    }
}
