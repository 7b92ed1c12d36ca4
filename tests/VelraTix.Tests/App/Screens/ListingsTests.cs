using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.ViewModels;

namespace VelraTix.Tests.App;

/// <summary>
/// The listings page: FilterVm builds the marketplace filter into the session, and the searches
/// ListingsVM runs go through ListingsService (ListingsVM takes IWindowService, so it is not built
/// here) to MidaTo's marketplace search and the saved services, on the backend stand-in.
/// </summary>
[Collection("AppSettings")]
public class ListingsTests
{
    [Fact]
    public async Task FilterVm_saves_the_chosen_filter_to_the_session_and_the_marketplace_search_uses_it()
    {
        await using var host = Screens.Start();
        var session = host.Get<ISessionManager>();
        session.UpdateFilters(new FiltersData { PatientPostCode = "RV1 2AB" });
        var filter = host.Get<FilterVm>();
        var saved = false;
        filter.OnFilterSaveChanges = () => saved = true;
        // The categories MidaTo offers; FilterVm loads them through the UI dispatcher, which does not run here.
        filter.Services.Add(new ServiceItem { Id = 4, Name = "Social isolation" });
        filter.Services.Add(new ServiceItem { Id = 6, Name = "Mental health", IsChecked = true });

        filter.SelectedLocation = filter.LocationOptions[0];
        filter.SelectedPrice = "Paid";
        filter.SelectedSortingOption = "Distance";
        filter.RadiusValue = 5;
        await filter.SaveCommand.ExecuteAsync(null);
        var filters = session.Filters;
        var (listings, count) = await host.Get<IListingsService>().FetchMarketplaceListings(filters);

        Assert.True(saved);
        Assert.Equal((FiltersData.PostcodeType.Patient, FiltersData.ServicePricing.Paid, FiltersData.SortBy.Distance, 5),
            (filters.PostcodePreference, filters.Pricing, filters.SortPreference, filters.Radius));
        Assert.Equal(6, Assert.Single(filters.ServiceCategories).Id);
        // The practice postcode is not known, so its label's placeholder is not saved as one.
        Assert.Empty(filters.PracticePostCode);
        Assert.Equal((104, 1), (Assert.Single(listings).Id, count));
    }

    [Fact]
    public async Task The_marketplace_search_keeps_listings_within_the_radius_that_have_an_email_and_matches_the_text()
    {
        await using var host = Screens.Start();
        var listings = host.Get<IListingsService>();
        var near = new FiltersData { PatientPostCode = "RV1 2AB", PostcodePreference = FiltersData.PostcodeType.Patient, Radius = 5 };

        var (found, count) = await listings.FetchMarketplaceListings(near);
        near.SearchText = "talking";
        var (talking, _) = await listings.FetchMarketplaceListings(near);

        // 105 is in Hillside, out of range; 103 has no e-mail to send a referral to, but the count
        // is the search's own total, which includes it.
        Assert.Equal(new[] { 101, 102, 104 }, found.Select(l => l.Id).Order());
        Assert.Equal(4, count);
        Assert.Equal(104, Assert.Single(talking).Id);
    }

    [Fact]
    public async Task Saved_listings_are_the_practice_services_and_its_marketplace_picks_by_title()
    {
        await using var host = Screens.Start();
        host.Get<ISessionManager>().UpdateOrganization(new ClinicalSystemOrganisation { NorriFen = "ORG-2002" });
        var listings = host.Get<IListingsService>();
        await listings.LoadListingsAsync("ORG-2002");
        var pick = Assert.Single((await listings.FetchMarketplaceListings(new FiltersData { SearchText = "walking" })).listings);

        Assert.True(await listings.SaveMarketplaceListingAsync("ORG-2002", pick));
        var saved = listings.GetSavedListings();
        Assert.True(await listings.RemoveMarketplaceListingAsync("ORG-2002", pick.Id));

        Assert.Equal(new[] { "Hillside Warm Homes", "Money Matters Advice", "Walking for Health" }, saved.Select(l => l.Title));
        Assert.True(saved.Single(l => l.Id == pick.Id).IsMarketPlaceSaved);
        Assert.Equal(new[] { 102, 105 }, listings.GetSavedListings().Select(l => l.Id).Order());
        Assert.False(listings.IsSavedMarketplaceListings(pick));
    }
}
