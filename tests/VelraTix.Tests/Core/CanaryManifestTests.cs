using VelraTix.Core.Updates;

namespace VelraTix.Tests.Core;

public class CanaryManifestTests
{
    [Fact]
    public void Reads_the_machines_and_applies_only_to_listed_machines_with_a_newer_version()
    {
        var canary = CanaryManifest.Parse("""{"machine_ids":["m1"," m2 ",5,""],"application_version":"1.2.3"}""");

        Assert.NotNull(canary);
        Assert.Equal(2, canary.MachineIds.Count);
        Assert.True(canary.Includes("m2"));
        Assert.False(canary.Includes("m3"));
        Assert.True(CanaryManifest.Applies(canary, "m1", "1.2.0"));
        Assert.False(CanaryManifest.Applies(canary, "m1", "1.2.3"));
        Assert.False(CanaryManifest.Applies(canary, "m3", "1.2.0"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("{not json")]
    [InlineData("[]")]
    [InlineData("""{"application_version":"1.2.3"}""")]
    [InlineData("""{"machine_ids":"m1"}""")]
    public void A_bad_or_incomplete_manifest_reads_as_none(string json)
    {
        Assert.Null(CanaryManifest.Parse(json));
    }

    [Fact]
    public void The_manifest_url_sits_beside_the_pointer()
    {
        Assert.Equal("https://updates.test/channel/canary.latest.json",
            CanaryManifest.UrlBeside("https://updates.test/channel/latest.json?x=1"));
        Assert.Null(CanaryManifest.UrlBeside("ftp://updates.test/latest.json"));
        Assert.True(CanaryManifest.IsAcceptableOverride("https://updates.test/channel/canary.latest.json", "https://updates.test/channel/latest.json"));
        Assert.False(CanaryManifest.IsAcceptableOverride("https://elsewhere.test/canary.latest.json", "https://updates.test/channel/latest.json"));
    }
}
