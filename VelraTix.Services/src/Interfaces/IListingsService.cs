using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Session-scoped access to saved and marketplace listings for one organisation. ServicesAvailable
/// and ServicesCount reflect the most recent load.
/// </summary>
public interface IListingsService
{
    /// <summary>Whether saved/organisation listings were loaded for the current session.</summary>
    bool ServicesAvailable { get; }

    /// <summary>Number of loaded saved/organisation listings.</summary>
    int ServicesCount { get; }

    /// <summary>
    /// Loads saved services for the specified organization from cache and API.
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen.</param>
    /// <returns>Task representing the async operation.</returns>
    Task LoadListingsAsync(string organizationNorriFen);

    /// <summary>
    /// Gets the list of saved listings for the current organization.
    /// </summary>
    /// <returns>List of saved Listing objects.</returns>
    List<Listing> GetSavedListings();

    /// <summary>
    /// Gets the list of loaded apps.
    /// </summary>
    /// <returns>List of Listing objects representing apps.</returns>
    List<Listing> GetApps();

    /// <summary>
    /// Marks a marketplace listing as saved and updates the stored marketplace look-up state.
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen.</param>
    /// <param name="listing">The listing to mark as saved.</param>
    /// <returns>Task representing whether the listing was processed successfully.</returns>
    Task<bool> SaveMarketplaceListingAsync(string organizationNorriFen, Listing listing);

    /// <summary>
    /// Marks a marketplace listing as no longer saved and updates the stored marketplace look-up state.
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen.</param>
    /// <param name="listingId">The ID of the listing to revert to unsaved.</param>
    /// <returns>Task representing whether the listing was processed successfully.</returns>
    Task<bool> RemoveMarketplaceListingAsync(string organizationNorriFen, int listingId);

    /// <summary>
    /// Stores the specified listings in the cache for the given organization.
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen.</param>
    /// <param name="listings">The listings to store.</param>
    /// <returns>Task representing the async operation.</returns>
    Task StoreListingsAsync(string organizationNorriFen, List<Listing> listings);

    /// <summary>
    /// Checks if a listing is a saved marketplace listing.
    /// </summary>
    /// <param name="listing">The listing to check.</param>
    /// <returns>True if the listing is saved; otherwise, false.</returns>
    bool IsSavedMarketplaceListings(Listing listing);

    /// <summary>
    /// Gets filtered listings from the new filter endpoint.
    /// </summary>
    /// <param name="filters">The filters to apply.</param>
    /// <returns>Task representing the async operation that returns listings and available count.</returns>
    Task<(List<Listing> listings, int availableCount)> FetchMarketplaceListings(FiltersData filters, CancellationToken cancellationToken = default);
}
