/*
 * Keeps an organisation's saved service listings for the session: remote saved listings loaded
 * through MidaToService, marketplace listings persisted in a local database through a DbContext
 * factory, and a fixed JoyChat entry shown when organisation settings enable it. GetSavedListings
 * merges the marketplace rows and the remote list, sorts them by title and puts the JoyChat entry
 * first when the flag is on. Save and remove write one database row, then reload the in-memory
 * marketplace list for the session's current organisation. Marketplace fetches go through
 * MidaToService and drop listings without an email address, reporting their ids to the log and
 * Rollbar.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Data;
using VelraTix.PlatformServices;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using Rollbar;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Instance state is the two listing lists and the JoyChat flag; the marketplace list is filled
/// only by GetSavedMarketplaceListings, so ServicesCount and IsSavedMarketplaceListings reflect the
/// last GetSavedListings, save or remove call.
/// </summary>
public class ListingsService : IListingsService
{
    #region Fields
    // ------------------------------------------------------
    // Fields
    // ------------------------------------------------------
    private readonly Listing _joyChatListing;
    /// <summary>
    /// Starts false and changes only in the settings-change handler, so JoyChat stays hidden until
    /// an OrganizationSettingsChanged event is raised after construction.
    /// </summary>
    private bool _enabledJoyChat = false;
    /// <summary>
    /// Remote saved listings, replaced as a whole by LoadListingsAsync and empty until it first
    /// runs.
    /// </summary>
    private List<Listing> _savedListings = [];
    private List<Listing> _savedMarketplaceListings = [];
    private readonly ILogger<ListingsService> _logger;
    private readonly IListingsCacheService _listingsCacheService;
    private readonly MidaToService _midaToService;
    private readonly ISessionManager _sessionManager;
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
    #endregion
    #region Constructor
    // ------------------------------------------------------
    // Constructor
    // ------------------------------------------------------
    public ListingsService(
        ILogger<ListingsService> logger,
        IListingsCacheService listingsCacheService,
        ISessionManager sessionManager,
        MidaToService midaToService,
        IDbContextFactory<VelraTixDbContext> dbContextFactory
        )
    {
        _logger = logger;
        _listingsCacheService = listingsCacheService;
        _sessionManager = sessionManager;
        _midaToService = midaToService;
        _dbContextFactory = dbContextFactory;

        // One shared instance, inserted only into GetSavedListings output; it is never stored in
        // either list or the database, so ServicesCount never counts it.
        _joyChatListing = new Listing
        {
            Title = "Support finder assistant",
            OrganizationName = "Match your patient with support via WhatsApp.",
            ImageUrl = "/VelraTix.SharedAssets;component/joychat_banner.png",
            Id = -1,
            ReferralType = "joychat",
            ReferTo = "Anyone"
        };
        // The JoyChat flag is updated only through this subscription.
        _sessionManager.OrganizationSettingsChanged += SessionManager_OrganizationSettingsChanged;
    }
    #endregion
    #region Event Handlers
    private void SessionManager_OrganizationSettingsChanged(object? sender, SessionChangeEventArgs e)
    {
        // When the session has no settings, the previous flag value is kept rather than reset;
        // null settings or feature flags give false.
        if (_sessionManager.HasOrganizationSettings)
        {
            _enabledJoyChat = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableJoyChat ?? false;
        }
    }
    #endregion
    #region IListingsService Methods
    // ------------------------------------------------------
    // IListingsService Methods
    // ------------------------------------------------------
    public bool ServicesAvailable => _savedListings.Any() || _savedMarketplaceListings.Any() || HasCachedServicesAvailable();

    /// <summary>
    /// Counts both lists as last loaded, excluding the JoyChat entry.
    /// </summary>
    public int ServicesCount => _savedListings.Count + _savedMarketplaceListings.Count;

    /// <summary>
    /// True whenever the session has a current organisation with a non-empty NorriFen, whether or
    /// not any listing exists, so ServicesAvailable is true for any organisation-bound session; any
    /// exception counts as false.
    /// </summary>
    private bool HasCachedServicesAvailable()
    {
        try
        {
            return !string.IsNullOrEmpty(_sessionManager?.CurrentOrganization?.NorriFen);
        }
        catch
        {
            return false;
        }
    }

    public async Task LoadListingsAsync(string organizationNorriFen)
    {
        // Only null or empty is rejected here; a whitespace-only id passes, unlike the
        // IsNullOrWhiteSpace checks in save and remove.
        if (string.IsNullOrEmpty(organizationNorriFen))
        {
            _logger.LogWarning("[ListingsService::LoadListingsAsync] Empty organization id couldn't load listings");
            // Clearing the list stops listings from an earlier organisation from still being
            // shown.
            _savedListings = [];
            return;
        }
        _logger.LogInformation("[ListingsService::LoadListingsAsync] Loading saved listings for org {OrgId}", organizationNorriFen);
        // Whether the result comes from a cache or the remote service is decided inside
        // MidaToService.
        _savedListings = await _midaToService.GetSavedServicesWithCache(organizationNorriFen);
    }

    /// <summary>
    /// Builds a new list on each call, rereading marketplace rows from the database (which also
    /// refreshes the cached marketplace list). Entries present in both sources are not merged.
    /// Example: marketplace "Beta", remote "Alpha", JoyChat enabled gives [JoyChat, Alpha, Beta].
    /// </summary>
    public List<Listing> GetSavedListings()
    {
        var listings = new List<Listing>();
        listings.AddRange(GetSavedMarketplaceListings());
        listings.AddRange(_savedListings);

        // OrderBy is stable, so listings with equal titles keep marketplace-before-remote order.
        listings = listings.OrderBy(x => x.Title).ToList();
        if (_enabledJoyChat)
            listings.Insert(0, _joyChatListing);

        return listings;
    }

    public List<Listing> GetApps()
    {
        // Only remote saved listings whose ServiceLocation equals "provided_digitally" exactly;
        // marketplace listings and JoyChat never appear.
        return _savedListings.Where(l => l.ServiceLocation == "provided_digitally").ToList();
    }
    #endregion

    #region Marketplace Save Methods
    /// <summary>
    /// Saves a marketplace listing for the specified organization (persists to local database)
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen</param>
    /// <param name="listing">The marketplace listing to save</param>
    /// <returns>True if saved successfully, false otherwise</returns>
    public async Task<bool> SaveMarketplaceListingAsync(string organizationNorriFen, Listing listing)
    {
        // Logging reads listing before the try block, so a null listing throws here instead of
        // returning false.
        _logger.LogInformation(
            "[ListingsService::SaveMarketplaceListingAsync] Saving marketplace listing {ListingId} ({Title}) for org {OrgId}",
            listing.Id, listing.Title, organizationNorriFen);

        if (string.IsNullOrWhiteSpace(organizationNorriFen))
        {
            _logger.LogWarning("[ListingsService::SaveMarketplaceListingAsync] Empty organization id - skipping save");
            return false;
        }

        try
        {
            await using var context = await _dbContextFactory.CreateDbContextAsync();

            // Rows are keyed by organisation plus listing id, so a repeated save updates the
            // matching row instead of adding another.
            var existing = await context.SavedMarketplaceListings
                .FirstOrDefaultAsync(x => x.OrganizationNorriFen == organizationNorriFen && x.ListingId == listing.Id);

            if (existing == null)
            {
                // Categories are stored flattened, e.g. ["Food","Housing"] becomes "Food,Housing",
                // and are split on commas again when read.
                await context.SavedMarketplaceListings.AddAsync(new SavedMarketplaceListing
                {
                    OrganizationNorriFen = organizationNorriFen,
                    ListingId = listing.Id,
                    Title = listing.Title,
                    OrganizationName = listing.OrganizationName ?? string.Empty,
                    ImageUrl = listing.ImageUrl ?? string.Empty,
                    Categories = listing.Categories != null
                        ? string.Join(",", listing.Categories)
                        : string.Empty,
                    Category = listing.Category ?? string.Empty,
                    ReferralType = listing.ReferralType ?? string.Empty
                });
            }
            else
            {
                // Every stored field is overwritten with the listing's current values, with nulls
                // stored as empty strings.
                existing.Title = listing.Title;
                existing.OrganizationName = listing.OrganizationName ?? string.Empty;
                existing.ImageUrl = listing.ImageUrl ?? string.Empty;
                existing.Categories = listing.Categories != null
                    ? string.Join(",", listing.Categories)
                    : string.Empty;
                existing.Category = listing.Category ?? string.Empty;
                existing.ReferralType = listing.ReferralType ?? string.Empty;
                // The entity is already tracked from the query; Update marks all of its properties
                // as modified.
                context.SavedMarketplaceListings.Update(existing);
            }

            // A single SaveChangesAsync commits either the insert or the update.
            await context.SaveChangesAsync();

            // The refresh reads for the session's current organisation, not for organizationNorriFen,
            // so saving for another organisation refreshes the cache with the current one's rows.
            _savedMarketplaceListings = GetSavedMarketplaceListings();
            return true;
        }
        catch (Exception exn)
        {
            // Any failure is logged and returned as false, and the in-memory marketplace list is
            // left as it was.
            _logger.LogError(
                exn,
                "[ListingsService::SaveMarketplaceListingAsync] Error saving marketplace listing {ListingId} for org {OrgId}",
                listing.Id, organizationNorriFen);
            return false;
        }
    }

    /// <summary>
    /// Removes a marketplace listing from the saved list for the specified organization
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen</param>
    /// <param name="listingId">The ID of the listing to remove</param>
    /// <returns>True if removed successfully, false otherwise</returns>
    public async Task<bool> RemoveMarketplaceListingAsync(string organizationNorriFen, int listingId)
    {
        _logger.LogInformation(
            "[ListingsService::RemoveMarketplaceListingAsync] Removing marketplace listing {ListingId} for org {OrgId}",
            listingId, organizationNorriFen);

        if (string.IsNullOrWhiteSpace(organizationNorriFen))
        {
            _logger.LogWarning("[ListingsService::RemoveMarketplaceListingAsync] Empty organization id - skipping remove");
            return false;
        }

        try
        {
            await using var context = await _dbContextFactory.CreateDbContextAsync();

            // Same organisation-plus-id key used by SaveMarketplaceListingAsync.
            var existing = await context.SavedMarketplaceListings
                .FirstOrDefaultAsync(x => x.OrganizationNorriFen == organizationNorriFen && x.ListingId == listingId);

            // A missing row also returns false, so the return value alone does not distinguish it
            // from a database error.
            if (existing == null)
            {
                _logger.LogInformation(
                    "[ListingsService::RemoveMarketplaceListingAsync] Marketplace listing {ListingId} not found for org {OrgId}",
                    listingId, organizationNorriFen);
                return false;
            }

            context.SavedMarketplaceListings.Remove(existing);
            await context.SaveChangesAsync();

            // The reload uses the session's current organisation, not organizationNorriFen.
            _savedMarketplaceListings = GetSavedMarketplaceListings();
            return true;
        }
        catch (Exception exn)
        {
            _logger.LogError(
                exn,
                "[ListingsService::RemoveMarketplaceListingAsync] Error removing marketplace listing {ListingId} for org {OrgId}",
                listingId, organizationNorriFen);
            return false;
        }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Stores listings fetched from API into cache
    /// </summary>
    /// <param name="organizationNorriFen">The organization's NorriFen</param>
    /// <param name="listings">The listings to cache</param>
    public async Task StoreListingsAsync(string organizationNorriFen, List<Listing> listings)
    {
        // Only writes through the cache service; neither in-memory list is changed.
        _logger.LogInformation(
            "[ListingsService::StoreListingsAsync] Storing {Count} listings for org {OrgId}",
            listings.Count, organizationNorriFen);

        try
        {
            await _listingsCacheService.CacheListingsAsync(organizationNorriFen, listings);
            _logger.LogInformation(
                "[ListingsService::StoreListingsAsync] Successfully stored {Count} listings for org {OrgId}",
                listings.Count, organizationNorriFen);
        }
        catch (Exception exn)
        {
            _logger.LogError(exn,
                "[ListingsService::StoreListingsAsync] Error storing listings for org {OrgId}", organizationNorriFen);
            // Unlike save and remove, the error is rethrown after logging, so callers see the
            // exception.
            throw;
        }
    }

    /// <summary>
    /// Retrieves the list of saved marketplace listings for the specified organization (from local database)
    /// </summary>
    /// <returns>A list of saved marketplace listings, or an empty list if none exist</returns>
    private List<Listing> GetSavedMarketplaceListings()
    {
        try
        {
            // Reads the session's current organisation rather than taking one as a parameter; with
            // none, the cached list is emptied.
            var norriFen = _sessionManager?.CurrentOrganization?.NorriFen;
            if (string.IsNullOrWhiteSpace(norriFen))
            {
                _savedMarketplaceListings = [];
                return _savedMarketplaceListings;
            }

            // Uses a synchronous context and query, so the calling thread waits for the database.
            using var context = _dbContextFactory.CreateDbContext();
            // RemoveEmptyEntries drops blank parts, e.g. "Food,,Housing" becomes
            // ["Food","Housing"]; a blank column gives an empty list.
            var records = context.SavedMarketplaceListings
                .Where(x => x.OrganizationNorriFen == norriFen)
                .Select(x => new Listing
                {
                    Id = x.ListingId,
                    Title = x.Title,
                    OrganizationName = x.OrganizationName ?? string.Empty,
                    ImageUrl = x.ImageUrl ?? string.Empty,
                    Categories = !string.IsNullOrWhiteSpace(x.Categories)
                        ? x.Categories.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList()
                        : new List<string>(),
                    Category = x.Category ?? string.Empty,
                    ReferralType = x.ReferralType ?? string.Empty
                })
                .ToList();

            // Flags are set after materialisation, so every returned item is marked as a saved
            // marketplace listing.
            foreach (var item in records)
            {
                item.IsMarketPlaceListing = true;
                item.IsMarketPlaceSaved = true;
            }

            _savedMarketplaceListings = records;
            return _savedMarketplaceListings;
        }
        catch (Exception ex)
        {
            // Errors are logged but not thrown; callers get an empty list, and the cached list is
            // emptied as well.
            _logger.LogError(ex, "[ListingsService::GetSavedMarketplaceListings] Failed to fetch saved marketplace listings");
            _savedMarketplaceListings = [];
            return _savedMarketplaceListings;
        }
    }

    public bool IsSavedMarketplaceListings(Listing listing)
    {
        // Matches by Id only against the cached marketplace list, so the result can lag until the
        // next refresh.
        return _savedMarketplaceListings.Any(x => x.Id == listing.Id);
    }


    public async Task<(List<Listing> listings, int availableCount)> FetchMarketplaceListings(FiltersData filters, CancellationToken cancellationToken = default)
    {

        var servicesResult = await _midaToService.GetMarketplaceServices(filters, cancellationToken);
        // Null or empty results return count 0, ignoring any availableCount the service reported.
        if (servicesResult.listings == null || servicesResult.listings.Count == 0)
        {
            return (new List<Listing>(), 0);
        }

        var listings = RemoveListingsWithNoEmailAddress(servicesResult.listings);

        // The count returned is the total the remote service reported, not the number of listings
        // left after filtering on this page.
        return (listings, servicesResult.availableCount);
    }

    /// <summary>
    /// Keeps the order of the valid listings; despite its name, removedCount collects the dropped
    /// listings' ids.
    /// </summary>
    private List<Listing> RemoveListingsWithNoEmailAddress(List<Listing> listings)
    {
        var validListings = new List<Listing>();
        var removedCount = new List<int>();
        foreach (var listing in listings)
        {
            if (string.IsNullOrEmpty(listing.Email))
            {
                removedCount.Add(listing.Id);
            }
            else
            {
                validListings.Add(listing);
            }
        }
        if (removedCount.Count > 0)
        {
            var listingsToString = string.Join(",", removedCount);
            _logger.LogWarning(
                "ListingsVM:RemoveListingsWithNoEmailAddress => Removed the following listings which have no email addresses: {ListingIds}",
                listingsToString);

            // The same message also goes to Rollbar through the global RollbarLocator instance,
            // but only when at least one listing was dropped.
            RollbarLocator.RollbarInstance.Warning($"ListingsVM:RemoveListingsWithNoEmailAddress => Removed the following listings which have no email addresses: {listingsToString}");
        }
        return validListings;
    }
    #endregion
}
