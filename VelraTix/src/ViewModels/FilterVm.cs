/*
 * A view model for a search-filter page that mirrors the session manager's FiltersData into
 * bindable location, pricing, sorting and radius values, loads service categories through _joy,
 * and writes the user's choices back on Save. On construction it subscribes to session events and
 * runs the filters-changed handler once, so filters already in the session load at once. Each
 * filters change moves the PostcodeChanged subscription to the new FiltersData object, then
 * reloads location labels, filter values and categories, in that order. The generated
 * property-changed partials turn bound strings into enum fields, which Save copies into
 * FiltersData. Dispose detaches the session and postcode handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Responses;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;

namespace VelraTix.ViewModels
{
    public partial class FilterVm : ObservableObject, IPageViewModel, IDisposable
    {
        /// <summary>
        /// Set on the first Dispose so that unsubscribing happens only once.
        /// </summary>
        private bool _disposed;
        private readonly ISessionManager _sessionManager;
        private readonly ILogger<FilterVm> _logger;
        /// <summary>
        /// Service used to fetch listing categories and to send tracking events.
        /// </summary>
        private readonly MidaToService _joy;
        /// <summary>
        /// Raised by EditPatientPostCode after PostcodePreference has been updated, so listeners
        /// see the new preference.
        /// </summary>
        public event Action EditLocationClicked;

        /// <summary>
        /// Invoked at the end of Save, after UpdateFilters and the tracking call have completed.
        /// </summary>
        public Action OnFilterSaveChanges { get; set; }

        /// <summary>
        /// The session's current filter object, replaced on each FiltersChanged and mutated
        /// directly by Save and EditPatientPostCode; it stays null until the session has filters.
        /// </summary>
        private FiltersData _filters;

        /// <summary>
        /// Holds a LocationOptions label; OnSelectedLocationChanged derives _selectedLocationType
        /// and CanEditLocation from its text.
        /// </summary>
        [ObservableProperty] private string _selectedLocation = string.Empty;
        [ObservableProperty] private string _selectedPrice = string.Empty;
        [ObservableProperty] private string _selectedSortingOption = string.Empty;
        [ObservableProperty] private bool _fetchingCategories;
        [ObservableProperty] private bool _patientPostCodeSelected;
        [ObservableProperty] private bool _isNhsNumberValid;
        /// <summary>
        /// Copied from FiltersData.Radius on load and written back on Save.
        /// </summary>
        [ObservableProperty] private int _radiusValue;

        /// <summary>
        /// Enum mirrors of the bound strings; only the changed partials set them, and only Save
        /// reads them.
        /// </summary>
        private FiltersData.SortBy _selectedSortByType;
        private FiltersData.ServicePricing _selectedPricingType;
        private FiltersData.PostcodeType _selectedLocationType;

        [ObservableProperty]
        private bool _canEditLocation;

        // This comes from API
        public ObservableCollection<ServiceItem> Services { get; set; } = new();

        // These three are preset
        public ObservableCollection<string> LocationOptions { get; } =
            new(["Patient Location - unknown", "Your Location - unknown"]);

        /// <summary>
        /// Index order must match the pricing switch in UpdateFilterData (0 None, 1 Free, 2 Paid),
        /// while OnSelectedPriceChanged maps by exact text.
        /// </summary>
        public List<string> PricingOptions { get; } = ["None", "Free", "Paid"];
        /// <summary>
        /// Index order must match the sort switch in UpdateFilterData; the text "Most used" reaches
        /// MostUsed through the else branch of OnSelectedSortingOptionChanged.
        /// </summary>
        public List<string> SortingOptions { get; } = ["Recommended", "Distance", "Most used"];

        public FilterVm(ISessionManager sessionManager, MidaToService joy, ILogger<FilterVm> logger)
        {
            _logger = logger;
            _joy = joy;
            _sessionManager = sessionManager;
            _sessionManager.PatientChanged += SessionManagerOnPatientChanged;
            _sessionManager.FiltersChanged += SessionManager_FiltersChanged;
            // The handler reads neither argument, so passing nulls is enough to load filters that
            // already exist at construction.
            SessionManager_FiltersChanged(null, null);
        }

        private void SessionManager_FiltersChanged(object sender, SessionChangeEventArgs e)
        {
            // Detach from the previous FiltersData before replacing it, otherwise the old object
            // would keep calling OnPostcodeChangedHandler.
            if (_filters != null)
            {
                _filters.PostcodeChanged -= OnPostcodeChangedHandler;
            }

            // When the session has no filters, nothing is reloaded.
            if (_sessionManager.HasFilters)
            {
                _filters = _sessionManager.Filters;
                _filters.PostcodeChanged += OnPostcodeChangedHandler;
                // The returned task is not awaited, so this handler returns before loading
                // finishes; the three steps inside still run one after another.
                InitializeAsync();
            }
        }

        private async Task InitializeAsync()
        {
            await SetLocation();
            await UpdateFilterData();
            await GetCategories();
        }

        private async Task SetLocation()
        {
            if (_filters == null)
            {
                return;
            }
            // Awaiting the DispatcherOperation returned by BeginInvoke waits until the delegate
            // has run on the UI thread, so UpdateFilterData starts only after the labels are set.
            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // A label is rewritten only when its postcode is non-empty, so an empty postcode
                // keeps the "unknown" text; for example, PatientPostCode "AB1 2CD" gives "Patient
                // Location - AB1 2CD".
                if (!string.IsNullOrEmpty(_filters.PatientPostCode))
                {
                    LocationOptions[0] = $"Patient Location - {_filters.PatientPostCode}";
                }

                if (_filters.PostcodePreference == FiltersData.PostcodeType.Patient)
                {
                    // Setting SelectedLocation runs OnSelectedLocationChanged, which updates
                    // _selectedLocationType and CanEditLocation.
                    SelectedLocation = LocationOptions[0];
                }

                if (!string.IsNullOrEmpty(_filters.PracticePostCode))
                {
                    LocationOptions[1] = $"Your Location - {_filters.PracticePostCode}";
                }

                if (_filters.PostcodePreference == FiltersData.PostcodeType.Practice)
                {
                    SelectedLocation = LocationOptions[1];
                }

                if (_filters.PostcodePreference == FiltersData.PostcodeType.Provided)
                {
                    // LocationOptions holds only two entries, so index 2 is read only when a third
                    // entry exists.
                    if (LocationOptions.Count > 2)
                    {
                        SelectedLocation = LocationOptions[2];
                    }
                }

                // Runs after the selection, so it overrides whatever OnSelectedLocationChanged
                // just wrote; only the Provided preference disables editing.
                CanEditLocation = _filters.PostcodePreference != FiltersData.PostcodeType.Provided;

                return;

            }));
        }

        public void SessionManagerOnPatientChanged(object sender, SessionChangeEventArgs e)
        {
            // The task is discarded; this refreshes the location labels and selection from
            // _filters when the patient changes.
            SetLocation();
        }


        private async Task UpdateFilterData()
        {
            if (_filters == null)
            {
                return;
            }

            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Radius is copied straight across, while the sort and pricing enums are mapped to
                // list indices.
                RadiusValue = _filters.Radius;

                switch (_filters.SortPreference)
                {
                    case FiltersData.SortBy.Recommended:
                        SelectedSortingOption = SortingOptions[0];
                        break;
                    case FiltersData.SortBy.Distance:
                        SelectedSortingOption = SortingOptions[1];
                        break;
                    case FiltersData.SortBy.MostUsed:
                        SelectedSortingOption = SortingOptions[2];
                        break;
                    default:
                        // An enum value outside the three cases throws inside the dispatcher
                        // delegate.
                        throw new ArgumentOutOfRangeException();
                }

                switch (_filters.Pricing)
                {
                    case FiltersData.ServicePricing.None:
                        SelectedPrice = PricingOptions[0];
                        break;
                    case FiltersData.ServicePricing.Free:
                        SelectedPrice = PricingOptions[1];
                        break;
                    case FiltersData.ServicePricing.Paid:
                        SelectedPrice = PricingOptions[2];
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }));
        }


        private async Task GetCategories()
        {
            if (_filters == null)
            {
                return;
            }
            // Cleared on both the empty-result path and the normal path.
            FetchingCategories = true;
            _logger.LogInformation("Fetching listing categories");
            var response = await _joy.GetCategories();
            var categories = response as ListingCategoryResponse;
            // An empty category list returns early and leaves Services unchanged.
            if (categories.Categories.Count == 0)
            {
                FetchingCategories = false;
                _logger.LogWarning("No categories returned from API.");
                return;
            }

            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Services is rebuilt from scratch on every load.
                Services.Clear();

                foreach (var item in categories.Categories)
                {
                    // Items are matched by name, ignoring case, not by Id; for example, a saved
                    // "Pharmacy" checks an item titled "PHARMACY".
                    var isChecked = _filters.ServiceCategories.Any(f =>
                        string.Equals(f.Name, item.Title, StringComparison.OrdinalIgnoreCase));

                    Services.Add(new ServiceItem
                    {
                        Id = item.Id,
                        Name = item.Title,
                        IsChecked = isChecked
                    });
                }
            }));

            FetchingCategories = false;
        }

        /// <summary>
        /// The value argument is only tested for the text "unknown"; the label is built from the
        /// postcode stored in _filters. Only the Patient and Practice types are handled, and any
        /// other type does nothing.
        /// </summary>
        private void RefreshComboBox(FiltersData.PostcodeType type, string value)
        {
            if (!_sessionManager.HasFilters)
            {
                return;
            }

            if (type == FiltersData.PostcodeType.Patient)
            {
                if (!value.Contains("unknown"))
                {
                    var patientLabel = $"Patient Location - {_filters.PatientPostCode}";
                    // Not awaited, so the label and selection change later on the UI thread.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        LocationOptions[0] = patientLabel;
                        SelectedLocation = LocationOptions[0];
                    }));
                }
            }

            if (type == FiltersData.PostcodeType.Practice)
            {
                if (!value.Contains("unknown"))
                {
                    var practiceLabel = $"Your Location - {_filters.PracticePostCode}";
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        LocationOptions[1] = practiceLabel;
                        SelectedLocation = LocationOptions[1];
                    }));
                }
            }
        }

        [RelayCommand]
        private async Task Save()
        {
            // The practice label is the only place the practice postcode is read back from.
            var practice = LocationOptions[1];
            _filters.Radius = RadiusValue;
            // New ServiceItem objects are built, so the stored list does not share instances with
            // the bound collection, and only checked items are kept.
            _filters.ServiceCategories = Services
                .Select(item => new ServiceItem
                {
                    Id = item.Id,
                    Name = item.Name,
                    IsChecked = item.IsChecked
                })
                .Where(x => x.IsChecked)
                .ToList();
            // For example, "Your Location - AB1 2CD" stores "AB1 2CD", while a label that still
            // says "unknown" leaves PracticePostCode as it was.
            if (!practice.Contains("unknown"))
            {
                _filters.PracticePostCode = practice
                    .Replace("Your Location - ", string.Empty, StringComparison.OrdinalIgnoreCase)
                    .Trim();
            }
            // These enum fields reflect the last selections made through the changed partials.
            _filters.PostcodePreference = _selectedLocationType;
            _filters.SortPreference = _selectedSortByType;
            _filters.Pricing = _selectedPricingType;

            // UpdateFilters receives the same FiltersData instance that this view model mutates.
            _sessionManager.UpdateFilters(_filters);
            // The tracking call is awaited before OnFilterSaveChanges, so an exception from it
            // stops the callback from running.
            await _joy.TrackEvent(new AmplitudeItem("jc_search_filters_opened", "", ""));
            OnFilterSaveChanges?.Invoke();
        }

        [RelayCommand]
        private async Task EditPatientPostCode()
        {
            // With no selection, the preference is not changed, and no event or tracking call
            // happens.
            if (string.IsNullOrEmpty(SelectedLocation))
            {
                return;
            }

            // Matching is by substring of the label: "Patient Location - ..." contains "Patient",
            // and "Your Location - ..." contains "Your".
            if (SelectedLocation.Contains("Patient"))
            {
                _filters.PostcodePreference = FiltersData.PostcodeType.Patient;
            }

            if (SelectedLocation.Contains("Your"))
            {
                _filters.PostcodePreference = FiltersData.PostcodeType.Practice;
            }

            if (SelectedLocation.Contains("Provided"))
            {
                _filters.PostcodePreference = FiltersData.PostcodeType.Provided;
            }

            // Raised before the tracking call is awaited.
            EditLocationClicked?.Invoke();

            await _joy.TrackEvent(new AmplitudeItem("jc_filters_edit_postcode_clicked", "", ""));
        }

        partial void OnSelectedLocationChanged(string value)
        {
            // The checks are independent ifs, so a later match overrides an earlier one, and a
            // label matching none leaves the previous type and CanEditLocation in place.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            if (value.Contains("Patient"))
            {
                _selectedLocationType = FiltersData.PostcodeType.Patient;
                CanEditLocation = true;
            }

            if (value.Contains("Your"))
            {
                _selectedLocationType = FiltersData.PostcodeType.Practice;
                CanEditLocation = true;
            }

            if (value.Contains("Provided"))
            {
                _selectedLocationType = FiltersData.PostcodeType.Provided;
                CanEditLocation = false;
            }
        }

        partial void OnSelectedPriceChanged(string value)
        {
            // Any text other than "None" or "Free", including an empty string, maps to Paid.
            if (value == "None")
            {
                _selectedPricingType = FiltersData.ServicePricing.None;
            }
            else if (value == "Free")
            {
                _selectedPricingType = FiltersData.ServicePricing.Free;
            }
            else
            {
                _selectedPricingType = FiltersData.ServicePricing.Paid;
            }
        }

        partial void OnSelectedSortingOptionChanged(string value)
        {
            // Any text other than "Recommended" or "Distance" maps to MostUsed.
            if (value == "Recommended")
            {
                _selectedSortByType = FiltersData.SortBy.Recommended;
            }
            else if (value == "Distance")
            {
                _selectedSortByType = FiltersData.SortBy.Distance;
            }
            else
            {
                _selectedSortByType = FiltersData.SortBy.MostUsed;
            }
        }

        private void OnPostcodeChangedHandler(object sender, PostcodeChangedEventArgs e)
        {
            // An empty postcode is ignored and leaves the labels as they are.
            if (!string.IsNullOrEmpty(e.Postcode))
            {
                RefreshComboBox(e.Type, e.Postcode);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // Set before unsubscribing, so a second call returns immediately.
            _disposed = true;

            if (disposing)
            {
                // Removing these handlers drops the session manager's references to this view
                // model.
                _sessionManager.PatientChanged -= SessionManagerOnPatientChanged;
                _sessionManager.FiltersChanged -= SessionManager_FiltersChanged;

                if (_filters != null)
                {
                    _filters.PostcodeChanged -= OnPostcodeChangedHandler;
                }
            }
        }
    }
}
