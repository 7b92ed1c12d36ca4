/*
 * Backs an app-listings page: it loads listings from the listings service, filters them by search
 * text on background tasks, and exposes the sorted result along with flags for the loading, error,
 * empty and benefits panels. Setting Apps (from the constructor or LoadApps) or calling Search
 * stores the input and starts RunSearch. RunSearch publishes _filteredApps only if no newer search
 * began in the meantime. _searchLock and _searchVersion are the shared state that orders those
 * overlapping searches. Commands generated from the RelayCommand methods toggle panels, clear the
 * search, save the hidden benefits box and close the details window.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using VelraTix.Models;
using VelraTix.PlatformServices;
using VelraTix.Providers;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;

namespace VelraTix.ViewModels
{
    public partial class AppsVM : ObservableObject, IPageViewModel, ISearchableViewModel
    {
        private readonly IServiceProvider serviceProvider;
        private readonly ISessionManager _sessionManager ;
        private readonly IListingsService _listingService;
        private readonly IWindowService _windowService;
        private IApiService _apiService;
        [ObservableProperty]
        private bool _filterButtonEnabled;
        [ObservableProperty]
        private bool _enableMarketplaceSearch;
        [ObservableProperty]
        private string _searchText = string.Empty;
        [ObservableProperty]
        private bool _hintVisible;
        private List<Listing> _apps;
        private List<Listing> _filteredApps;
        private readonly object _searchLock = new object();
        /// <summary>
        /// Each RunSearch increments this under _searchLock, and a finished filter publishes its
        /// result only when its captured value still matches.
        /// </summary>
        private int _searchVersion;
        private MidaToService _joy;
        private bool _isLoading;
        private bool _readMore;
        private ICommand _toggleReadMoreCommand;
        private ICommand _closeBenefitsBoxCommand;
        /// <summary>
        /// Read once at construction from saved settings, so a box closed earlier starts hidden in
        /// later instances.
        /// </summary>
        private bool _showBenefitsBox = UserDataSettings.ShowBenefitsOfHealthApps;

        public AppsVM(IServiceProvider serviceProvider, MidaToService joy, ISessionManager sessionManager, IClinicalManager clinicalManager, IListingsService listingsService, IWindowService windowService)
        {
            this.serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            _apiService = clinicalManager.CurrentService;
            this._sessionManager = sessionManager;
            _listingService = listingsService;
            _joy = joy;
            _windowService = windowService;
            // Null settings or feature flags default to false, and the filter button follows the
            // same flag.
            EnableMarketplaceSearch = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableMarketplaceSearch ?? false;
            FilterButtonEnabled = EnableMarketplaceSearch;
            // Goes through the setter, so filtering starts at once; Apps reads null until that
            // background task finishes.
            Apps = listingsService.GetApps();
            HintVisible = true;
        }

        public List<Listing> Apps
        {
            // Sorts by Category then Title on every read and returns a new list; it is null while
            // no filter result has been published.
            get => _filteredApps?.OrderBy(s => s.Category).ThenBy(s => s.Title).ToList();
            set
            {
                _apps = value;
                RunSearch();
            }
        }

        /// <summary>
        /// These flags look at the unfiltered _apps, so a search with no matches still leaves
        /// ShowApps true.
        /// </summary>
        public bool ShowErrorLoadingAppsText => !IsLoading && _apps == null;

        public bool ShowNoAppsText => !IsLoading && _apps != null && _apps.Count == 0;

        public bool ShowApps => !IsLoading && !ShowErrorLoadingAppsText && !ShowNoAppsText;

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public bool ShowBenefitsBox
        {
            get => _showBenefitsBox;
            private set => SetProperty(ref _showBenefitsBox, value);
        }
        public void SendSearchClickedEvent()
        {
            // No event is sent when _joy is null; the clinical system name is passed as a string.
            _joy?.TrackEvent(new AmplitudeItem("jc_search_clicked", _apiService.ClinicalSystem.ToString(), ""));
        }

        public bool ReadMore
        {
            get => _readMore;
            private set => SetProperty(ref _readMore, value);
        }

        public void Search(string searchText)
        {
            // Writes the backing field directly, so there is no SearchText change notification or
            // hint update on this path.
            _searchText = searchText;
            RunSearch();
        }

        internal void EmailSupport()
        {
            // Opens the default mail handler through the shell; EscapeUriString turns the spaces
            // in the subject into %20.
            Process.Start(new ProcessStartInfo(Uri.EscapeUriString($"mailto:{"support@appstore.example"}?Subject={"Request to add apps"}")) { UseShellExecute = true });
        }

        internal void RefreshListings()
        {
            // Fire and forget: the loading-state notifications in LoadApps are raised on a
            // thread-pool thread.
            Task.Run(() => LoadApps());
        }

        private async Task LoadApps()
        {
            IsLoading = true;
            // The three Show properties are computed without setters, so their change
            // notifications are raised by hand on both sides of the load.
            OnPropertyChanged(nameof(ShowErrorLoadingAppsText));
            OnPropertyChanged(nameof(ShowNoAppsText));
            OnPropertyChanged(nameof(ShowApps));
                      
            _apps = null;
            Apps = _listingService.GetApps();
            IsLoading = false;
            OnPropertyChanged(nameof(ShowErrorLoadingAppsText));
            OnPropertyChanged(nameof(ShowNoAppsText));
            OnPropertyChanged(nameof(ShowApps));
        }

        /// <summary>
        /// The filter runs on a thread-pool task, so the Apps change notification is raised off the
        /// UI thread. The search text is matched as it stands (escaped, not as a pattern), without
        /// regard to case, against the title, the organisation name and each category.
        /// </summary>
        private void RunSearch()
        {
            int version;
            lock (_searchLock)
            {
                version = ++_searchVersion;
            }
            // Snapshots both inputs so the task filters the values present at this call, even if
            // they are replaced before it runs.
            var apps = _apps;
            var searchText = _searchText;
            Task.Run(() =>
            {
                List<Listing> filtered;
                if (string.IsNullOrEmpty(searchText))
                {
                    // Empty text passes the same list instance through instead of copying it.
                    filtered = apps;
                }
                else
                {
                    var pattern = Regex.Escape(searchText);
                    filtered = apps?.FindAll(s => Regex.IsMatch(s.Title, pattern, RegexOptions.IgnoreCase) ||
                    Regex.IsMatch(s.OrganizationName, pattern, RegexOptions.IgnoreCase) ||
                    s.Categories.Exists(c => Regex.IsMatch(c, pattern, RegexOptions.IgnoreCase)));
                }
                lock (_searchLock)
                {
                    // Example: typing "a" then "ab" gives versions 1 and 2; if the "a" task
                    // finishes last, 1 != 2, so its stale result is dropped.
                    if (version != _searchVersion)
                    {
                        return;
                    }
                    _filteredApps = filtered;
                }
                // Raised after leaving the lock; a handler reading Apps then sorts the list that
                // was just published.
                OnPropertyChanged(nameof(Apps));
            });
        }

        [RelayCommand]
        private void ToggleReadMore()
        {
            ReadMore = !ReadMore;
        }

        [RelayCommand]
        private void CloseBenefitsBox()
        {
            ShowBenefitsBox = false;
            UserDataSettings.ShowBenefitsOfHealthApps = false;
            // Saves the setting, so later instances read false into _showBenefitsBox and start
            // with the box hidden.
            UserDataSettings.SaveSettings(serviceProvider);
        }

        [RelayCommand]
        private void ClearFilters()
        {
        }

        [RelayCommand]
        private void Search()
        {
        }

        [RelayCommand]
        private void NavigateToFilters()
        {
        }

        [RelayCommand]
        private void ClearSearch()
        {
            SearchText = string.Empty;
        }

        /// <summary>
        /// The toolkit-generated SearchText setter calls this; it only toggles the hint and starts
        /// no search.
        /// </summary>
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
        }

        [RelayCommand]
        private void CloseWindow()
        {
            // Closes the DetailsWindow through the window service passed to the constructor.
            _windowService.CloseWindow<DetailsWindow>();
        }
    }
}
