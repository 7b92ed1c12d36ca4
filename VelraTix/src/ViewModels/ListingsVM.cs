/*
 * View model for a listings page that switches between services saved locally and services found
 * by a marketplace search, driving which panel or message the view shows through a set of
 * observable flags. Most loads go through SetListingsTypeShown, which resets the flags with
 * ConfigureUi and then calls LoadSavedServices or MarketplaceServicesSearch. The marketplace path,
 * and paging through LoadMoreServices, ends in FetchAndDisplayMarketplaceServices. One FiltersData
 * instance carries search text, page number and postcode preference between these steps and the
 * session manager's events. Most changes to the bound Listings collection are run on the WPF
 * dispatcher, while the flags are set on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Responses;
using VelraTix.SessionManager.Interface;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;
using System.Windows.Threading;
using VelraTix.PlatformServices;
using VelraTix.SharedPlatformLibrary;
using Rollbar;

namespace VelraTix.ViewModels
{
    public partial class ListingsVM : ObservableObject, IPageViewModel, IDisposable
    {
        /// <summary>
        /// None until the first load finishes; RefreshListing, LoadSavedServices and
        /// LoadMarketplaceServices read it to decide whether to reload.
        /// </summary>
        private enum ListingsType { None, Saved, Marketplace }
        private ListingsType _currentListingType = ListingsType.None;

        /// <summary>
        /// True while SetListingsTypeShown is running, so that overlapping requests are dropped.
        /// </summary>
        private bool _configuringListings = false;
        public event Action NavigateToFilterView;
        private bool _disposed;
        private readonly IApiService _apiService;
        private readonly ISessionManager _sessionManager;
        private readonly MidaToService _joy;
        private readonly IListingsService _listingsService;
        private readonly IConnectivityService _connectivityService;
        private readonly IWindowService _windowService;
        /// <summary>
        /// Mutated in place by search, paging and location handlers, then passed whole to
        /// FetchMarketplaceListings, so its state at fetch time decides the query.
        /// </summary>
        private FiltersData _filters;
        private readonly ILogger<ListingsVM> _logger;

        [ObservableProperty]
        private bool _enableMarketplaceSearch;

        public ObservableCollection<Listing> Listings { get; set; } = new();

        [ObservableProperty]
        private bool _filterButtonEnabled = true;

        [ObservableProperty]
        private bool _filtersInvalid = true;

        [ObservableProperty]
        private bool _showErrorLoadingServicesText;

        [ObservableProperty]
        private bool _showOfflineNoCacheText;

        [ObservableProperty]
        private bool _showNoServicesText;

        [ObservableProperty]
        private bool _showNoMarketplaceServices;

        [ObservableProperty]
        private bool _showListings = true;

        [ObservableProperty]
        private int _displayedListingsCount;

        [ObservableProperty] 
        private string _searchText = string.Empty;

        [ObservableProperty] 
        private int _totalResultCount;

        [ObservableProperty] 
        private bool _isLoading;

        [ObservableProperty]
        private bool _hintVisible = true;

        [ObservableProperty]
        private bool _showOnlineServices;

        [ObservableProperty]
        private bool _showResultsIsland;

        [ObservableProperty]
        private bool _showSavedServices;

        [ObservableProperty]
        private bool _marketplaceEnabled;

        [ObservableProperty]
        private string _selectedLocation = string.Empty;

        /// <summary>
        /// Index 0 is the patient option and index 1 the practice option; SetLocation and
        /// SetFilterValidity rely on these positions and on the "Patient", "Your" and "unknown"
        /// substrings.
        /// </summary>
        public ObservableCollection<string> LocationOptions { get; set; } = new(["Patient Location - unknown", "Your Location - unknown"]);

        public ListingsVM(ILogger<ListingsVM> logger, MidaToService joy,
            ISessionManager sessionManager, IClinicalManager clinicalManager, IListingsService listingsService,
            IConnectivityService connectivityService, IWindowService windowService)
        {
            _logger = logger;
            // The clinical service is read once here, so the system name sent with tracking events
            // does not follow later changes in the clinical manager.
            _apiService = clinicalManager.CurrentService;
            _sessionManager = sessionManager;
            _listingsService = listingsService;
            // Uses the session's filters when it has any, otherwise starts from an empty
            // FiltersData.
            _filters = _sessionManager.HasFilters ? _sessionManager.Filters : new FiltersData();
            _sessionManager.PatientChanged += SessionManagerOnPatientChanged;
            _sessionManager.FiltersChanged += _sessionManager_FiltersChanged;
            _joy = joy;
            _connectivityService = connectivityService;
            _windowService = windowService;
            HintVisible = true;
            ShowSavedServices = true;

            // Determine if we should show the marketplace services
            EnableMarketplaceSearch = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableMarketplaceSearch ?? false;
            FilterButtonEnabled = EnableMarketplaceSearch;

            // Started without awaiting, so the constructor returns before the location and saved
            // listings are loaded.
            InitializeAsync();
        }

        private void _sessionManager_FiltersChanged(object sender, SessionChangeEventArgs e)
        {
            // Reacts only while the marketplace pill is shown; it calls ConfigureUi and the search
            // directly, not through the re-entrancy guard in SetListingsTypeShown.
            if (e.ChangeReason == SessionChangeReason.FiltersChanged && MarketplaceEnabled && ShowOnlineServices)
            {
                ConfigureUi(ListingsType.Marketplace);
                MarketplaceServicesSearch();
            }
        }

        public void SessionManagerOnPatientChanged(object sender, SessionChangeEventArgs e)
        {
            // Must call SetLocation to reset the patients postcode
            // Even if not going to use marketplace search
            SetLocation();
        }

        private async Task InitializeAsync()
        {
            // Offline disables the marketplace even when the flag allows it. Online without the
            // flag leaves MarketplaceEnabled at its default false.
            if (!_connectivityService.IsOnline)
            {
                MarketplaceEnabled = false;
                FilterButtonEnabled = false;
            }
            else if (EnableMarketplaceSearch)
            {
                MarketplaceEnabled = true;
                FilterButtonEnabled = true;
            }

            // Validity is computed before SetLocation, and the change hook on SelectedLocation
            // runs it again once a location is selected.
            if (EnableMarketplaceSearch)
            {
                SetFilterValidity();

                await SetLocation();
            }

            // The saved listings are always the first view shown.
            await SetListingsTypeShown(ListingsType.Saved);
        }

        private async Task SetListingsTypeShown(ListingsType type)
        {
            // Re-entrancy guard. A call that arrives while another configuration is still awaiting
            // is dropped, not queued. The flag is cleared when the configuration ends, even if a
            // load throws.
            if (_configuringListings)
            {
                return;
            }

            _configuringListings = true;

            try
            {
                // Flags are reset before the load, so a result message from an earlier load never
                // stays visible over new results.
                ConfigureUi(type);

                if (type == ListingsType.Saved)
                {
                    await LoadSavedServices();
                }

                if (type == ListingsType.Marketplace && EnableMarketplaceSearch)
                {
                    await MarketplaceServicesSearch();
                }
            }
            finally
            {
                _configuringListings = false;
            }
        }

        /// <summary>
        /// ShowListings goes false here; each loader turns it back on only after its items are in
        /// Listings. For None, or Marketplace with the feature off, only the messages are reset and
        /// the pill flags stay as they were.
        /// </summary>
        private void ConfigureUi(ListingsType type)
        {
            ShowListings = false;
            ShowOfflineNoCacheText = false;
            ShowNoServicesText = false;
            ShowErrorLoadingServicesText = false;
            ShowNoMarketplaceServices = false;
            ShowResultsIsland = false;

            if (type == ListingsType.Saved)
            {
                ShowOnlineServices = false;
                ShowSavedServices = true;
                ShowResultsIsland = false;
            }

            if (type == ListingsType.Marketplace && EnableMarketplaceSearch)
            {
                ShowResultsIsland = true;
                ShowOnlineServices = true;
                ShowSavedServices = false;
            }
        }

        /// <summary>
        /// With no filters the previous validity is kept. For example, with "Patient Location -
        /// unknown" selected and a patient without a postcode the filters are invalid; selecting
        /// "Your Location - AB1 2CD" makes them valid.
        /// </summary>
        private void SetFilterValidity()
        {
            if (_filters == null)
            {
                return;
            }

            FiltersInvalid = false;

            // Check patient location
            if (SelectedLocation.Contains("Patient"))
            {
                if (string.IsNullOrEmpty(_sessionManager.CurrentPatient?.PostCode))
                {
                    FiltersInvalid = true;
                }
            }

            // Check practice location
            if (SelectedLocation.Contains("Your") && LocationOptions[1].Contains("unknown"))
            {
                FiltersInvalid = true;
            }
        }

        partial void OnSearchTextChanged(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                HintVisible = true;
            }
            else
            {
                HintVisible = false;
            }

            // Kept in sync so a later marketplace search or filter change uses the typed text.
            _filters.SearchText = value;
            SetFilterValidity();

            // Local saved-service search
            if (!ShowSavedServices)
            {
                return;
            }

            var savedListings = _listingsService.GetSavedListings();
            // Blank or whitespace-only text restores the full saved list.
            if (string.IsNullOrWhiteSpace(value))
            {
                ReplaceListings(savedListings);
                return;
            }

            var term = value.Trim();
            // The term is escaped so it matches literally: "c++" finds titles containing "C++"
            // rather than being read as a pattern. Matching ignores case and runs against title,
            // organisation name and every category.
            var regex = new Regex(Regex.Escape(term), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            var filtered = savedListings.Where(l =>
                regex.IsMatch(l.Title) || regex.IsMatch(l.OrganizationName) || l.Categories.Any(c => regex.IsMatch(c))).ToList();

            ReplaceListings(filtered);
        }

        partial void OnSelectedLocationChanged(string? value)
        {
            // The CommunityToolkit generated setter calls this hook only when the value actually
            // changes, so setting the same option again triggers no reload.
            if (string.IsNullOrEmpty(value) || !EnableMarketplaceSearch)
            {
                return;
            }

            // Started without awaiting; the property setter that raised the change does not wait
            // for the reload.
            HandleSelectedLocationChangedAsync(value);
        }

        private async Task HandleSelectedLocationChangedAsync(string value)
        {
            SetFilterValidity();

            if (value.Contains("Patient"))
            {
                _filters.PostcodePreference = FiltersData.PostcodeType.Patient;
            }

            if (value.Contains("Your"))
            {
                _filters.PostcodePreference = FiltersData.PostcodeType.Practice;
            }

            // "Provided" can only match if a third option has been added to LocationOptions, since
            // the list starts with two entries.
            if (value.Contains("Provided"))
            {
                _filters.PostcodePreference = FiltersData.PostcodeType.CustomPostcode;
            }

            // Need to use this invoke so it works
            await Application.Current.Dispatcher.InvokeAsync(async () =>
            {
                await ClearFilters();

                // The listing type shown before the change is reloaded, so the view stays on the
                // same pill with the new postcode.
                if (ShowSavedServices == true)
                {
                    await SetListingsTypeShown(ListingsType.Saved);
                }
                else
                {
                    await SetListingsTypeShown(ListingsType.Marketplace);
                }
            });
        }

        /// <summary>
        /// Relabels the two location options with known postcodes and selects the one matching the
        /// stored preference. Setting SelectedLocation can start OnSelectedLocationChanged, which
        /// clears and reloads the listings.
        /// </summary>
        private async Task SetLocation()
        {
            if (_filters == null)
            {
                return;
            }

            await Application.Current.Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    if (!string.IsNullOrEmpty(_filters.PatientPostCode))
                    {
                        LocationOptions[0] = "Patient Location - " + _filters.PatientPostCode;
                    }

                    if (_filters.PostcodePreference == FiltersData.PostcodeType.Patient)
                    {
                        SelectedLocation = LocationOptions[0];
                    }

                    if (!string.IsNullOrEmpty(_filters.PracticePostCode))
                    {
                        LocationOptions[1] = "Your Location - " + _filters.PracticePostCode;
                    }

                    if (_filters.PostcodePreference == FiltersData.PostcodeType.Practice)
                    {
                        SelectedLocation = LocationOptions[1];
                    }

                    // A custom postcode can only be selected when a third option exists; otherwise
                    // the selection is left unchanged.
                    if (_filters.PostcodePreference == FiltersData.PostcodeType.CustomPostcode && LocationOptions.Count > 2)
                    {
                        SelectedLocation = LocationOptions[2];
                    }
                }));
        }

        private void DisplayError()
        {
            ShowListings = false;
            ShowErrorLoadingServicesText = true;
        }

        private void SetLoadingScreen(bool isLoading)
        {
            if (isLoading)
            {
                IsLoading = true;
                return;
            }

            IsLoading = false;
        }

        /// <summary>
        /// With append false the list is replaced, with true the new page is added after the
        /// existing items. Awaiting the dispatcher operation waits until the items are in Listings,
        /// so the counts read afterwards include them.
        /// </summary>
        private async Task DisplayListings(List<Listing> listings, int totalResults, bool append = false)
        {
            await Application.Current.Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    // If not appending listings, clear the old ones
                    if (!append)
                    {
                        Listings.Clear();
                        DisplayedListingsCount = Listings.Count;
                    }

                    foreach (var listing in listings)
                    {
                        // Ensure placeholder used if no image found
                        if (string.IsNullOrEmpty(listing.ImageUrl) || listing.ImageUrl == "default_listing_image.svg")
                        {
                            listing.ImageUrl = "listing_placeholder.png";
                        }

                        Listings.Add(listing);
                    }
                }));

            // Example: a second page of 20 appended to 20 shown, with 45 matches, leaves
            // TotalResultCount 45 and DisplayedListingsCount 40.
            ShowListings = true;
            TotalResultCount = totalResults;
            DisplayedListingsCount = Listings.Count;
        }

        /// <summary>
        /// Saved listings are read again from the service. Otherwise the current items are copied
        /// with ToList before DisplayListings clears Listings, so they survive the clear; the total
        /// then becomes the number of items shown.
        /// </summary>
        public async Task RefreshListing()
        {
            if (_currentListingType == ListingsType.Saved)
            {
                var savedListings = _listingsService.GetSavedListings();
                await DisplayListings(savedListings.ToList(), savedListings.Count);
            }
            else
            {
                await DisplayListings(Listings.ToList(), Listings.Count);
            }
        }

        private async Task MarketplaceServicesSearch()
        {
            if (_filters == null)
            {
                return;
            }

            // track
            await _joy.TrackEvent(new AmplitudeItem("jc_search_clicked", _apiService.ClinicalSystem.ToString(), ""));

            _filters.SearchText = SearchText;
            // A new search always starts from page 1 and zero counts, unlike LoadMoreServices,
            // which advances the page and appends.
            _filters.Page = 1;
            TotalResultCount = 0;
            DisplayedListingsCount = 0;

            await FetchAndDisplayMarketplaceServices(append: false, errorContext: "Error executing search");
        }

        /// <summary>
        /// Replaces the items on the calling thread without the dispatcher; it is used by the
        /// saved-listings text filter.
        /// </summary>
        private void ReplaceListings(IEnumerable<Listing> items)
        {
            Listings.Clear();
            foreach (var listing in items)
            {
                if (string.IsNullOrEmpty(listing.ImageUrl) || listing.ImageUrl == "default_listing_image.svg")
                {
                    listing.ImageUrl = "listing_placeholder.png";
                }

                Listings.Add(listing);
            }

            DisplayedListingsCount = Listings.Count;
        }

        private void DisplayNoListingsFound()
        {
            ShowNoMarketplaceServices = true;
        }

        private async Task FetchAndDisplayMarketplaceServices(bool append, string errorContext)
        {
            if (_filters == null)
            {
                return;
            }

            try
            {
                SetLoadingScreen(true);
                var searchResponse = await _listingsService.FetchMarketplaceListings(_filters);
                // Item1 holds this page's listings and Item2 the total number of matches across
                // all pages.
                var listings = searchResponse.Item1;

                // Set each listing value for whether it is saved to marketplace
                listings.ForEach(x =>
                {
                    x.IsMarketPlaceListing = true;
                    x.IsMarketPlaceSaved = _listingsService.IsSavedMarketplaceListings(x);
                });

                if (!listings.Any())
                {
                    // An empty page when nothing is shown shows the no-results message. An empty
                    // page appended to existing items falls through and appends nothing, and the
                    // total is still updated.
                    if (!append || Listings.Count == 0)
                    {
                        DisplayNoListingsFound();
                        SetLoadingScreen(false);
                        return;
                    }
                }

                await DisplayListings(listings, searchResponse.Item2, append);

                SetLoadingScreen(false);
            }
            catch (Exception e)
            {
                DisplayError();

                SetLoadingScreen(false);

                // Any failure, including one from the tracking of saved states, shows the error
                // text, hides the spinner and reports to Rollbar with the caller's context string.
                RollbarLocator.RollbarInstance.Error($"{errorContext}: {e.Message} {e.StackTrace}");
            }
        }

        [RelayCommand]
        private void CloseWindow()
        {
            _windowService.CloseWindow<DetailsWindow>();
        }

        [RelayCommand]
        private void EmailSupport()
        {
            string subject = "Request to add saved services";
            // EscapeUriString encodes the spaces in the subject, and UseShellExecute lets the
            // shell hand the mailto link to the default mail program.
            ProcessStartInfo psi = new ProcessStartInfo(Uri.EscapeUriString($"mailto:{"support@helpdesk.example"}?Subject={subject}"))
            {
                UseShellExecute = true
            };
            Process.Start(psi);
        }

        [RelayCommand]
        private async Task ClearFilters()
        {
            // On the saved pill this only clears the text; OnSearchTextChanged then restores the
            // full saved list.
            if (ShowSavedServices)
            {
                // When on the saved services page, just clear the search text
                _filters.SearchText = string.Empty; 
                SearchText = string.Empty;
                return;
            }

            // On the marketplace pill the page and counts are reset and the items removed without
            // a new fetch; callers such as HandleSelectedLocationChangedAsync load again
            // afterwards.
            _filters.Page = 1;

            TotalResultCount = 0;
            DisplayedListingsCount = 0;

            await Application.Current.Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    Listings.Clear();
                }));
        }

        [RelayCommand]
        private async Task Search()
        {
            // Check which pill is selected
            if (ShowOnlineServices)
            {
                await SetListingsTypeShown(ListingsType.Marketplace);
            }

            if (ShowSavedServices)
            {
                await SetListingsTypeShown(ListingsType.Saved);
            }
        }

        [RelayCommand]
        private async Task NavigateToFilters()
        {
            // Track
            await _joy.TrackEvent(new AmplitudeItem("jc_search_filters_opened", _apiService.ClinicalSystem.ToString(), ""));

            // Invoke event to tell view to enable filters page
            NavigateToFilterView?.Invoke();
        }

        [RelayCommand]
        private async Task LoadSavedServices()
        {
            // SetListingsTypeShown calls ConfigureUi first, which sets ShowListings false, so this
            // early return only applies when the command is run directly while saved listings are
            // already shown.
            if (ShowListings && _currentListingType == ListingsType.Saved)
            {
                return;
            }

            await _joy.TrackEvent(new AmplitudeItem("jc_saved_services_clicked", _apiService.ClinicalSystem.ToString(), ""));

            if (ShowResultsIsland)
            {
                ShowNoMarketplaceServices = false;
                ShowResultsIsland = false;
            }

            var listings = _listingsService.GetSavedListings();
            await Application.Current.Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    var validListings = listings.Where(item =>
                    {
                        // Entries with Id -1 are kept whatever their location.
                        if (item.Id == -1)
                        {
                            return true;
                        }

                        // Other entries are dropped when their location is empty or
                        // "provided_digitally", and each dropped entry is logged.
                        var emptyLocation = string.IsNullOrEmpty(item.ServiceLocation) || item.ServiceLocation == "provided_digitally";
                        if (emptyLocation)
                        {
                            _logger.LogInformation("ListingsVM:LoadSavedServices => Removing listing with id {id} and title {title} due to invalid location", item.Id, item.Title);
                        }

                        return !emptyLocation;
                    }).ToList();

                    // The filtered entries are written back into the list returned by the service,
                    // so the count check below sees only the valid ones.
                    listings.Clear();

                    foreach (var validListing in validListings)
                    {
                        listings.Add(validListing);
                    }
                }));

            if (listings.Count == 0)
            {
                // An empty result still records the saved type; ShowListings stays false, so only
                // the message is visible.
                _currentListingType = ListingsType.Saved;

                // When the service behind IsMidaToAvailable cannot be reached, the empty result is
                // shown as missing cache rather than as having no saved services.
                if (!_connectivityService.IsMidaToAvailable)
                {
                    ShowOfflineNoCacheText = true;
                    return;
                }

                ShowNoServicesText = true;
                return;
            }

            await Application.Current.Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    Listings.Clear();

                    foreach (var listing in listings)
                    {
                        // Ensure placeholder used if no image found
                        if (string.IsNullOrEmpty(listing.ImageUrl) || listing.ImageUrl == "default_listing_image.svg")
                        {
                            listing.ImageUrl = "listing_placeholder.png";
                        }

                        Listings.Add(listing);
                    }
                }));

            ShowListings = true;

            // Set after a successful display. The empty-list branch above sets it before returning.
            _currentListingType = ListingsType.Saved;
        }

        [RelayCommand]
        private async Task LoadMarketplaceServices()
        {
            // Repeated clicks on the marketplace pill do nothing once it has loaded.
            if (_currentListingType == ListingsType.Marketplace)
            {
                return;
            }

            await _joy.TrackEvent(new AmplitudeItem("jc_marketplace_services_clicked", _apiService.ClinicalSystem.ToString(), ""));

            // The type is recorded after the call returns, even if that call was dropped by the
            // guard in SetListingsTypeShown.
            await SetListingsTypeShown(ListingsType.Marketplace);

            _currentListingType = ListingsType.Marketplace;
        }

        [RelayCommand]
        private async Task LoadMoreServices()
        {
            // Saved listings are not paged, so paging only happens on the marketplace pill.
            if (ShowSavedServices)
            {
                return;
            }

            // Stop searching
            if (Listings.Count == TotalResultCount)
            {
                return;
            }

            // Search with increased page filter
            _filters.Page++;
            ShowListings = false;

            await FetchAndDisplayMarketplaceServices(append: true, errorContext: "Error loading more services");
        }

        [RelayCommand]
        private async Task ClearSearch()
        {
            // Clearing SearchText runs OnSearchTextChanged, which shows the hint again and, on the
            // saved pill, restores the full list.
            await _joy.TrackEvent(new AmplitudeItem("jc_search_cleared", _apiService.ClinicalSystem.ToString(), ""));

            SearchText = string.Empty;
            _filters.SearchText = string.Empty;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls after the first do nothing. The handlers are removed so the session manager no
        /// longer refers to this view model.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            if (disposing)
            {
                _sessionManager.PatientChanged -= SessionManagerOnPatientChanged;
                _sessionManager.FiltersChanged -= _sessionManager_FiltersChanged;
            }
        }
    }
}
