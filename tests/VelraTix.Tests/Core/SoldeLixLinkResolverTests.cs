using VelraTix.Core.Helpers;

namespace VelraTix.Tests.Core;

public class SoldeLixLinkResolverTests
{
    [Fact]
    public void Resolves_the_direct_link_first_then_a_listing_link_then_builds_one()
    {
        var resolver = new SoldeLixLinkResolver("https://services.symero.com/", staging: false);

        Assert.Equal("https://provider.test/book", resolver.Resolve("https://provider.test/book", null, "42"));
        Assert.Equal("https://services.symero.com/en/listings/7",
            resolver.Resolve(null, new[] { "https://other.test/x", "https://services.symero.com/en/listings/7" }, "42"));
        Assert.Equal("https://services.symero.com/en/listings/42", resolver.Resolve("javascript:alert(1)", null, "42"));
        Assert.Equal("https://services.symero.com/en/listings/a%20b", resolver.ForListing("a b"));
    }

    [Fact]
    public void An_unusable_base_url_gives_no_generated_link()
    {
        var resolver = new SoldeLixLinkResolver("http://services.symero.com/", staging: false);

        Assert.Equal(string.Empty, resolver.ForListing("42"));
        Assert.Equal("https://other.test/x", resolver.Resolve(null, new[] { "https://other.test/x" }, "42"));
        Assert.Equal(string.Empty, new SoldeLixLinkResolver(null, staging: true).ForListing("42"));
    }

    [Fact]
    public void Staging_rebases_production_listing_links_and_drops_other_production_links()
    {
        var resolver = new SoldeLixLinkResolver("https://services-staging.symero.com/", staging: true);

        Assert.Equal("https://services-staging.symero.com/en/listings/9",
            resolver.Resolve("https://services.symero.com/en/listings/9", null, "1"));
        Assert.Equal("https://services-staging.symero.com/en/listings/1",
            resolver.Resolve("https://services.symero.com/about", null, "1"));
    }
}
