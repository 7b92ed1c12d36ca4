/*
 * Backs the insights panel for the patient open in the session. It reads cached insights from the
 * MidaToService instance, reloads them on a background task, and exposes loading, empty and error
 * flags worked out from the same two fields. The constructor seeds those fields from the service's
 * cache and then starts a refresh, so the view can briefly show cached data before LoadInsights
 * clears it. Marketplace search and the filter button follow the organisation's feature flags,
 * read once at construction. Typing search text only toggles the hint, and closing the info box
 * saves a user setting.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using RelayCommand = CommunityToolkit.Mvvm.Input.RelayCommand;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using VelraTix.Models;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using System;
using System.Web;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace VelraTix.ViewModels
{
    public partial class InsightsVM : ObservableObject, IPageViewModel
    {
        private readonly ISessionManager _sessionManager;
        private readonly MidaToService _joy;
        private readonly IServiceProvider serviceProvider;
        private readonly IWindowService _windowService;

        /// <summary>
        /// Mirrors EnableMarketplaceSearch and is assigned only in the constructor, so it does not
        /// follow later flag changes.
        /// </summary>
        [ObservableProperty] bool _filterButtonEnabled;

        [ObservableProperty] bool _enableMarketplaceSearch;
        [ObservableProperty] string _searchText = string.Empty;
        [ObservableProperty] bool _hintVisible;

        private List<Insight> _currentInsights;

        private PatientInsights _insightsData;
        private Patient _currentPatient;
        private ICommand _closeInsightsBoxCommand;
        private bool _isLoading;
        /// <summary>
        /// Starts from the saved user setting, so a box closed in an earlier run stays hidden.
        /// </summary>
        private bool _showInsightsBox = UserDataSettings.ShowInsightsInfoBox;
        private CollapsedState _collapsedState = CollapsedState.Open;
        private ICommand _toggleCollapsedCommand;

        public InsightsVM(IServiceProvider serviceProvider, ISessionManager sessionManager, MidaToService joy, IWindowService windowService)
        {
            this.serviceProvider = serviceProvider;
            _sessionManager = sessionManager;
            _joy = joy;
            _windowService = windowService;
            // The null-conditional chain turns missing settings or flags into false instead of
            // throwing.
            EnableMarketplaceSearch = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableMarketplaceSearch ?? false;
            FilterButtonEnabled = EnableMarketplaceSearch;

            _insightsData = _joy.CurrentInsights;
            _currentInsights = _joy.CurrentInsights?.Insights;

            // Starts loading without waiting, so the constructor returns before insights arrive;
            // IsLoading and the Show flags report progress.
            this.RefreshInsights();
            HintVisible = true;
        }

        public List<Insight> CurrentInsights
        {
            get => _currentInsights;
            set => _currentInsights = value;
        }

        public PatientInsights InsightsData
        {
            get => _insightsData;
            set => _insightsData = value;
        }

        public Patient CurrentPatient => _currentPatient;

        public bool ShowInsightsBox
        {
            get => _showInsightsBox;
            private set => SetProperty(ref _showInsightsBox, value);
        }


        private async Task LoadInsights()
        {
            // The three Show properties are computed and have no setters, so they must be raised
            // by hand here; otherwise the view keeps its previous state while loading.
            IsLoading = true;
            OnPropertyChanged(nameof(ShowErrorLoadingInsightsText));
            OnPropertyChanged(nameof(ShowNoInsightsText));
            OnPropertyChanged(nameof(ShowInsights));
            // Clearing both fields means a session without a patient ends with null data, which
            // shows the error text rather than the previous patient's insights.
            _insightsData = null;
            _currentInsights = null;

            if (_sessionManager.HasPatient)
            {
                _currentPatient = _sessionManager.CurrentPatient;
                if (InsightsData == null || !InsightsData.NHSNumber.Equals(_currentPatient.NHSNumber))
                {
                    // Awaited only for its side effect: results are read back from the service's
                    // CurrentInsights, so a null there leads to the error text.
                    await _joy.GetInsights(_currentPatient, false);
                }
                InsightsData = _joy.CurrentInsights;
                CurrentInsights = InsightsData?.Insights;
            }

            // Example: data whose Insights list is empty gives ShowNoInsightsText true and
            // ShowInsights false; null data gives ShowErrorLoadingInsightsText true.
            IsLoading = false;
            OnPropertyChanged(nameof(ShowErrorLoadingInsightsText));
            OnPropertyChanged(nameof(ShowNoInsightsText));
            OnPropertyChanged(nameof(ShowInsights));
        }

        internal void RefreshInsights()
        {
            // Runs LoadInsights on the thread pool and returns at once, so callers cannot await
            // the load.
            _ = Task.Run(LoadInsights);
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public bool ShowErrorLoadingInsightsText => !IsLoading && _insightsData == null;

        public bool ShowNoInsightsText => !IsLoading && _insightsData != null && _currentInsights?.Count == 0;

        /// <summary>
        /// Covers every case left over; data whose Insights list is null makes null?.Count == 0
        /// false, so ShowInsights is true then.
        /// </summary>
        public bool ShowInsights => !IsLoading && !ShowNoInsightsText && !ShowErrorLoadingInsightsText;

  

        public CollapsedState CollapsedState
        {
            get => _collapsedState;
            set => SetProperty(ref _collapsedState, value);
        }

        private void ToggleCollapsed()
        {
            // Only Closed maps to Open; any other state maps to Closed.
            CollapsedState = CollapsedState == CollapsedState.Closed ? CollapsedState.Open : CollapsedState.Closed;
        }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public ICommand ToggleCollapsedCommand => _toggleCollapsedCommand ??= new RelayCommand(ToggleCollapsed);

        public ICommand CloseInsightsBoxCommand =>
            _closeInsightsBoxCommand ?? (_closeInsightsBoxCommand = new RelayCommand(CloseInsightsBox));

        private void CloseInsightsBox()
        {
            ShowInsightsBox = false;
            // The static setting is changed and saved so the box stays hidden after a restart;
            // ShowInsightsBox alone only affects this instance.
            UserDataSettings.ShowInsightsInfoBox = false;
            UserDataSettings.SaveSettings(serviceProvider);
        }

        [RelayCommand]
        private void ClearFilters()
        {
        }

        [RelayCommand]
        private void NavigateToFilters()
        {
        }

        [RelayCommand]
        private void Search()
        {
        }

        [RelayCommand]
        private void ClearSearch()
        {
            SearchText = string.Empty;
        }

        [RelayCommand]
        private void CloseWindow()
        {
            _windowService.CloseWindow<DetailsWindow>();
        }

        /// <summary>
        /// Toolkit hook that runs after SearchText changes; the hint shows only when the text is
        /// null or empty.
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
    }
}
