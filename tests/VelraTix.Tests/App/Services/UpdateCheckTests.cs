using System.Reflection;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using VelraTix.Core.Models;
using VelraTix.PlatformServices;
using VelraTix.Services.Implementation;
using VelraTix.Stubs.Backend;

namespace VelraTix.Tests.App;

/// <summary>
/// The start-up update check over the backend stand-in's version document, for the version VelraTix is
/// built with. App's own ShouldUpdateApplication / UpdateRequired sit in the WPF App class, which cannot
/// load here: the document is judged by the update check of 016's UpdateService (newer than the installed
/// version, UpdateRequired), whose rule is the stricter of the two.
/// </summary>
public sealed class UpdateCheckTests
{
    [Fact]
    public async Task The_stand_in_offers_a_newer_version_that_the_build_is_not_required_to_install()
    {
        await using WebApplication backend = BackendStub.Start(0);
        using var client = new HttpClient();
        var doc = JsonSerializer.Deserialize<VersionDoc>(await client.GetStringAsync(backend.Urls.First().TrimEnd('/') + "/updates/version.json"));
        var built = typeof(MidaToService).Assembly.GetName().Version;
        var updateRequired = typeof(UpdateService).GetMethod("UpdateRequired", BindingFlags.NonPublic | BindingFlags.Static);

        Assert.True(new Version(doc.ApplicationVersion) > built);
        Assert.False((bool)updateRequired.Invoke(null, [doc, built]));
    }
}
