/*
 * Backs the patient activity page. The constructor reads organization feature flags, fills in the
 * health check reminder text and starts a background load. Each load resets the page state on the
 * UI dispatcher and fetches conversation counts for the features that are switched on. It then
 * gathers timeline activities, leaving out WhatsApp ones, and publishes the sorted list and panel
 * flags back on the dispatcher. A wrapper catches any failure and switches the page to its error
 * text. Commands hide panels, raise navigation events for the host to handle, or open the health
 * check window while the patient is frozen.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.PlatformServices;
using VelraTix.Providers.Interfaces;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.HealthCheck.Windows;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;

namespace VelraTix.ViewModels;

public partial class ActivityVM : ObservableObject, IPageViewModel, IDisposable
{
    /// <summary>
    /// These panel flags are cleared at the start of every load and set again only at the end of a
    /// successful one. The hide commands only ever set them to false.
    /// </summary>
    [ObservableProperty] private bool _displayWhatsAppSignposts;
    [ObservableProperty] private bool _displayPebbleSignposts;
    [ObservableProperty] private bool _enableHealthCheck;
    [ObservableProperty] private bool _displayHealthCheck;
    [ObservableProperty] private string _healthCheckReminderDate;
    [ObservableProperty] private string _healthCheckReminderButtonText;
    [ObservableProperty] private string _healthCheckReminderPatientText;

    private JoyChatActivity? _chatActivity;

    /// <summary>
    /// The property is written by hand so that setting it also raises a change for
    /// IsJoyChatReferred, which is derived from it.
    /// </summary>
    public JoyChatActivity? ChatActivity
    {
        get => _chatActivity;
        set
        {
            SetProperty(ref _chatActivity, value);
            OnPropertyChanged(nameof(IsJoyChatReferred));
        }
    }

    [ObservableProperty] private string _joyChatConversationCount = string.Empty;
    [ObservableProperty] private string _whatsAppSignpostingConversationCount = string.Empty;
    [ObservableProperty] private ObservableCollection<Activity> _activities = [];

    /// <summary>
    /// The flags are read once, in the constructor. Missing settings count as false, and later
    /// changes to the settings are not seen by an existing instance.
    /// </summary>
    private readonly bool _enableJoyChat;
    private readonly bool _enableWhatsAppSignposting;
    private readonly MidaToService _joy;
    private readonly IApiService _apiService;
    private readonly IWindowService _windowService;
    private readonly ISessionManager _sessionManager;
    private readonly IHealthCheckProvider _healthCheckProvider;
    private readonly IClinicalManager _clinicalManager;
    private readonly IWhatsAppService _apiWhatsAppService;
    private readonly ILogger<ActivityVM> _logger;
    private bool _isLoading;
    /// <summary>
    /// These are assigned only inside the branch for an enabled feature. With the flag off, each
    /// one keeps its default of false.
    /// </summary>
    private bool _hasWssData;
    private bool _hasPebbleData;
    /// <summary>
    /// This is a plain field with no change notification. Each place that changes it raises
    /// ShowErrorLoadingActivitiesText and ShowActivities itself.
    /// </summary>
    private bool _loadFailed;
    private bool _disposed;

    public event Action? NavigateToPebbleSignpostingView;
    public event Action? NavigateToWhatsAppSignpostingView;

    public ActivityVM(
        ISessionManager sessionManager,
        MidaToService joy,
        IClinicalManager clinicalManager,
        IWindowService windowService,
        IApiService apiService,
        IHealthCheckProvider healthCheckProvider,
        IWhatsAppService apiWhatsAppService,
        ILogger<ActivityVM> logger)
    {
        _sessionManager = sessionManager;
        _apiService = apiService;
        _joy = joy;
        _windowService = windowService;
        _healthCheckProvider = healthCheckProvider;
        _clinicalManager = clinicalManager;
        _apiWhatsAppService = apiWhatsAppService;
        _logger = logger;

        // Feature flags
        _enableWhatsAppSignposting = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableWhatsappSignposting ?? false;
        _enableJoyChat = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableJoyChat ?? false;
        EnableHealthCheck = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableHealthCheck ?? false;

        // This must run after EnableHealthCheck is assigned, because it returns straight away when
        // the flag is false. The load that follows is not awaited; its errors are handled inside
        // LoadActivitiesSafeAsync.
        ConfigureHealthCheckDetails();

        // Load activities
        _ = LoadActivitiesSafeAsync();
    }
    [RelayCommand]
    private void HideHealthCheckReminder() => DisplayHealthCheck = false;

    [RelayCommand]
    private void HideWhatsAppSignposts() => DisplayWhatsAppSignposts = false;

    [RelayCommand]
    private void HideAilwReferrals() => DisplayPebbleSignposts = false;
    [RelayCommand]
    private void NavigateToHealthCheckWindow()
    {
        // The patient is frozen before the window opens, and the closing handler added below
        // unfreezes it, so the freeze lasts exactly as long as the window is open.
        _sessionManager.FreezePatient();

        _windowService.ShowWindow<HealthCheckWindow>(false, true);

        _windowService.AddClosingEvent<HealthCheckWindow>((_, _) => _sessionManager.UnFreezePatient());

        _joy?.TrackEvent(new AmplitudeItem(
            "jc_health_check_opened", _apiService.ClinicalSystem.ToString(), ""));
    }

    [RelayCommand]
    private void NavigateWhatsAppSignposting() => NavigateToWhatsAppSignpostingView?.Invoke();

    [RelayCommand]
    private void NavigateToPebbleSignposts() => NavigateToPebbleSignpostingView?.Invoke();

    private void ConfigureHealthCheckDetails()
    {
        if (!EnableHealthCheck) return;

        // If there is no current patient, string concatenation turns the missing first name into
        // an empty string rather than throwing.
        HealthCheckReminderPatientText = "Its time for " + _sessionManager.CurrentPatient?.FirstName + " to complete their health check.";

        // With no health check in progress, the reminder shows today's date and "Start". Otherwise
        // it shows the stored start date and "Finish Health Check". Both dates use
        // day/month/four-digit year.
        if (!_sessionManager.HasHealthCheck)
        {
            HealthCheckReminderDate = DateTime.Now.ToString("dd/MM/yyyy");
            HealthCheckReminderButtonText = "Start";
            return;
        }

        HealthCheckReminderDate = _sessionManager.CurrentHealthCheck.DateStarted.ToString("dd/MM/yyyy");
        HealthCheckReminderButtonText = "Finish Health Check";
    }

    #region UI helpers
    /// <summary>
    /// This is true only when an activity exists and its Status is neither null nor empty.
    /// </summary>
    public bool IsJoyChatReferred => ChatActivity != null && !string.IsNullOrEmpty(ChatActivity.Status);
    /// <summary>
    /// These flags are computed from IsLoading and the load failure flag, so their change
    /// notifications are raised explicitly whenever that state changes.
    /// </summary>
    public bool ShowErrorLoadingActivitiesText => !IsLoading && _loadFailed;
    /// <summary>
    /// While loading, both flags are false. After a failed load, only the error text shows. After a
    /// successful load, only the activity list shows.
    /// </summary>
    public bool ShowActivities => !IsLoading && !ShowErrorLoadingActivitiesText;

    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }
    #endregion

    /// <summary>
    /// Public method to manually refresh/initialize this VM.
    /// Used when navigating back from other VMs to restore proper state.
    /// </summary>
    public void RefreshActivities() => _ = LoadActivitiesSafeAsync();

    /// <summary>
    /// Every load goes through this wrapper, so any exception from the fetches ends here. The
    /// failure state is set on the dispatcher because it drives bound properties.
    /// </summary>
    private async Task LoadActivitiesSafeAsync()
    {
        try
        {
            await LoadActivities();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "ActivityVM:LoadActivities => Failed to load activities");
            await System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _loadFailed = true;
                IsLoading = false;
                OnPropertyChanged(nameof(ShowErrorLoadingActivitiesText));
                OnPropertyChanged(nameof(ShowActivities));
            });
        }
    }

    public async Task LoadActivities()
    {
        // With no patient, user or NHS number, the method returns before touching any state, so
        // the page keeps whatever it showed before.
        if (_sessionManager.CurrentPatient == null || _sessionManager.CurrentUser == null)
        {
            return;
        }

        if (string.IsNullOrEmpty(_sessionManager.CurrentPatient.NHSNumber))
        {
            return;
        }

        var nhsNumber = _sessionManager.CurrentPatient.NHSNumber;

        // The reset happens on the UI dispatcher because Activities is a bound
        // ObservableCollection. It clears old results and panels before any await on the network.
        await System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
        {
            IsLoading = true;
            _loadFailed = false;
            DisplayHealthCheck = false;
            DisplayWhatsAppSignposts = false;
            DisplayPebbleSignposts = false;
            Activities.Clear();
            OnPropertyChanged(nameof(ShowErrorLoadingActivitiesText));
            OnPropertyChanged(nameof(ShowActivities));
            OnPropertyChanged(nameof(Activities));
        });

        // Check if any WSS data to display
        if (_enableWhatsAppSignposting)
        {
            var wssConversations = await _apiWhatsAppService.GetAllWhatsAppSignpostConversations(nhsNumber);
            // For example, three conversations give _hasWssData as true and the text "3
            // conversations". With zero conversations the previous count text is left unchanged,
            // but its panel stays hidden.
            _hasWssData = wssConversations.Conversations.Count != 0;
            if (_hasWssData)
            {
                WhatsAppSignpostingConversationCount = $"{wssConversations.Conversations.Count()} conversations";
            }

        }
        else
        {
            _logger.LogInformation("ActivityVM:LoadActivities => WhatsAppSignposting feature flag disabled, not fetching WhatsApp signpost activities");
        }

        if (_enableJoyChat)
        {
            var pebbleConversations = await _apiWhatsAppService.GetAllPebbleConversations(_sessionManager.CurrentPatient.NHSNumber);
            _hasPebbleData = pebbleConversations.Conversations.Count != 0;
            if (_hasPebbleData)
            {
                JoyChatConversationCount = $"{pebbleConversations.Conversations.Count()} conversations";
            }
        }
        else
        {
            _logger.LogInformation("ActivityVM:LoadActivities => EnableJoyChat feature flag disabled, not fetching AILW referral activities");
        }

        var getActivity = await _joy.GetActivities(nhsNumber);
        var activities = new List<Activity>();
        // Contains is case-sensitive, so only sources containing the exact lowercase text
        // "whatsapp" are skipped.
        foreach (var activity in getActivity)
        {
            // WhatsApp activities have their own section and aren't displayed as timeline cards
            if (activity.Source.Contains("whatsapp"))
            {
                _logger.LogInformation("ActivityVM:LoadActivities => Removing activity {name} with source {source}", activity.ServiceTitle, activity.Source);
                continue;
            }
            activities.Add(activity);
        }

        // Query the health check when the clinical system is Altatec
        if (_clinicalManager.ClinicalSystem == ClinicalSystem.ALTATEC)
        {
            // Health check activities are appended before sorting, so they are interleaved with
            // the others by date.
            activities.AddRange(await _healthCheckProvider.GetHealthCheckActivity(nhsNumber));
        }

        await System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
        {
            // The list is ordered newest first.
            foreach (var activity in activities.OrderByDescending(a => a.Date))
            {
                Activities.Add(activity);
            }

            // Show relevant UI panels
            if (EnableHealthCheck)
            {
                // The health check panel is shown whenever the feature is on, whether or not any
                // health check data was found.
                DisplayHealthCheck = true;
            }

            // _hasPebbleData can only be true when the chat flag is on, so the extra check just
            // repeats the rule that disabled features show nothing.
            if (_hasPebbleData && _enableJoyChat)
            {
                DisplayPebbleSignposts = true;
            }

            if (_hasWssData)
            {
                DisplayWhatsAppSignposts = true;
            }

            // Clearing IsLoading while _loadFailed is still false makes ShowActivities true, and
            // the explicit notifications below refresh the derived flags.
            IsLoading = false;
            OnPropertyChanged(nameof(ShowErrorLoadingActivitiesText));
            OnPropertyChanged(nameof(ShowActivities));
            OnPropertyChanged(nameof(Activities));
        });
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// This follows the standard dispose pattern. Clearing both events drops references to their
    /// subscribers, and _disposed makes repeated calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed)
        {
            return;
        }

        if (disposing)
        {
            NavigateToPebbleSignpostingView = null;
            NavigateToWhatsAppSignpostingView = null;
        }

        _disposed = true;
    }
}
