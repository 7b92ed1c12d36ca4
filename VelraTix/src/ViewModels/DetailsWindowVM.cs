/*
 * Drives the details window through a stack of page view models. The top of the stack is the
 * current page, and the root page is set whenever one page is left or the root is replaced.
 * Navigation commands push, replace or pop pages and usually send a tracking event through _joy.
 * The constructor seeds the stack with a listings page, subscribes to session, clinical-service
 * and connectivity events, and computes the first availability flags. Patient changes reload the
 * health check from the provider into the session, while connectivity and login changes recompute
 * button states and tooltips on the dispatcher. Location editing opens a separate editor window,
 * blurs the details window while it is open, and stores a geocoded postcode in the session
 * filters.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using RelayCommand = CommunityToolkit.Mvvm.Input.RelayCommand;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Responses;
using VelraTix.Helpers;
using VelraTix.PlatformServices;
using VelraTix.Providers;
using VelraTix.Providers.Interfaces;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Chat.Windows;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.FilebackQueue;
using VelraTix.SharedPlatformLibrary.HealthCheck.Windows;
using VelraTix.SharedPlatformLibrary.WhatsApp.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using IWindowService = VelraTix.SharedPlatformLibrary.IWindowService;
using EditLocation = VelraTix.Controls.EditLocation;
using Activity = VelraTix.Core.Models.Activity;

namespace VelraTix.ViewModels;

public partial class DetailsWindowVM : ObservableObject, IDisposable
{
    /// <summary>
    /// Set by the first Dispose call so that any later call returns at once and the handlers are
    /// not removed a second time.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// The open location editor, or null. Its Closed handler, set in OnEditLocationClicked, resets
    /// this, so while it is visible a second click only activates it.
    /// </summary>
    private EditLocation? _editLocationWindow;
    private bool doOnce;

    #region Startup Stuff

    /// <summary>
    /// Rebuilt in OnLoginChanged as a new Organization holding the session organization's Code,
    /// NorriFen and Name, or null when the session has no current organization.
    /// </summary>
    public Organization? Organization { get; set; }
    
    /// <summary>
    /// Replaced from the session's current user each time OnLoginChanged runs.
    /// </summary>
    public User? User { get; set; }

    private Patient _patient;
    /// <summary>
    /// Source of IsOnline and IsMidaToAvailable; its ConnectivityChanged event drives
    /// OnConnectivityChanged until Dispose detaches it.
    /// </summary>
    private readonly IConnectivityService _connectivityService;
    /// <summary>
    /// Assigned from the session at the start of each UpdatePatient call; the setter has no
    /// equality check, so it raises change notification even when the same patient is assigned
    /// again.
    /// </summary>
    public Patient Patient
    {
        get => _patient;
        set
        {
            _patient = value;
            OnPropertyChanged(nameof(Patient));
        }
    }
    
    /// <summary>
    /// False whenever no clinical service is current; _apiService follows the clinical manager's
    /// current service.
    /// </summary>
    public bool IsSystmOne => _apiService is not null && _apiService.ClinicalSystem == ClinicalSystem.SystmOne;
    
    #endregion
    
    #region Location

    /// <summary>
    /// The session's Filters object, taken once in the constructor; UpdateLocation writes a
    /// postcode into the patient or practice slot chosen by its PostcodePreference.
    /// </summary>
    private FiltersData _filters;
    /// <summary>
    /// The toolkit generates a ShouldShowEditLocation property from this field; ClosePostcodeDialog
    /// sets it back to false together with removing the blur.
    /// </summary>
    [ObservableProperty]
    private bool _shouldShowEditLocation;
    
    /// <summary>
    /// Text of the postcode being entered; UpdateLocation geocodes it and resets it to empty only
    /// after a successful save, so a rejected postcode stays in the box.
    /// </summary>
    [ObservableProperty] private string _postCode = string.Empty;

    private readonly ILogger<DetailsWindowVM> _logger;
    private readonly IServiceProvider _serviceProvider;
    private readonly ISessionManager _sessionManager;
    private readonly IClinicalManager _clinicalManager;
    private readonly IListingsService _listingsService;
    private readonly IWindowService _windowService;
    /// <summary>
    /// Not readonly because the ServiceChanged handler in the constructor replaces it with the
    /// clinical manager's current service; most tracking calls read its ClinicalSystem when they
    /// run.
    /// </summary>
    private IApiService _apiService;
    
    /// <summary>
    /// Sends every tracking event in this class and also saves a reopened health check in
    /// ChangeStatusHealthCheck.
    /// </summary>
    private readonly MidaToService _joy;
    private readonly IHealthCheckProvider _healthCheckProvider;

    /// <summary>
    /// The attribute generates a ViewWhatsAppConversationCommand. The topmost details page of this
    /// type already on the stack is reused, because OfType on a Stack enumerates from the top; only
    /// a new page is pushed. A reused page does not move within the stack, so CurrentPageViewModel
    /// can then differ from the stack's top.
    /// </summary>
    [RelayCommand]
    private void ViewWhatsAppConversation(WhatsAppConversation conversation)
    {
        var vm = PageViewModels.OfType<WhatsAppSignpostActivityDetailsVm>().FirstOrDefault();
        var isOnStack = vm is not null;
        vm ??=_serviceProvider.GetRequiredService<WhatsAppSignpostActivityDetailsVm>();
        vm.WhatsAppConversation = conversation;
        if (!isOnStack)
            PageViewModels.Push(vm);
        CurrentPageViewModel = vm;
    }

    /// <summary>
    /// Undoes what OnEditLocationClicked and UpdateLocation set up: the blur on the details window
    /// and the edit-location flag.
    /// </summary>
    [RelayCommand]
    private void ClosePostcodeDialog()
    {
        SetBlurEffectOnDetailWindow(false);
        ShouldShowEditLocation = false;
    }
    
    /// <summary>
    /// The generated command awaits geocoding of PostCode. A not-found result tracks an event,
    /// shows a recoverable error toast on the details window and closes the editor. Otherwise the
    /// postcode goes into the filter slot chosen by PostcodePreference and UpdatePostcode publishes
    /// it.
    /// </summary>
    [RelayCommand]
    private async Task UpdateLocation()
    {
        var preference = _filters.PostcodePreference;
        // Check if postcode is a valid one. If invalid then show an error message. Else update postcode
        var (latitude, longitude, _) = await GeoLocationHelper.GetLatLongAsync(PostCode, _logger);
        
        // Latitude and longitude both zero is treated as not found; for example a lookup returning
        // (0, 0, _) takes this branch and leaves _filters and PostCode untouched.
        if (latitude == 0 && longitude == 0)
        {
            await _joy.TrackEvent(new AmplitudeItem("jc_filters_edit_postcode_not_found", _apiService.ClinicalSystem.ToString(), ""));
            JoyToast.Show(
                _windowService.GetWindow<DetailsWindow>(),
                message: "Couldn't find that postcode — try again.",
                kind: JoyToastKind.RecoverableError);
            
            // The close is queued with BeginInvoke rather than run inline, so it happens after
            // this method has returned to its caller; the editor's Closed handler then clears the
            // field and the blur.
            Application.Current.Dispatcher.BeginInvoke(() =>
            {
                _editLocationWindow?.Close();
            });
            return;
        }

        // With a preference that is neither Patient nor Practice, no slot is written here, and
        // UpdatePostcode then calls ChangedPostCode for neither.
        if (preference == FiltersData.PostcodeType.Patient)
            _filters.PatientPostCode = PostCode;

        if (preference == FiltersData.PostcodeType.Practice)
            _filters.PracticePostCode = PostCode;

        await UpdatePostcode();

        // Closing the editor fires its Closed handler, which already removes the blur; the
        // explicit call below also clears it when no editor window was open.
        _editLocationWindow?.Close();
        PostCode = "";
        SetBlurEffectOnDetailWindow(false);
    }

    /// <summary>
    /// Builds a per-user key from the current user's Identifier, an underscore and the current
    /// organization's Code, then passes the postcode matching PostcodePreference to ChangedPostCode
    /// with it. For example, identifier u1 with code AB1 gives u1_AB1, and a user without an
    /// organization gives u1_.
    /// </summary>
    private async Task UpdatePostcode()
    {
        // This event takes its clinical system from _joy, while the other tracking calls in this
        // class take it from _apiService or _clinicalManager.
        await _joy.TrackEvent(new AmplitudeItem("jc_filters_edit_postcode_saved", _joy.ClinicalSystem.ToString(), ""));

        // With no current user the key is the empty string, whatever organization is set.
        var userKey = _sessionManager.CurrentUser == null
            ? string.Empty
            : _sessionManager.CurrentUser?.Identifier + "_" + _sessionManager.CurrentOrganization?.Code;

        if (_filters.PostcodePreference == FiltersData.PostcodeType.Practice)
            _filters.ChangedPostCode(_filters.PracticePostCode, userKey);

        if (_filters.PostcodePreference == FiltersData.PostcodeType.Patient)
            _filters.ChangedPostCode(_filters.PatientPostCode, userKey);
    }

    #endregion
    
    #region Menu Buttons

    /// <summary>
    /// Toggled by ToggleHelpMenu and, without a JC login, by LaunchIntercom; CloseHelp,
    /// ContactSupport and ViewFrequentlyAskedQuestions set it to false.
    /// </summary>
    private bool _showHelpMenu;
    public bool ShowHelpMenu
    {
        get => _showHelpMenu;
        set => SetProperty(ref _showHelpMenu, value);
    }

    /// <summary>
    /// Set once in the constructor from the organisation feature flag and the clinical system;
    /// nothing else in this class changes it.
    /// </summary>
    private bool _enableHealthCheck;
    public bool EnableHealthCheck
    {
        get => _enableHealthCheck;
        set => SetProperty(ref _enableHealthCheck, value);
    }

    /// <summary>
    /// Mirrors _sessionManager.HasHealthCheck each time the session raises HealthCheckChanged.
    /// </summary>
    private bool _healthCheckInProgress;
    public bool HealthCheckInProgress
    {
        get => _healthCheckInProgress;
        set => SetProperty(ref _healthCheckInProgress, value);
    }

    #endregion
    
    #region Intercom Properties
    
    /// <summary>
    /// Starts true and is recomputed by UpdateIntercomAvailability in the constructor and on each
    /// connectivity change.
    /// </summary>
    private bool _isIntercomAvailable = true;
    public bool IsIntercomAvailable
    {
        get => _isIntercomAvailable;
        set => SetProperty(ref _isIntercomAvailable, value);
    }

    private string _intercomTooltip = "Chat with support";
    public string IntercomTooltip
    {
        get => _intercomTooltip;
        set => SetProperty(ref _intercomTooltip, value);
    }

    /// <summary>
    /// These have no backing field, so OnConnectivityChanged raises their notifications by hand.
    /// Without a connectivity service they report true, whereas the button updaters below treat a
    /// missing service as unavailable.
    /// </summary>
    public bool IsMidaToAvailable => _connectivityService?.IsMidaToAvailable ?? true;
    public bool IsOnline => _connectivityService?.IsOnline ?? true;

    /// <summary>
    /// Kept as the inverse of IsUserDetailsAvailable; both are written together in
    /// UpdateUserDetailsAvailability.
    /// </summary>
    private bool _isClinicalSystemOffline;
    public bool IsClinicalSystemOffline
    {
        get => _isClinicalSystemOffline;
        set => SetProperty(ref _isClinicalSystemOffline, value);
    }

    private bool _isUserDetailsAvailable = true;
    public bool IsUserDetailsAvailable
    {
        get => _isUserDetailsAvailable;
        set => SetProperty(ref _isUserDetailsAvailable, value);
    }

    private string _userDetailsMessage = "";
    public string UserDetailsMessage
    {
        get => _userDetailsMessage;
        set => SetProperty(ref _userDetailsMessage, value);
    }

    /// <summary>
    /// Kept as the opposite of IsUserDetailsPaneExpanded: they start false and true, and
    /// ToggleUserDetailsPane flips both in one step.
    /// </summary>
    private bool _isUserDetailsPaneCollapsed;
    public bool IsUserDetailsPaneCollapsed
    {
        get => _isUserDetailsPaneCollapsed;
        set => SetProperty(ref _isUserDetailsPaneCollapsed, value);
    }

    private bool _isUserDetailsPaneExpanded = true;
    public bool IsUserDetailsPaneExpanded
    {
        get => _isUserDetailsPaneExpanded;
        set => SetProperty(ref _isUserDetailsPaneExpanded, value);
    }

    private bool _isPatientDetailsAvailable = true;
    public bool IsPatientDetailsAvailable
    {
        get => _isPatientDetailsAvailable;
        set => SetProperty(ref _isPatientDetailsAvailable, value);
    }

    /// <summary>
    /// Kept as the inverse of IsPatientDetailsAvailable; UpdatePatientDetailsAvailability writes
    /// both.
    /// </summary>
    private bool _isClinicalSystemOfflineForPatient;
    public bool IsClinicalSystemOfflineForPatient
    {
        get => _isClinicalSystemOfflineForPatient;
        set => SetProperty(ref _isClinicalSystemOfflineForPatient, value);
    }

    private string _patientDetailsMessage = "";
    public string PatientDetailsMessage
    {
        get => _patientDetailsMessage;
        set => SetProperty(ref _patientDetailsMessage, value);
    }

    // MidaTo dependent buttons properties
    private bool _isActivityButtonEnabled = true;
    /// <summary>
    /// Written together with IsHealthCheckButtonEnabled and both tooltips by
    /// UpdateMidaToButtonsAvailability.
    /// </summary>
    public bool IsActivityButtonEnabled
    {
        get => _isActivityButtonEnabled;
        set => SetProperty(ref _isActivityButtonEnabled, value);
    }

    private bool _isHealthCheckButtonEnabled = true;
    public bool IsHealthCheckButtonEnabled
    {
        get => _isHealthCheckButtonEnabled;
        set => SetProperty(ref _isHealthCheckButtonEnabled, value);
    }

    private string _activityButtonTooltip = "View patient activity";
    public string ActivityButtonTooltip
    {
        get => _activityButtonTooltip;
        set => SetProperty(ref _activityButtonTooltip, value);
    }

    private string _healthCheckButtonTooltip = "Start or continue health check";
    public string HealthCheckButtonTooltip
    {
        get => _healthCheckButtonTooltip;
        set => SetProperty(ref _healthCheckButtonTooltip, value);
    }

    // Navigation buttons (Apps/Insights) properties
    private bool _isAppsButtonEnabled = true;
    /// <summary>
    /// Written together with the insights flag and both tooltips by
    /// UpdateNavigationButtonsAvailability.
    /// </summary>
    public bool IsAppsButtonEnabled
    {
        get => _isAppsButtonEnabled;
        set => SetProperty(ref _isAppsButtonEnabled, value);
    }

    private string _appsButtonTooltip = "View apps";
    public string AppsButtonTooltip
    {
        get => _appsButtonTooltip;
        set => SetProperty(ref _appsButtonTooltip, value);
    }

    private bool _isInsightsButtonEnabled = true;
    public bool IsInsightsButtonEnabled
    {
        get => _isInsightsButtonEnabled;
        set => SetProperty(ref _isInsightsButtonEnabled, value);
    }

    private string _insightsButtonTooltip = "View insights";
    public string InsightsButtonTooltip
    {
        get => _insightsButtonTooltip;
        set => SetProperty(ref _insightsButtonTooltip, value);
    }

    /// <summary>
    /// Start date of the session's health check as two-digit day, month and year separated by dots.
    /// UpdateHealthCheck overwrites it only when a health check is present, so it keeps its last
    /// text once none is.
    /// </summary>
    private string _healthCheckInProgressDate = "";
    public string HealthCheckInProgressDate
    {
        get => _healthCheckInProgressDate;
        set => SetProperty(ref _healthCheckInProgressDate, value);
    }

    /// <summary>
    /// Each command here is created on first read and cached in its private field, so bindings
    /// always receive the same instance.
    /// </summary>
    public ICommand ContactSupportCommand =>
        _contactSupportCommand ??= new RelayCommand(ContactSupport);

    public ICommand ViewFrequentlyAskedQuestionsCommand =>
        _viewFrequentlyAskedQuestionsCommand ??= new RelayCommand(ViewFrequentlyAskedQuestions);

    public ICommand CloseHelpCommand =>
        _closeHelpCommand ??= new RelayCommand(CloseHelp);

    public ICommand ToggleHelpMenuCommand =>
        _toggleHelpMenuCommand ??= new RelayCommand(ToggleHelpMenu);

    private void ToggleHelpMenu()
    {
        ShowHelpMenu = !ShowHelpMenu;
    }

    public ICommand ToggleUserDetailsPaneCommand =>
        _toggleUserDetailsPaneCommand ??= new RelayCommand(ToggleUserDetailsPane);

    private void ToggleUserDetailsPane()
    {
        IsUserDetailsPaneCollapsed = !IsUserDetailsPaneCollapsed;
        IsUserDetailsPaneExpanded = !IsUserDetailsPaneExpanded;
    }
    #endregion
    
    #region Commands

    public ICommand LaunchIntercomCommand =>
        _launchIntercomCommand ??= new RelayCommand(LaunchIntercom);

    /// <summary>
    /// CanExecute is false for a null type, so ChangeViewModel runs only with a type. That type
    /// must be registered with the service provider and implement IPageViewModel, or resolving or
    /// the cast throws.
    /// </summary>
    public ICommand ChangePageCommand =>
        _changePageCommand ??= new RelayCommand<Type?>(
            p => ChangeViewModel(p),
            p => p is not null);

    /// <summary>
    /// Same null guard as ChangePageCommand, but the whole stack is replaced rather than only its
    /// top.
    /// </summary>
    public ICommand ChangeRootPageCommand =>
        _changeRootPageCommand ??= new RelayCommand<Type?>(
            p => ChangeRootViewModel(p),
            p => p is not null);
    
    /// <summary>
    /// Unlike the page commands above, these listing commands have no CanExecute check, so a null
    /// listing reaches the target method.
    /// </summary>
    public ICommand NavigateToReferralsCommand =>_navigateToReferralsCommand ??= new RelayCommand<Listing>(p => NavigateToReferrals(p));

    public ICommand NavigateToHealthCheckCommand 
        => _navigateToHealthCheckCommand ??= new RelayCommand(NavigateToHealthCheck);
    
    public ICommand NavigateToFilebackQueueCommand
        => _navigateToFilebackQueueCommand ??= new RelayCommand(NavigateToFilebackQueue);

    public ICommand NavigateToActivityCommand 
        => _navigateToActivityCommand ??= new RelayCommand(NavigateToActivity);

    public ICommand NavigateToActivityDetailsCommand 
        => _navigateToActivityDetailsCommand ??= new RelayCommand<Activity>(p => NavigateToActivityDetails(p));

    public ICommand NavigateToSignpostingCommand =>_navigateToSignpostingCommand ??= new RelayCommand<Listing>(p => NavigateToSignposting(p));

    public ICommand NavigateToServiceDetailsCommand => _navigateToServiceDetailsCommand ??= new RelayCommand<Listing>(p => NavigateToServiceDetails(p));

    public ICommand NavigateToAppDetailsCommand => 
        _navigateToAppDetailsCommand ??= new RelayCommand<Listing>(p => NavigateToAppDetails(p));

    /// <summary>
    /// The async lambda is not awaited by the command, so a click returns before the save or
    /// removal completes.
    /// </summary>
    public ICommand AddListingToSavedServicesCommand => _addListingToSavedServices ??= new RelayCommand<Listing>(async p => await AddListingToSavedServices(p));

    /// <summary>
    /// The three health check commands call async void methods that show their own dialogs and pop
    /// the top page when they finish.
    /// </summary>
    public ICommand DeleteHealthCheckCommand => _deleteHealthCheckCommand ??= new RelayCommand<HealthCheckActivity>(p => DeleteHealthCheck(p));
    
    public ICommand FilebackHealthCheckCommand => _filebackHealthCheckCommand ??= new RelayCommand<HealthCheckActivity>(p => FilebackHealthCheck(p));
    
    public ICommand ChangeStatusHealthCheckCommand => _changeStatusHealthCheckCommand ??= new RelayCommand<HealthCheckActivity>(p => ChangeStatusHealthCheck(p));
    
    public ICommand NavigateBackCommand => _navigateBackCommand ??= new RelayCommand(NavigateBack);

    public ICommand RetryReferralCommand => _retryReferralCommand ??= new RelayCommand(RetryReferral);

    #endregion
    
    #region Page logic

    private ICommand? _launchIntercomCommand;
    private ICommand? _viewFrequentlyAskedQuestionsCommand;
    private ICommand? _contactSupportCommand;

    private ICommand? _closeHelpCommand;
    private ICommand? _toggleHelpMenuCommand;
    private ICommand? _toggleUserDetailsPaneCommand;

    private ICommand? _openFaqLink;

    private ICommand? _changePageCommand;
    private ICommand? _changeRootPageCommand;
    private ICommand? _navigateToReferralsCommand;
    private ICommand? _navigateToActivityCommand;

    private ICommand? _navigateToHealthCheckCommand;
    private ICommand? _navigateToFilebackQueueCommand;
    
    private ICommand? _navigateToActivityDetailsCommand;
    
    private ICommand? _navigateToSignpostingCommand;
    private ICommand? _navigateToServiceDetailsCommand;
    private ICommand? _navigateToAppDetailsCommand;

    private ICommand? _addListingToSavedServices;
    
    private ICommand? _deleteHealthCheckCommand;
    private ICommand? _filebackHealthCheckCommand;
    private ICommand? _changeStatusHealthCheckCommand;

    private ICommand? _navigateBackCommand;

    private ICommand? _retryReferralCommand;
    
    /// <summary>
    /// Backing field for CurrentPageViewModel; assign through the property so that page events are
    /// moved.
    /// </summary>
    private IPageViewModel? _currentPageViewModel;
    private IPageViewModel? _rootPageViewModel;

    /// <summary>
    /// Navigation stack: the top is the page shown after push-based navigation, and it holds at
    /// least one page after the constructor.
    /// </summary>
    private Stack<IPageViewModel>? _pageViewModels;
    


    /// <summary>
    /// Created on first access, so the constructor can push to it before anything else touches it.
    /// </summary>
    public Stack<IPageViewModel> PageViewModels =>
        _pageViewModels ??= new Stack<IPageViewModel>();

    /// <summary>
    /// Assigning the same instance does nothing. Otherwise the old page's handlers are removed
    /// before the new page's are added, so a page that stops being current no longer drives
    /// navigation through them.
    /// </summary>
    public IPageViewModel? CurrentPageViewModel
    {
        get => _currentPageViewModel;
        set
        {
            if (_currentPageViewModel == value) return;

            UnsubscribeFromEvents(_currentPageViewModel);

            _currentPageViewModel = value;

            SubscribeToEvents(_currentPageViewModel);

            OnPropertyChanged(nameof(CurrentPageViewModel));
        }
    }

    /// <summary>
    /// Besides notifying, this sends an opened event for an apps, listings or insights root; any
    /// other page type sends nothing. Because the equality guard comes first, re-assigning the same
    /// root sends no event.
    /// </summary>
    public IPageViewModel? RootPageViewModel
    {
        get => _rootPageViewModel;
        set
        {
            if (_rootPageViewModel == value) return;
            _rootPageViewModel = value;
            OnPropertyChanged(nameof(RootPageViewModel));
            
            var rootVm = "";
            
            // These are separate ifs; each match overwrites rootVm, so a type matching more than
            // one check keeps the last name.
            if (value is AppsVM)
                rootVm = "jc_apps_opened";
            
            if (value is ListingsVM)
                rootVm = "jc_listings_opened";
            
            if (value is InsightsVM)
                rootVm = "jc_insights_opened";

            // The TrackEvent task is not awaited, so the setter returns without waiting for it.
            if (!string.IsNullOrEmpty(rootVm))
                _joy?.TrackEvent(new AmplitudeItem(rootVm, _clinicalManager.ClinicalSystem.ToString(), ""));
        }
    }

    #endregion

    #region Event Subscriptions

    /// <summary>
    /// Mirror of SubscribeToEvents. Removing a handler that was never added does nothing for a C#
    /// event, which covers a listings page whose subscription was skipped.
    /// </summary>
    private void UnsubscribeFromEvents(IPageViewModel? vm)
    {
        if (vm is ListingsVM listingsVm)
            listingsVm.NavigateToFilterView -= ListingsVmOnNavigateToFilterView;

        if (vm is FilterVm filterVm)
            filterVm.EditLocationClicked -=  OnEditLocationClicked;

        if (vm is ActivityVM activityVm)
        {
            activityVm.NavigateToPebbleSignpostingView -= VmOnNavigateToPebbleSignpostingView;
            activityVm.NavigateToWhatsAppSignpostingView -= VmOnNavigateToWhatsAppSignpostingView;
        }
    }

    /// <summary>
    /// A listings page is wired only when the session's current patient has a non-empty postcode. A
    /// filter page is wired for edit-location clicks, and an activity page for both signposting
    /// views.
    /// </summary>
    private void SubscribeToEvents(IPageViewModel? vm)
    {
        if (vm is ListingsVM listingsVm)
        {
            if (_sessionManager.CurrentPatient != null &&!string.IsNullOrEmpty(_sessionManager.CurrentPatient.PostCode))
            {
                // Invokes the page's own patient-changed handler directly, with null arguments,
                // instead of waiting for the next session event.
                listingsVm.SessionManagerOnPatientChanged(null, null!);
                // The constructor also adds this handler to the first listings page, so it can be
                // attached twice. A repeated call is absorbed by the filter-page guard in
                // ListingsVmOnNavigateToFilterView.
                listingsVm.NavigateToFilterView += ListingsVmOnNavigateToFilterView;
            }
        }

        if (vm is FilterVm filterVm)
            filterVm.EditLocationClicked += OnEditLocationClicked;

        if (vm is ActivityVM activityVm)
        {
            activityVm.NavigateToPebbleSignpostingView += VmOnNavigateToPebbleSignpostingView;
            activityVm.NavigateToWhatsAppSignpostingView += VmOnNavigateToWhatsAppSignpostingView;
        }
    }

    #endregion

    #region Event Actions

    /// <summary>
    /// Pushes one filter page and shows it; if any filter page is already anywhere in the stack it
    /// does nothing. OnFilterSaveChanges is set to NavigateBack, so saving pops the page the same
    /// way the back button does.
    /// </summary>
    private void ListingsVmOnNavigateToFilterView()
    {
        if (PageViewModels.Any(vm => vm is FilterVm))
            return;

        var filterVm = _serviceProvider.GetRequiredService<FilterVm>();
        filterVm.OnFilterSaveChanges = NavigateBack;

        PageViewModels.Push(filterVm);
        CurrentPageViewModel = filterVm;
    }

    /// <summary>
    /// A visible editor is only brought to the front. Otherwise a new editor is created for the
    /// details window with _joy, the details window is blurred, and the Closed handler clears both
    /// the field and the blur.
    /// </summary>
    private void OnEditLocationClicked()
    {
        if (_editLocationWindow?.IsVisible == true)
        {
            _editLocationWindow.Activate();
            return;
        }

        var currentWindow = _windowService.GetWindow<DetailsWindow>();
        _editLocationWindow = new EditLocation(currentWindow, _joy);
        _editLocationWindow.Closed += (_, _) =>
        {
            _editLocationWindow = null;
            SetBlurEffectOnDetailWindow(false);
        };
        SetBlurEffectOnDetailWindow(true);
        _editLocationWindow.Show();
    }

    /// <summary>
    /// CurrentHealthCheck is read only when HasHealthCheck is true; when it is false, the date text
    /// keeps its previous value.
    /// </summary>
    private void UpdateHealthCheck(object? sender, EventArgs e)
    {
        HealthCheckInProgress = _sessionManager.HasHealthCheck;
        if (HealthCheckInProgress)
        {
            HealthCheckInProgressDate = _sessionManager.CurrentHealthCheck.DateStarted.ToString("dd.MM.yy");
        }
    }

    /// <summary>
    /// For PatientChanged with a patient present, the provider's health check for the patient's NHS
    /// number replaces or clears the session's one, and a current activity page reloads.
    /// PatientFrozen clears it. Any other reason, or null args, only refreshes Patient and the
    /// availability flags. As an async void handler, the constructor's call returns at the first
    /// await and the rest finishes later.
    /// </summary>
    private async void UpdatePatient(object? sender, SessionChangeEventArgs e)
    {
        Patient = _sessionManager.CurrentPatient;
        
        // With null args, the null-conditional yields null, no case matches, and only the refresh
        // after the switch runs.
        switch (e?.ChangeReason)
        {
            case SessionChangeReason.PatientChanged:
            {
                // With no patient, the session's health check is left as it was.
                if (!_sessionManager.HasPatient)
                    break;
        
                // update the patient health check
                var healthCheck = await _healthCheckProvider.GetHealthCheck(Patient.NHSNumber);
                if (healthCheck is null)
                    await _sessionManager.ClearHealthCheckAsync();
                else
                    await _sessionManager.UpdateHealthCheckAsync(healthCheck);
                // Only the current page is reloaded; activity pages deeper in the stack are not
                // touched here.
                if (CurrentPageViewModel is ActivityVM currentActivity)
                {
                    await currentActivity.LoadActivities();
                }
                break;
            }
            case SessionChangeReason.PatientFrozen:
                await _sessionManager.ClearHealthCheckAsync();
                break;
        }

        // Runs for every reason, after any awaited health check work has finished.
        UpdatePatientDetailsAvailability();
    }
    
    #endregion

    #region Cleanup

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the first call does any work. On explicit disposal it detaches the PatientChanged,
    /// HealthCheckChanged, UserLoginChanged and ConnectivityChanged handlers added in the
    /// constructor.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed) return;

        _disposed = true;

        if (disposing)
        {
            _sessionManager.PatientChanged -= UpdatePatient;
            _sessionManager.HealthCheckChanged -= UpdateHealthCheck;
            _sessionManager.UserLoginChanged -= OnLoginChanged;
            _connectivityService.ConnectivityChanged -= OnConnectivityChanged;
        }
    }
    #endregion
    
    /// <summary>
    /// Order matters. Fields are set before any page is resolved, and the listings page is pushed
    /// before Peek is used. UpdatePatient runs once before PatientChanged is subscribed, so the
    /// current patient loads without waiting for an event. The availability updaters run last,
    /// after the connectivity subscription.
    /// </summary>
    public DetailsWindowVM(ILogger<DetailsWindowVM> logger, IServiceProvider serviceProvider, 
        ISessionManager sessionManager, IListingsService listingsService,
        IClinicalManager clinicalManager, 
    MidaToService joy, IWindowService windowService, IConnectivityService connectivityService,
        IHealthCheckProvider healthCheckProvider)
    { 
        _logger = logger;

        _joy = joy;
        _serviceProvider = serviceProvider;
        _sessionManager = sessionManager;
        _windowService = windowService;
        _clinicalManager = clinicalManager;
        _listingsService = listingsService;
        // Starts as the clinical manager's current service; the ServiceChanged handler below
        // replaces it whenever the manager switches.
        _apiService = clinicalManager.CurrentService;
        _connectivityService = connectivityService;
        _healthCheckProvider = healthCheckProvider;

        _filters = _sessionManager.Filters;

        var listingsVm = _serviceProvider.GetRequiredService<ListingsVM>();

        listingsVm.NavigateToFilterView += ListingsVmOnNavigateToFilterView;


        PageViewModels.Push(listingsVm);
        // Setting CurrentPageViewModel runs SubscribeToEvents for the listings page; setting
        // RootPageViewModel sends the listings opened event.
        CurrentPageViewModel = PageViewModels.Peek();
        RootPageViewModel = PageViewModels.Peek();

        // The health check feature needs both the organisation feature flag and the Altatec clinical
        // system; a missing setting counts as off.
        EnableHealthCheck = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableHealthCheck == true && clinicalManager.ClinicalSystem == ClinicalSystem.ALTATEC;

        // A PatientChanged reason built here makes this first call take the health check reload
        // branch.
        UpdatePatient(null, new SessionChangeEventArgs{ChangeReason = SessionChangeReason.PatientChanged});
        _sessionManager.PatientChanged += UpdatePatient;

        _sessionManager.HealthCheckChanged += UpdateHealthCheck;
        _sessionManager.UserLoginChanged += OnLoginChanged;
        // Keeps _apiService in step with the clinical manager and tells bindings that IsSystmOne
        // may have changed.
        _clinicalManager.ServiceChanged += (s, e) =>
        {
            _apiService = _clinicalManager.CurrentService;
            OnPropertyChanged(nameof(IsSystmOne));
        };

        // Initialize intercom availability and subscribe to changes
        _connectivityService.ConnectivityChanged += OnConnectivityChanged;

        // Computes the initial flags and tooltips; OnConnectivityChanged repeats the same five
        // calls later.
        UpdateIntercomAvailability();
        UpdateUserDetailsAvailability();
        UpdatePatientDetailsAvailability();
        UpdateMidaToButtonsAvailability();
        UpdateNavigationButtonsAvailability();
    }

    #region Update Methods

    /// <summary>
    /// Replaces the top page instead of stacking: the old top is popped and disposed if it is
    /// IDisposable, and the new page is pushed and shown. For example [listings] becomes [new
    /// page], which is also made root, while [listings, details] becomes [listings, new page] and
    /// the root stays.
    /// </summary>
    private void ChangeViewModel(Type type)
    {
        var vm = (IPageViewModel)_serviceProvider.GetRequiredService(type);

        // Replaces the page at the top of the stack
        PageViewModels.TryPop(out var replacedPage);
        // On an empty stack TryPop returns false, replacedPage is null and nothing is disposed.
        if (replacedPage is IDisposable disposable)
            disposable.Dispose();
        PageViewModels.Push(vm);

        CurrentPageViewModel = PageViewModels.Peek();

        if (PageViewModels.Count == 1)
            RootPageViewModel = PageViewModels.Peek();
    }

    /// <summary>
    /// Resolves the page before clearing, then disposes and removes every stacked page and makes
    /// the new page both current and root. The root setter sends the opened event for apps,
    /// listings or insights.
    /// </summary>
    public void ChangeRootViewModel(Type type)
    {
        var vm = (IPageViewModel)_serviceProvider.GetRequiredService(type);
        
        ClearPageViewModels();

        PageViewModels.Push(vm);

        // Displays what is at the top of the stack (the current page object )
        CurrentPageViewModel = PageViewModels.Peek();
        RootPageViewModel = PageViewModels.Peek();
    }
    
    /// <summary>
    /// CurrentPageViewModel still refers to the old top after this, until the caller assigns a new
    /// page.
    /// </summary>
    private void ClearPageViewModels()
    {
        // Dispose all items first before clearing
        foreach (var item in PageViewModels)
        {
            if (item is IDisposable disposable)
                disposable.Dispose();
        }
    
        // Clear the stack
        PageViewModels.Clear();
    }

    /// <summary>
    /// Asks for confirmation in a modal yes/no dialog owned by the details window. On yes it
    /// deletes by patient NHS number and DBId, refreshes every activity page on the stack and pops
    /// the top page; on no it returns with nothing changed.
    /// </summary>
    private async void DeleteHealthCheck(HealthCheckActivity? activity)
    {
        if (activity == null)
            return;
        
        var messageBox = new MessageBoxYesNoDialog(_windowService.GetWindow<DetailsWindow>())
        {
            MessageTitle = "Delete NHS Health Check",
            Message="Are you sure you want to delete this NHS Health Check? You won't be able to recover this data."
        };
        
        messageBox.ShowDialog();
        
        if (!messageBox.YesPressed)
            return;
        
        await _healthCheckProvider.DeleteHealthCheck(activity.HealthCheckItem.PatientNHSNumber, activity.HealthCheckItem.DBId);
        
        // Only an unfinished health check is cleared from the session; deleting a completed one
        // leaves the session's health check as it is.
        if (!activity.HealthCheckItem.IsCompleted)
        {
            _sessionManager.ClearHealthCheck();
        }

        // Every ActivityVM on the stack is refreshed, not only the current page, so whichever one
        // NavigateBack reveals has the deletion applied.
        foreach (var page in PageViewModels)
        {
            if (page is ActivityVM activityVm)
            {
                activityVm.RefreshActivities();
            }
        }

        // Pops whatever page is on top; with only one page on the stack it does nothing.
        NavigateBack();
    }

    /// <summary>
    /// Shows a loading window inside the details window while the clinical manager files the health
    /// check back, then closes it. The boolean result picks the success or failure text for a modal
    /// message box.
    /// </summary>
    private async void FilebackHealthCheck(HealthCheckActivity? activity)
    {
        if (activity == null)
            return;

        _windowService.ShowWindowInside<DetailsWindow, FilebackLoadingWindow>();
        var result = await _clinicalManager.Fileback(new FilebackRequest(activity.HealthCheckItem));
        _windowService.CloseWindow<FilebackLoadingWindow>();

        var message = result ? "Successfully saved Health Check to the patients medical record." 
            : "Sorry, we weren't able to save the Health Check to the medical record. Please retry saving the Health Check. If this problem persists reach out to Joy Support for further assistance.";
        var messageBox = new MessageBoxDialog(_windowService.GetWindow<DetailsWindow>())
        {
            Title = "Save NHS Health Check",
            Message = message
        };
        messageBox.ShowDialog();
    }
    
    /// <summary>
    /// Reopens a health check. If the session already has one, it shows an explanation and stops.
    /// Otherwise the item becomes InProgress with no completion date, is made the session's health
    /// check and saved through _joy, every activity page is refreshed, and the top page is popped.
    /// </summary>
    private async void ChangeStatusHealthCheck(HealthCheckActivity? activity)
    {
        if (activity == null)
            return;

        var isHealthCheckInProgress = _sessionManager.HasHealthCheck; // We want to check if there is a health check in this session and not if patient has some in progress
        
        if (isHealthCheckInProgress)
        {
            var messageBoxDialog = new MessageBoxDialog(_windowService.GetWindow<DetailsWindow>())
            {
                Title = "Failed to change NHS Health Check to InProgress",
                Message = "It seems you already have a Health Check in progress for this patient. You must complete that Health Check before we are able to change the status of this Health Check to InProgress."
            };
            messageBoxDialog.ShowDialog();
            return;
        }
        
        // we need to update HealthCheckItem save in database
        // get the current session with UpdateHealthCheck
        // update in database with SaveHealthCheck
        
        var healthCheck = activity.HealthCheckItem;
        healthCheck.Status = HealthCheckStatus.InProgress;
        healthCheck.DateCompleted = null;
        
        // The session takes the reopened check before the save is awaited, so it holds the check
        // from that point on.
        _sessionManager.UpdateHealthCheck(healthCheck);
        await _joy.SaveHealthCheck(healthCheck);

        foreach (var page in PageViewModels)
        {
            if (page is ActivityVM activityVm)
            {
                activityVm.RefreshActivities();
            }
        }
        
        NavigateBack();
    }

    /// <summary>
    /// Never pops the last page. It pops the top page, sends a back event named for the popped
    /// page's type (with listing fields for referral and signposting pages), disposes the popped
    /// page, shows the new top and unfreezes the patient.
    /// </summary>
    private void NavigateBack()
    {
        if (PageViewModels.Count <= 1)
        {
            // We cant navigate back as we only have one page
            return;
        }

        var poppedPage = PageViewModels.Pop();
        try
        {
            // Track navigate back events based on the popped page
            Listing? listing = null;
            string? eventName = null;
            
            // This check is a separate if; the chain below starts again with signposting, and a
            // later match there would overwrite eventName and listing.
            if (poppedPage is ReferralsVM referralsVm)
            {
                eventName = "jc_referral_navigate_back";
                listing = referralsVm.Listing;
            }

            if (poppedPage is SignpostingVM signpostVm)
            {
                eventName = "jc_signpost_navigate_back";
                listing = signpostVm.SelectedListing;
            }
            else if (poppedPage is JoyChatVM)
            {
                eventName = "jc_joychat_navigate_back";
            }
            else if (poppedPage is ActivityVM)
            {
                eventName = "jc_activity_navigate_back";
            }
            else if (poppedPage is ActivityDetailsVM)
            {
                eventName = "jc_activity_details_navigate_back";
            }
            else if (poppedPage is FilterVm)
            {
                eventName = "jc_filters_cancelled";
            }

            // A popped page of any other type, such as service or app details, sends no event.
            if (!string.IsNullOrEmpty(eventName))
            {
                var navigateBackEvent = new AmplitudeItem(eventName, _apiService.ClinicalSystem.ToString(), "");
                if (listing != null)
                {
                    navigateBackEvent.listing_id = listing.Id;
                    navigateBackEvent.listing_name = listing.Title;
                    navigateBackEvent.service_provider_name = listing.OrganizationName;
                }
                // The tracking task is not awaited, so disposal in finally can run before the
                // event has been sent.
                _joy?.TrackEvent(navigateBackEvent);
            }
        }
        finally
        {
            // Dispose the view model only after all event handlers have completed
            if (poppedPage is IDisposable disposable)
                disposable.Dispose();
        }

        // The count check above ensured at least two pages, so one remains for Peek.
        CurrentPageViewModel = PageViewModels.Peek();

        // Runs after every successful back step, whichever page was popped, so it also ends a
        // freeze set by NavigateToHealthCheck.
        _sessionManager.UnFreezePatient();
    }

    /// <summary>
    /// Acts only when the current page is a JoyChat, referral or signposting page: it shows that
    /// page's form again and tracks the matching retry event. For any other page nothing happens.
    /// </summary>
    private void RetryReferral()
    {
        var page = CurrentPageViewModel as JoyChatVM;
        if (page != null)
        {
            page.ShowForm();
            _joy?.TrackEvent(new AmplitudeItem("jc_joychat_retry", _apiService.ClinicalSystem.ToString(), ""));
        }
        
        var referralsPage = CurrentPageViewModel as ReferralsVM;
        if (referralsPage != null)
        {
            referralsPage.ShowForm();
            _joy?.TrackEvent(new AmplitudeItem("jc_referral_retry", _apiService.ClinicalSystem.ToString(), ""));
        }
        
        var signpostingPage = CurrentPageViewModel as SignpostingVM;
        if (signpostingPage != null)
        {
            signpostingPage.ShowForm();
            _joy?.TrackEvent(new AmplitudeItem("jc_signpost_retry", _apiService.ClinicalSystem.ToString(), ""));
        }
    }

    /// <summary>
    /// Chooses the flow from ReferralType. External with a non-empty link opens a separate window
    /// and pushes nothing. joychat pushes a chat page with its form loaded and shown. Any other
    /// value pushes a referral page; for example, external with an empty link falls through to
    /// ReferralsVM.
    /// </summary>
    public void NavigateToReferrals(Listing listing)
    {
        if (listing.ReferralType == "external" && !string.IsNullOrEmpty(listing.ExternalReferralLink))
        {
            var vm = _serviceProvider.GetRequiredService<ExternalReferralsVM>();
            vm.Listing = listing;

            // This is a work around. As there is no wait to wait for webview2 control inside xaml to load
            // We are adding a wait here, so we can be sure control is loaded.
            // Doing this will not show the user a black screen for 1 second.
            Thread.Sleep(500);
            
            _windowService.ShowWindow<ExternalReferralWindow>(false, true);
            _joy?.TrackEvent(new AmplitudeItem("jc_external_referral_opened", _apiService.ClinicalSystem.ToString(), "")
            {
                listing_id = listing.Id,
                listing_name = listing.Title,
                service_provider_name = listing.OrganizationName
            });
            
            // Returning here leaves the stack and the current page unchanged.
            return;
        }
        
        if (listing.ReferralType == "joychat")
        {
            var vm = _serviceProvider.GetRequiredService<JoyChatVM>();
            vm.Listing = listing;
            vm.LoadReferralForm();
            vm.ShowForm();
            
            PageViewModels.Push(vm);
            CurrentPageViewModel = PageViewModels.Peek();

            _joy?.TrackEvent(new AmplitudeItem("jc_joychat_opened", _apiService.ClinicalSystem.ToString(), "")
            {
                listing_id = listing.Id,
                listing_name = listing.Title,
                service_provider_name = listing.OrganizationName
            });
        }
        else
        {
            var vm = _serviceProvider.GetRequiredService<ReferralsVM>();
            vm.Listing = listing;

            PageViewModels.Push(vm);
            CurrentPageViewModel = PageViewModels.Peek();

            _joy?.TrackEvent(new AmplitudeItem("jc_referral_opened", _apiService.ClinicalSystem.ToString(), "")
            {
                listing_id = listing.Id,
                listing_name = listing.Title,
                service_provider_name = listing.OrganizationName
            });
        }
    }

    /// <summary>
    /// The signposting page receives the listing through InitializeWithListing before it is pushed,
    /// so it is set up by the time it becomes current.
    /// </summary>
    public void NavigateToSignposting(Listing listing)
    {
        var vm = _serviceProvider.GetRequiredService<SignpostingVM>();
        vm.InitializeWithListing(listing);

        PageViewModels.Push(vm);
        CurrentPageViewModel = PageViewModels.Peek();

        _joy?.TrackEvent(new AmplitudeItem("jc_signpost_opened", _apiService.ClinicalSystem.ToString(), "")
        {
            listing_id = listing.Id,
            listing_name = listing.Title,
            service_provider_name = listing.OrganizationName
        });
    }
    
    /// <summary>
    /// Only the current page is checked, so an activity page deeper in the stack does not prevent
    /// another one from being pushed.
    /// </summary>
    private void NavigateToActivity()
    {
        if (CurrentPageViewModel is ActivityVM)
            return;
        
        var vm = _serviceProvider.GetRequiredService<ActivityVM>();
        _joy?.TrackEvent(new AmplitudeItem("jc_activity_opened", _apiService.ClinicalSystem.ToString(), ""));
        PageViewModels.Push(vm);
        CurrentPageViewModel = PageViewModels.Peek();
    }

    /// <summary>
    /// Shares one signposting activity page with the handler below: the topmost one on the stack is
    /// reused and reloaded for the JoyChat product, or a new one is resolved and pushed. A reused
    /// page keeps its stack position.
    /// </summary>
    private void VmOnNavigateToPebbleSignpostingView()
    {
        var existingVm = PageViewModels.OfType<WhatsAppSignpostActivityVm>().FirstOrDefault();
        var vm = existingVm ?? _serviceProvider.GetRequiredService<WhatsAppSignpostActivityVm>();
        vm.LoadWhatsAppData(WhatsAppProduct.JoyChat); 
        if (existingVm is null)
        {
            PageViewModels.Push(vm);
        }
        CurrentPageViewModel = vm;
        _joy?.TrackEvent(new AmplitudeItem("jc_whatsapp_activities_opened", _apiService.ClinicalSystem.ToString(), ""));
    }
    
    /// <summary>
    /// Same flow as the handler above, but it loads the WhatsAppSignposting product into the shared
    /// page; both send the same tracking event name.
    /// </summary>
    private void VmOnNavigateToWhatsAppSignpostingView()
    {
        var existingVm = PageViewModels.OfType<WhatsAppSignpostActivityVm>().FirstOrDefault();
        var vm = existingVm ?? _serviceProvider.GetRequiredService<WhatsAppSignpostActivityVm>();
        vm.LoadWhatsAppData(WhatsAppProduct.WhatsAppSignposting); 
        if (existingVm is null)
        {
            PageViewModels.Push(vm);
        }
        CurrentPageViewModel = vm;
        _joy?.TrackEvent(new AmplitudeItem("jc_whatsapp_activities_opened", _apiService.ClinicalSystem.ToString(), ""));
    }
    
    /// <summary>
    /// Freezes the session patient while the health check window is open, and the closing handler
    /// registered here unfreezes it. The freeze makes UpdatePatient clear the session's health
    /// check when it reports PatientFrozen.
    /// </summary>
    private void NavigateToHealthCheck()
    {
        _sessionManager.FreezePatient();
        _windowService.ShowWindow<HealthCheckWindow>(false, true);
        _windowService.AddClosingEvent<HealthCheckWindow>((_, _) => { _sessionManager.UnFreezePatient(); });
        _joy?.TrackEvent(new AmplitudeItem("jc_health_check_opened", _apiService.ClinicalSystem.ToString(), ""));
    }
    
    /// <summary>
    /// Opens the fileback queue as its own window; no page is pushed and no event is tracked.
    /// </summary>
    private void NavigateToFilebackQueue()
    {
        _windowService.ShowWindow<FilebackQueueWebView>(false, true);
    }
    
    /// <summary>
    /// Picks a details page by the activity's runtime type. JoyChatActivity and HealthCheckActivity
    /// get their own pages; anything else, including null, goes to the generic ActivityDetailsVM.
    /// </summary>
    private void NavigateToActivityDetails(Activity? activity)
    {
        if (activity is JoyChatActivity chatActivity)
        {
            var vm = _serviceProvider.GetRequiredService<JoyChatActivityDetailsVM>();
            vm.ChatActivity = chatActivity;
            _joy?.TrackEvent(new AmplitudeItem("jc_joychat_activity_details_opened", _apiService.ClinicalSystem.ToString(), ""));
            PageViewModels.Push(vm);
            CurrentPageViewModel = PageViewModels.Peek();
            
            return;
        }

        if (activity is HealthCheckActivity healthCheckActivity)
        {
            var vm = _serviceProvider.GetRequiredService<HealthCheckActivityDetailsVM>();
            vm.Activity = healthCheckActivity;
            _joy?.TrackEvent(new AmplitudeItem("jc_health_check_activity_details_opened", _apiService.ClinicalSystem.ToString(), ""));
            PageViewModels.Push(vm);
            CurrentPageViewModel = PageViewModels.Peek();
            
            return;
        }
        
        var activityDetailsVm = _serviceProvider.GetRequiredService<ActivityDetailsVM>();
        activityDetailsVm.CurrentActivity = activity;
        _joy?.TrackEvent(new AmplitudeItem("jc_activity_details_opened", _apiService.ClinicalSystem.ToString(), ""));
        PageViewModels.Push(activityDetailsVm);
        CurrentPageViewModel = PageViewModels.Peek();
    }

    /// <summary>
    /// JoyChat listings are ignored here, so no page is pushed and no event is sent for them.
    /// </summary>
    public void NavigateToServiceDetails(Listing listing)
    {
        if (listing.IsJoyChat)
            return;

        var vm = _serviceProvider.GetRequiredService<ServiceDetailsVM>();
        vm.Listing = listing;
        _joy?.TrackEvent(new AmplitudeItem("jc_service_details_opened", _apiService.ClinicalSystem.ToString(), "")
        {
            listing_id = listing.Id,
            listing_name = listing.Title,
            service_provider_name = listing.OrganizationName
        });
        PageViewModels.Push(vm);
        CurrentPageViewModel = PageViewModels.Peek();
    }

    /// <summary>
    /// Apps reuse ServiceDetailsVM, but unlike service details this event carries no listing fields
    /// and JoyChat listings are not filtered out.
    /// </summary>
    private void NavigateToAppDetails(Listing app)
    {
        var vm = _serviceProvider.GetRequiredService<ServiceDetailsVM>();
        vm.Listing = app;
        _joy?.TrackEvent(new AmplitudeItem("jc_app_details_opened", _apiService.ClinicalSystem.ToString(), ""));
        PageViewModels.Push(vm);
        CurrentPageViewModel = PageViewModels.Peek();
    }

    /// <summary>
    /// Acts only with an organization, a non-null listing and a listings page as current page. A
    /// saved listing is removed, flagged unsaved and the page refreshed; an unsaved one is saved,
    /// and the flag and refresh follow only if the save reports success.
    /// </summary>
    private async Task AddListingToSavedServices(Listing listing)
    {
        if (!_sessionManager.HasOrganization || listing is null)
            return;

        // Captured before any await so that the refresh targets the page that was current when the
        // command ran.
        var currentPage = CurrentPageViewModel;
        
        // Apps are not saved
        
        if (currentPage is ListingsVM listingsVm)
        {
            // Saved state is decided by the listings service, not by the listing's own
            // IsMarketPlaceSaved flag, which is updated afterwards to match.
            if (_listingsService.IsSavedMarketplaceListings(listing))
            {
                // Unsave listing case
                await _listingsService.RemoveMarketplaceListingAsync(_sessionManager.CurrentOrganization?.NorriFen!,
                    listing.Id);
                listing.IsMarketPlaceSaved = false;
                await listingsVm.RefreshListing();
            }
            else if (await _listingsService.SaveMarketplaceListingAsync(_sessionManager.CurrentOrganization?.NorriFen!,
                         listing))
            {
                {
                    listing.IsMarketPlaceSaved = true;
                    await listingsVm.RefreshListing();
                }
            }
        }
    }

    private void CloseHelp()
    {
        // if user is logged into joy, the CloseHelp button is not part of help Help Menu
        // so it is used to preemptively close the Chat window if a users decides not the engage with Concierge Chatbot
        if (_sessionManager.IsJcUserLoggedId) {
            _windowService.CloseWindow<ChatWindow>();
            return;
        }
        
        ShowHelpMenu = false;
    }

    /// <summary>
    /// UseShellExecute true hands the mailto link to the user's default mail handler; without shell
    /// execution, .NET would try to start the text as an executable.
    /// </summary>
    private void ContactSupport()
    {
        var url = "mailto:support@helpdesk.example?subject=VelraTix%20Issue%2FRequest";
        Process.Start(new ProcessStartInfo
        {
            FileName = url,
            UseShellExecute = true,
        });
        ShowHelpMenu = false;
    }

    /// <summary>
    /// Same shell launch as ContactSupport, which opens the support web page in the default
    /// browser, then hides the help menu.
    /// </summary>
    private void ViewFrequentlyAskedQuestions()
    {
        var url = "https://support.helpdesk.example";
        Process.Start(new ProcessStartInfo
        {
            FileName = url,
            UseShellExecute = true,
        });
        ShowHelpMenu = false;
    }

    /// <summary>
    /// Without a JC login, the fallback opens no chat window; it toggles ShowHelpMenu, so a second
    /// press closes the menu again.
    /// </summary>
    private void LaunchIntercom()
    {
        // if the user has a JC account, they will launch into Joy's Chat. If not, launch Intercom
        if (_sessionManager.IsJcUserLoggedId)
        {
            _joy?.TrackEvent(new AmplitudeItem("jc_intercom_opened", _apiService.ClinicalSystem.ToString(), ""));
            _windowService.ShowWindowLeftOfParent<DetailsWindow, ChatWindow>(false, false, 0, -37);
        }
        else {
            ShowHelpMenu = !ShowHelpMenu;
        }
    }

    /// <summary>
    /// Runs the refresh on the application dispatcher with Invoke, which blocks the raising thread
    /// until it completes. With no Application.Current, nothing is refreshed.
    /// </summary>
    private void OnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
    {
        Application.Current?.Dispatcher.Invoke(() =>
        {
            UpdateIntercomAvailability();
            UpdateUserDetailsAvailability();
            UpdatePatientDetailsAvailability();
            UpdateMidaToButtonsAvailability();
            UpdateNavigationButtonsAvailability();
            OnPropertyChanged(nameof(IsMidaToAvailable));
            OnPropertyChanged(nameof(IsOnline));
        });
    }

    /// <summary>
    /// Marshalled to the dispatcher like OnConnectivityChanged. Organization is a new object
    /// holding three copied fields rather than the session's instance, and only the user details
    /// flags are recomputed.
    /// </summary>
    private void OnLoginChanged(object? sender, EventArgs e)
    {
        Application.Current?.Dispatcher.Invoke(() =>
        {
            User = _sessionManager.CurrentUser;
            Organization = _sessionManager.CurrentOrganization != null
                ? new Organization
                {
                    Code = _sessionManager.CurrentOrganization.Code,
                    NorriFen = _sessionManager.CurrentOrganization.NorriFen,
                    Name = _sessionManager.CurrentOrganization.Name,
                } : null;
            UpdateUserDetailsAvailability();
        });
    }

    /// <summary>
    /// Support chat depends only on being online, not on the MidaTo being reachable.
    /// </summary>
    private void UpdateIntercomAvailability()
    {
        var isAvailable = _connectivityService.IsOnline;

        IsIntercomAvailable = isAvailable;
        IntercomTooltip = isAvailable
            ? "Chat with support"
            : "Support chat is unavailable while offline";
    }

    /// <summary>
    /// Needs both a user and an organization; for example, a user without an organization gives
    /// IsUserDetailsAvailable false, IsClinicalSystemOffline true and the reconnect message.
    /// </summary>
    private void UpdateUserDetailsAvailability()
    {
        // User details require clinical system connection (current user AND organization)
        var isAvailable = _sessionManager?.HasUser == true && _sessionManager?.HasOrganization == true;

        IsClinicalSystemOffline = !isAvailable;
        IsUserDetailsAvailable = isAvailable;
        UserDetailsMessage = isAvailable ? "" : "Clinical system disconnected. Please reconnect to view user details.";
    }

    /// <summary>
    /// Depends only on HasPatient; with no patient the pane shows the select-a-patient message and
    /// the offline flag is set.
    /// </summary>
    private void UpdatePatientDetailsAvailability()
    {
        // Patient details require clinical system connection (current patient)
        var isAvailable = _sessionManager?.HasPatient == true;

        IsClinicalSystemOfflineForPatient = !isAvailable;
        IsPatientDetailsAvailable = isAvailable;
        PatientDetailsMessage = isAvailable ? "" : "No patient selected. Please select a patient in your clinical system.";
    }

    /// <summary>
    /// Activity and health check are both switched off together whenever the MidaTo is
    /// unreachable; a missing connectivity service counts as unreachable here.
    /// </summary>
    private void UpdateMidaToButtonsAvailability()
    {
        var isAvailable = _connectivityService?.IsMidaToAvailable == true;

        IsActivityButtonEnabled = isAvailable;
        IsHealthCheckButtonEnabled = isAvailable;

        ActivityButtonTooltip = isAvailable 
            ? "View patient activity" 
            : "Activity is unavailable while MidaTo is offline";
        HealthCheckButtonTooltip = isAvailable 
            ? "Start or continue health check" 
            : "Health Check is unavailable while MidaTo is offline";
    }

    /// <summary>
    /// Apps and insights follow the same MidaTo rule as the buttons above.
    /// </summary>
    private void UpdateNavigationButtonsAvailability()
    {
        var isAvailable = _connectivityService?.IsMidaToAvailable == true;

        IsAppsButtonEnabled = isAvailable;
        IsInsightsButtonEnabled = isAvailable;

        AppsButtonTooltip = isAvailable 
            ? "View apps" 
            : "Apps are unavailable while MidaTo is offline";
        InsightsButtonTooltip = isAvailable 
            ? "View insights" 
            : "Insights are unavailable while MidaTo is offline";
    }
    
    /// <summary>
    /// Finds the first open DetailsWindow among the application's windows, not through the window
    /// service, and does nothing if none is open. Clearing assigns a BlurEffect with radius 0
    /// instead of removing the effect, so Effect stays non-null after the first call.
    /// </summary>
    private void SetBlurEffectOnDetailWindow(bool shouldBlur)
    {
        var window = Application.Current.Windows.OfType<DetailsWindow>().FirstOrDefault();
    
        if (window != null)
        {
            if (shouldBlur)
            {
                window.Effect = new BlurEffect
                {
                    Radius = 6,
                };
            }
            else
            {
                window.Effect = new BlurEffect()
                {
                    Radius = 0,
                };
            }
        }
    }
    
    #endregion
}
