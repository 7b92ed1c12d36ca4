/*
 * Backs the settings window. It loads stored system settings and per-user settings into bindable
 * properties, and lets the user edit widget look and behaviour, feature toggles, summary verbosity
 * and a list of referral templates. The constructor copies the stored values and only then sets
 * IsLoaded, so later edits mark settings as changed but the initial copy does not. Size,
 * appearance and colour go to SystemSettingsData at once and raise events. Every other edit waits
 * for Close, which compares, saves, publishes tracking events and calls CloseAction. Separate
 * diagnostic commands read cache tables and device-ID records through services resolved optionally
 * from the service provider.
 */
using System.Windows.Input;
using VelraTix.Core.Enums;
using VelraTix.Core.Events;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using VelraTix.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.PlatformServices;
using VelraTix.Services.Interfaces;
using VelraTix.Services.Implementation;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using RelayCommand = CommunityToolkit.Mvvm.Input.RelayCommand;
using Serilog;
using System.Reflection;
using System.IO;
using System.Configuration;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System.Security.Cryptography;
using VelraTix.Data;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;

namespace VelraTix.ViewModels;

public partial class SystemSettingsVM : ObservableObject, IPageViewModel
{
    /// <summary>
    /// Backing fields for the selected options; the constructor fills them from the stored settings
    /// before IsLoaded is set.
    /// </summary>
    private SystemSettingsSize _size;
    private SystemSettingsAppearance _appearance;
    private SystemSettingsBehaviour _behaviour;
    private SystemSettingsColour _colour;
    private SystemSettingsFeedback _feedback;
    private SummaryVerbosity _summary;
    private string _tellUsWhy;
    private Visibility _isSuccessMessageVisible = Visibility.Collapsed;
    private Visibility _isSubmitButtonVisible;

    /// <summary>
    /// Set by any user edit after load; Close writes SystemSettingsData and saves it only when this
    /// is true.
    /// </summary>
    public bool IsSettingChanged;
    /// <summary>
    /// Set by each successful add, edit or delete of a referral template; Close hands the template
    /// list to the user settings store only when this is true.
    /// </summary>
    public bool IsReferralChanged;
    public bool IsBehaviourSettingChanged;
    [ObservableProperty]
    private bool referralAddEditVisible;
    /// <summary>
    /// Working copy shown in the add/edit panel: built from null for a new template or from the
    /// selected template for an edit, and read back in SaveAddEditTemplate.
    /// </summary>
    [ObservableProperty]
    private AddEditReferralTemplate newReferralTemplate = new(null);
    /// <summary>
    /// Stays false while the constructor copies stored values into the properties, so those first
    /// assignments neither flag a change nor write back or raise events.
    /// </summary>
    public bool IsLoaded;
    private ObservableCollection<ReferralTemplate> referralTemplatesObservable;
    private ReferralTemplate selectedReferralTemplate;
    /// <summary>
    /// The editable template list; it is re-sorted into a new list and wrapped in a new observable
    /// collection after every change, then handed to the user settings store on close.
    /// </summary>
    private List<ReferralTemplate> referralList = [];
    [ObservableProperty]
    private bool helpMenuVisible = false;
    /// <summary>
    /// The toolkit generates an AppVersion property from this field; it shows the executing
    /// assembly version, or Unknown when none is set.
    /// </summary>
    [ObservableProperty]
    private string _appVersion = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "Unknown";
    private bool _risingRiskUseConfirmationOnClose = false;
    private bool _isStableOpenAIDirect = false;
    private bool _allowColleagueDataEntry = true;
    private bool _risingRiskUseStubData = true;
    private bool _core20Plus5EnableProactiveCareAlert = true;
    private bool _isWhyImportantExpanded = false;
    private bool _isStableGrissom = true;
    /// <summary>
    /// Kept for Close, which resolves the session manager and the analytics service from it only
    /// when their settings actually change.
    /// </summary>
    private readonly IServiceProvider _serviceProvider;
    private readonly IClinicalManager _clinicalManager;
    private readonly IEventService _eventService;
    private readonly IWindowService _windowService;
    /// <summary>
    /// Optional services resolved in the constructor; each stays null when the provider lacks it,
    /// and the diagnostic commands check for null before use.
    /// </summary>
    private readonly CacheDebugService? _cacheDebugService;
    private readonly IS1ClientApiService? _s1ClientApiService;
    private readonly S1Connector? _s1Connector;
    private readonly IDbContextFactory<VelraTixDbContext>? _dbContextFactory;
    private readonly IS1Client? _s1Client;

    /// <summary>
    /// True only when the stored DisableBehaviourSettings flag is off.
    /// </summary>
    public bool EnableBehaviourSettings => !SystemSettingsData.DisableBehaviourSettings;
    public Visibility IsSuccessMessageVisible
    {
        get => _isSuccessMessageVisible;
        set { if (_isSuccessMessageVisible != value) { _isSuccessMessageVisible = value; OnPropertyChanged(); } }
    }
    public Visibility IsSubmitButtonVisible
    {
        get => _isSubmitButtonVisible;
        set { if (_isSubmitButtonVisible != value) { _isSubmitButtonVisible = value; OnPropertyChanged(); } }
    }
    public bool SettingsOverride { get; set; }
    /// <summary>
    /// After load, a new size is written straight to SystemSettingsData and
    /// SystemSettingsSizeChanged is raised before the window closes; Close writes the same value
    /// again.
    /// </summary>
    public SystemSettingsSize SelectedSize
    {
        get => _size;
        set 
        { 
            if (_size != value) 
            { 
                _size = value; 
                if (IsLoaded) 
                { 
                    IsSettingChanged = true;
                    SystemSettingsData.WidgetSize = value;
                    SystemSettingsSizeChanged?.Invoke();
                } 
                OnPropertyChanged(); 
            } 
        }
    }
    /// <summary>
    /// Same pattern as SelectedSize: written at once and announced through
    /// SystemSettingsAppearanceChanged.
    /// </summary>
    public SystemSettingsAppearance SelectedAppearance
    {
        get => _appearance;
        set 
        { 
            if (_appearance != value) 
            { 
                _appearance = value; 
                if (IsLoaded) 
                { 
                    IsSettingChanged = true;
                    SystemSettingsData.WidgetAppearance = value;
                    SystemSettingsAppearanceChanged?.Invoke();
                } 
                OnPropertyChanged(); 
            } 
        }
    }
    /// <summary>
    /// Unlike size, appearance and colour, the behaviour is only held here until Close;
    /// BehaviourUpdated tells Close to also stamp the update time.
    /// </summary>
    public SystemSettingsBehaviour SelectedBehaviour
    {
        get => _behaviour;
        set 
        { 
            if (_behaviour != value) 
            { 
                _behaviour = value;
                if (IsLoaded) 
                {
                    IsSettingChanged = true;
                    BehaviourUpdated = true;
                }
                OnPropertyChanged(); 
            } 
        }
    }
    /// <summary>
    /// Same pattern as SelectedSize: written at once and announced through
    /// SystemSettingsColourChanged.
    /// </summary>
    public SystemSettingsColour SelectedColour
    {
        get => _colour;
        set 
        { 
            if (_colour != value) 
            { 
                _colour = value; 
                if (IsLoaded) 
                { 
                    IsSettingChanged = true;
                    SystemSettingsData.WidgetColour = value;
                    SystemSettingsColourChanged?.Invoke();
                } 
                OnPropertyChanged(); 
            } 
        }
    }
    /// <summary>
    /// Held only in memory; nothing in this class writes it to a store.
    /// </summary>
    public SystemSettingsFeedback SelectedFeedback
    {
        get => _feedback;
        set { if (_feedback != value) { _feedback = value; OnPropertyChanged(); } }
    }
    public SummaryVerbosity SelectedSummary
    {
        get => _summary;
        set { if (_summary != value) { _summary = value; OnPropertyChanged(); } }
    }

    public string TellUsWhy
    {
        get => _tellUsWhy;
        set { if (_tellUsWhy != value) { _tellUsWhy = value; OnPropertyChanged(); } }
    }

    /// <summary>
    /// Each experiment flag also raises a change notice for the other, so a view bound to both
    /// re-reads both when one changes; Close reads only this flag, storing 0 when it is true and 1
    /// otherwise.
    /// </summary>
    public bool IsStableOpenAIDirect
    {
        get => _isStableOpenAIDirect;
        set
        {
            if (_isStableOpenAIDirect != value)
            {
                _isStableOpenAIDirect = value;
                if (IsLoaded) { IsSettingChanged = true; }
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsStableGrissom));
            }
        }
    }

    /// <summary>
    /// Close does not read this flag, so the stored experiment choice follows only the flag above.
    /// </summary>
    public bool IsStableGrissom
    {
        get => _isStableGrissom;
        set
        {
            if (_isStableGrissom != value)
            {
                _isStableGrissom = value;
                if (IsLoaded) { IsSettingChanged = true; }
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsStableOpenAIDirect));
            }
        }
    }

    /// <summary>
    /// Like the toggles below, a change after load only marks the settings as changed; Close
    /// compares with the stored value and acts only if they differ, so switching off and back on
    /// records nothing.
    /// </summary>
    public bool AllowColleagueDataEntry
    {
        get => _allowColleagueDataEntry;
        set
        {
            if (_allowColleagueDataEntry != value)
            {
                _allowColleagueDataEntry = value;
                if (IsLoaded) { IsSettingChanged = true; }
                OnPropertyChanged();
            }
        }
    }

    public bool RisingRiskUseConfirmationOnClose
    {
        get => _risingRiskUseConfirmationOnClose;
        set
        {
            if (_risingRiskUseConfirmationOnClose != value)
            {
                _risingRiskUseConfirmationOnClose = value;
                if (IsLoaded) { IsSettingChanged = true; }
                OnPropertyChanged();
            }
        }
    }

    public bool RisingRiskUseStubData
    {
        get => _risingRiskUseStubData;
        set
        {
            if (_risingRiskUseStubData != value)
            {
                _risingRiskUseStubData = value;
                if (IsLoaded) { IsSettingChanged = true; }
                OnPropertyChanged();
            }
        }
    }

    public bool Core20Plus5EnableProactiveCareAlert
    {
        get => _core20Plus5EnableProactiveCareAlert;
        set
        {
            if (_core20Plus5EnableProactiveCareAlert != value)
            {
                _core20Plus5EnableProactiveCareAlert = value;
                if (IsLoaded) { IsSettingChanged = true; }
                OnPropertyChanged();
            }
        }
    }

    public ICommand LaunchSlippageAnalyticsCommand { get; }

    public ICommand SubmitCommand { get; }
    public ICommand CloseCommand { get; }
    public ICommand ToggleWhyImportantCommand { get; }

    /// <summary>
    /// Assigned by the window's owner; Close calls it last, after every save.
    /// </summary>
    public Action CloseAction { get; set; }
    public bool IsWhyImportantExpanded
    {
        get => _isWhyImportantExpanded;
        set
        {
            if (_isWhyImportantExpanded != value)
            {
                _isWhyImportantExpanded = value;
                OnPropertyChanged(nameof(IsWhyImportantExpanded));
            }
        }
    }

    /// <summary>
    /// Replaced as a whole by UpdateReferralObservableList rather than edited in place, so the
    /// setter raises the change notice unconditionally.
    /// </summary>
    public ObservableCollection<ReferralTemplate> ReferralTemplateList
    {
        get => referralTemplatesObservable;
        set
        {
            referralTemplatesObservable = value;
            OnPropertyChanged(nameof(ReferralTemplateList));
        }
    }

    /// <summary>
    /// The template that edit and delete act on; after each list rebuild it is reset to the default
    /// template, or to the first entry when none is default.
    /// </summary>
    public ReferralTemplate SelectedReferralTemplate
    {
        get => selectedReferralTemplate;
        set
        {
            if (selectedReferralTemplate != value)
            {
                selectedReferralTemplate = value;
                OnPropertyChanged(nameof(SelectedReferralTemplate));
            }
        }
    }

    /// <summary>
    /// Order matters: settings are loaded first, the properties are filled while IsLoaded is false,
    /// then IsLoaded is set, and only after that are the optional services resolved.
    /// </summary>
    public SystemSettingsVM(IServiceProvider serviceProvider, IClinicalManager manager, IEventService eventService, IWindowService windowService)
    {
        _serviceProvider = serviceProvider;
        SubmitCommand = new RelayCommand(Submit);
        CloseCommand = new RelayCommand(Close);
        ToggleWhyImportantCommand = new RelayCommand(ToggleWhyImportant);
        LaunchSlippageAnalyticsCommand = new RelayCommand(LaunchSlippageAnalytics);
        _eventService = eventService;
        _windowService = windowService;

        // Fills the user settings store before its verbosity and referral templates are read
        // below.
        UserDataSettings.LoadSettings(_serviceProvider);

        SelectedAppearance = SystemSettingsData.WidgetAppearance;
        SelectedColour = SystemSettingsData.WidgetColour;
        SelectedSize = SystemSettingsData.WidgetSize;
        SelectedBehaviour = SystemSettingsData.WidgetBehaviour;
        // Feedback always starts at Dissatisfied rather than at a stored value.
        SelectedFeedback = SystemSettingsFeedback.Dissatisfied;
        AllowColleagueDataEntry = SystemSettingsData.AllowColleagueDataEntry;
        RisingRiskUseConfirmationOnClose = SystemSettingsData.RisingRiskUseConfirmationOnClose;
        RisingRiskUseStubData = SystemSettingsData.RisingRiskUseStubData;
        Core20Plus5EnableProactiveCareAlert = SystemSettingsData.Core20Plus5EnableProactiveCareAlert;
        // Maps the stored experiment number to an option index: a value equal to the first
        // experiment gives 0, the second gives 1, an unset 0 gives 0, and any other number falls
        // back to 1.
        var sid = SystemSettingsData.RisingRiskStableExperiment;
        int ci = sid == (int)StableExperiment.OpenAIDirect ? 0
              : sid == (int)StableExperiment.Grissom ? 1
              : sid == 0 ? 0
              : 1;
        IsStableOpenAIDirect = ci == 0;
        IsStableGrissom = ci == 1;
        SettingsOverride = SystemSettingsData.DisableBehaviourSettings;

        SelectedSummary = UserDataSettings.SummaryVerbosity;
        // UpdateReferralObservableList replaces this with a sorted copy made by ToList, so
        // additions and removals stay local to the view model until Close hands the list back.
        referralList = UserDataSettings.ReferralTemplates;
        UpdateReferralObservableList();


        IsLoaded = true;
        // Assigned after IsLoaded; FileBacksTabVisibility reads it.
        _clinicalManager = manager;

        // Initialize Cache & S1 services from service provider
        try
        {
            // GetService returns null for an unregistered type, and the as-cast yields null for an
            // object of another type; the catch covers any exception thrown while resolving.
            _cacheDebugService = serviceProvider.GetService(typeof(CacheDebugService)) as CacheDebugService;
        }
        catch
        {
            _cacheDebugService = null;
        }

        try
        {
            _s1ClientApiService = serviceProvider.GetService(typeof(IS1ClientApiService)) as IS1ClientApiService;
            _s1Connector = serviceProvider.GetService(typeof(S1Connector)) as S1Connector;
            _dbContextFactory = serviceProvider.GetService(typeof(IDbContextFactory<VelraTixDbContext>)) as IDbContextFactory<VelraTixDbContext>;
            _s1Client = serviceProvider.GetService(typeof(IS1Client)) as IS1Client;
            
            // Load feature flag state from configuration
            UseS1ClientApiService = Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:UseS1ClientApiService"] ?? "false");
        }
        catch
        {
            _s1ClientApiService = null;
            _s1Connector = null;
            _dbContextFactory = null;
            _s1Client = null;
        }
    }

    /// <summary>
    /// Visible only when the clinical manager reports the one clinical system checked here; every
    /// other system hides the tab.
    /// </summary>
    public Visibility FileBacksTabVisibility
    {
        get
        {
            if (_clinicalManager.ClinicalSystem != ClinicalSystem.SystmOne)
                return Visibility.Collapsed;
            else
                return Visibility.Visible;
        }
    }

    /// <summary>
    /// Descending on IsDefault puts the default first, then the rest sort by name; for Memo, Letter
    /// (default) and Alert the order becomes Letter, Alert, Memo.
    /// </summary>
    private void UpdateReferralObservableList()
    {
        // make sure any default is at the top of the list
        referralList = referralList.OrderByDescending(x => x.IsDefault).ThenBy(x => x.Name).ToList();
        ReferralTemplateList = new(referralList);
        SelectedReferralTemplate = referralList.FirstOrDefault(x => x.IsDefault) ?? referralList.FirstOrDefault();
    }

    /// <summary>
    /// Unsets the flag on every template, so the template marked default next is the only one.
    /// </summary>
    private void ClearDefaultTemplate()
    {
        referralList.ForEach(x => x.IsDefault = false);
    }
    /// <summary>
    /// Only swaps the submit button for the success message; nothing is sent or saved here.
    /// </summary>
    private void Submit()
    {
        IsSubmitButtonVisible = Visibility.Collapsed;
        IsSuccessMessageVisible = Visibility.Visible;
    }

    /// <summary>
    /// The toolkit generates AddReferralTemplateCommand from this method; at 10 or more templates
    /// it warns and opens no panel.
    /// </summary>
    [RelayCommand]
    private void AddReferralTemplate()
    {
        if (referralList.Count >= 10)
        {
            JoyToast.Show(_windowService.GetWindow<VelraTix.SystemSettings>(), "You're at the 10-template limit — delete one before adding another.", JoyToastKind.Warning);
            return;
        }

        NewReferralTemplate = new(null);
        ReferralAddEditVisible = true;
    }

    /// <summary>
    /// Opens the panel on a working copy of the selected template; changes reach the template only
    /// in SaveAddEditTemplate.
    /// </summary>
    [RelayCommand]
    private void EditReferralTemplate()
    {
        NewReferralTemplate = new(SelectedReferralTemplate);
        ReferralAddEditVisible = true;
    }

    /// <summary>
    /// Closes the panel; the working copy's edits are dropped because nothing was applied to the
    /// list.
    /// </summary>
    [RelayCommand]
    private void CancelAddEditTemplate()
    {
        ReferralAddEditVisible = false;
    }

    /// <summary>
    /// Both paths check the name and show a warning on failure, leaving the panel open; on success
    /// they send tracking events, close the panel, flag the list as changed and rebuild the sorted
    /// view.
    /// </summary>
    [RelayCommand]
    private void SaveAddEditTemplate()
    {
        var editTemplate = NewReferralTemplate.GetEditTemplate();
        if (editTemplate == null) // adding template
        {
            // the name must be non-empty and unique (case-insensitive)
            var newName = NewReferralTemplate.Name;
            // Compared case-insensitively against every template: with Letter present, LETTER is
            // rejected.
            var modExists = referralList.Any(x => string.Equals(x.Name, newName, StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrEmpty(newName) || modExists)
            {
                var copy = string.IsNullOrEmpty(newName)
                    ? "Add a template name to continue."
                    : $"A template called '{newName}' already exists — pick a different name.";
                JoyToast.Show(_windowService.GetWindow<VelraTix.SystemSettings>(), copy, JoyToastKind.Warning);
            } else
            { 

                ReferralTemplate newTemplate = new()
                {
                    Name = NewReferralTemplate.Name,
                    IsDefault = NewReferralTemplate.IsDefault,
                    Template = NewReferralTemplate.GetPlainTemplate()
                };
                // Clearing first leaves the new template as the only default once it is added.
                if (newTemplate.IsDefault)
                {
                    ClearDefaultTemplate();
                    TrackEvent("jc_settings_referral_template_change_default");
                }

                TrackEvent("jc_settings_referral_template_add");

                referralList.Add(newTemplate);
                ReferralAddEditVisible = false;
                IsReferralChanged = true;
                UpdateReferralObservableList();
            }
        } else // Editing Template
        {
            // the name must be unique (case-insensitive) in certain circumstances: 
            //   m% where m% != s%, where m = modified, s = selected
            //   OR if it's empty, where modified is empty
            var mEqualS = string.Equals(SelectedReferralTemplate.Name, editTemplate!.Name, StringComparison.OrdinalIgnoreCase);
            // When the name is unchanged or only changes case, mEqualS is true and the clash with
            // the template's own entry is ignored; renaming Letter to Memo while Memo exists is
            // refused.
            var modExists = referralList.Any(x => string.Equals(x.Name, editTemplate.Name, StringComparison.OrdinalIgnoreCase));
            if ((!mEqualS && modExists) || (string.IsNullOrEmpty(editTemplate.Name)))
            {
                var copy = string.IsNullOrEmpty(editTemplate.Name)
                    ? "Add a template name to continue."
                    : $"A template called '{editTemplate.Name}' already exists — pick a different name.";
                JoyToast.Show(_windowService.GetWindow<VelraTix.SystemSettings>(), copy, JoyToastKind.Warning);
            }
            else
            {
                // Apply a name update if necessary
                SelectedReferralTemplate.Name = editTemplate.Name;
                // Apply template update
                SelectedReferralTemplate.Template = editTemplate.Template;
            
                // Only a true flag is applied; a false flag leaves the template's current default
                // status as it was.
                if (editTemplate.IsDefault)
                {
                    ClearDefaultTemplate();
                    SelectedReferralTemplate.IsDefault = true;
                    TrackEvent("jc_settings_referral_template_change_default");
                }

                TrackEvent("jc_settings_referral_template_edit");
                ReferralAddEditVisible = false;
                IsReferralChanged = true;
                UpdateReferralObservableList();
            }
        }
        
    }
    
    /// <summary>
    /// Refuses when one or no template remains, so this command never empties the list; otherwise
    /// it asks for confirmation first.
    /// </summary>
    [RelayCommand]
    private void DeleteReferralTemplate()
    {

        Window? window = _windowService.GetWindow<VelraTix.SystemSettings>();
        if (referralList.Count <= 1)
        {
            MessageBoxDialog dlgBoxAlert = new(window, WindowOpenPosition.Centre, 0, 0)
            {
                Title = "Referrral Template Default",
                Message = $"This is the last referral template, you cannot delete it at this point. Please create a new template before deleting this template."
            };
            dlgBoxAlert.ShowDialog();
            return;
        }
        MessageBoxYesNoDialog dlgBox = new(window, WindowOpenPosition.Centre, 0, 0)
        {
            MessageTitle = "Delete Referrral Template Default",
            Message = $"Are you sure you want to delete the referral template '{SelectedReferralTemplate.Name}'? You will not be able to get it back."
        };
        dlgBox.ShowDialog();

        if (dlgBox.YesPressed) 
        { 
            referralList.Remove(SelectedReferralTemplate);
            // The removed object still carries its flag; since the list is kept default-first and
            // then by name, index 0 is now the alphabetically first remaining template, and it
            // becomes the new default.
            if (SelectedReferralTemplate.IsDefault)
            {
                if (referralList.Count > 0)
                {
                    referralList[0].IsDefault = true;
                    TrackEvent("jc_settings_referral_template_change_default");
                }
            }

            TrackEvent("jc_settings_referral_template_delete");
            IsReferralChanged = true;
            UpdateReferralObservableList();
        }

    }

    /// <summary>
    /// Toggles the help menu; the two actions below hand a link to the shell and then close the
    /// menu.
    /// </summary>
    [RelayCommand]
    private void ShowHelpMenu()
    {
        HelpMenuVisible = !HelpMenuVisible;
    }

    [RelayCommand]
    private void ContactSupport()
    {
        // UseShellExecute lets the operating system pick the handler for the link.
        Process.Start(new ProcessStartInfo { FileName = "mailto:support@helpdesk.example?subject=VelraTix%20Issue%2FRequest", UseShellExecute = true });
        HelpMenuVisible = false;
    }

    [RelayCommand]
    private void ViewFrequentlyAskedQuestions()
    {
        Process.Start(new ProcessStartInfo { FileName = "https://support.helpdesk.example", UseShellExecute = true });
        HelpMenuVisible = false;
    }

    /// <summary>
    /// Raised from the matching setters only after IsLoaded and with no arguments; each setter
    /// writes the new value to SystemSettingsData just before raising.
    /// </summary>
    public event Action SystemSettingsAppearanceChanged;
    public event Action SystemSettingsSizeChanged;
    public event Action SystemSettingsColourChanged;

    // Flag to indicate that the behaviour changed and its update time must be recorded when closing
    public bool BehaviourUpdated = false;
    /// <summary>
    /// Writes back in three independent stages: system settings when anything was edited, verbosity
    /// when it differs from the stored value, and the template list when it changed; each stage
    /// saves its own store, then CloseAction runs.
    /// </summary>
    private void Close()
    {
        if (IsSettingChanged)
        {
            SystemSettingsData.WidgetAppearance = SelectedAppearance;
            SystemSettingsData.WidgetColour = SelectedColour;
            SystemSettingsData.WidgetBehaviour = SelectedBehaviour;
            SystemSettingsData.WidgetSize = SelectedSize;
            // Compared before overwriting, so the on/off event is sent only for a real change.
            if (SystemSettingsData.AllowColleagueDataEntry != AllowColleagueDataEntry)
            {
                TrackEvent(AllowColleagueDataEntry ? "jc_settings_team_assist_toggle_on" : "jc_settings_team_assist_toggle_off");
                SystemSettingsData.AllowColleagueDataEntry = AllowColleagueDataEntry;
            }
            if (SystemSettingsData.RisingRiskUseConfirmationOnClose != RisingRiskUseConfirmationOnClose)
            {
                SystemSettingsData.RisingRiskUseConfirmationOnClose = RisingRiskUseConfirmationOnClose;
                // Pushes the new value to the session manager as well as to the store.
                _serviceProvider.GetRequiredService<ISessionManager>().UpdateRisingRiskUseConfirmationOnClose(RisingRiskUseConfirmationOnClose);
            }
            if (SystemSettingsData.RisingRiskUseStubData != RisingRiskUseStubData)
            {
                SystemSettingsData.RisingRiskUseStubData = RisingRiskUseStubData;
                // Also updates the analytics service, so the change takes effect there without
                // reloading settings.
                _serviceProvider.GetRequiredService<IRisingRiskAnalyticsService>().UseStubData = RisingRiskUseStubData;
            }
            if (SystemSettingsData.Core20Plus5EnableProactiveCareAlert != Core20Plus5EnableProactiveCareAlert)
            {
                SystemSettingsData.Core20Plus5EnableProactiveCareAlert = Core20Plus5EnableProactiveCareAlert;
            }
            // True on the first flag stores 0, otherwise 1; the service receives the same number
            // cast to StableExperiment.
            int selectedStableInt = IsStableOpenAIDirect ? 0 : 1;
            if (SystemSettingsData.RisingRiskStableExperiment != selectedStableInt)
            {
                SystemSettingsData.RisingRiskStableExperiment = selectedStableInt;
                _serviceProvider.GetRequiredService<IRisingRiskAnalyticsService>().ActiveExperiment = (StableExperiment)selectedStableInt;
            }
            // Stamped in UTC only when the behaviour itself changed, not for other edits.
            if (BehaviourUpdated)
            {
                SystemSettingsData.WidgetBehaviourUpdatedAt = DateTime.UtcNow;
            }
            SystemSettingsData.SaveSettings(_serviceProvider);
        }

        // Checked even when IsSettingChanged is false, because a verbosity change does not set
        // that flag.
        if (UserDataSettings.SummaryVerbosity != _summary)
        {
            UserDataSettings.SummaryVerbosity = _summary;
            // Values outside these three cases are saved without an event.
            switch (_summary)
            {
                case SummaryVerbosity.Concise:
                    TrackEvent("jc_settings_verbosity_concise");
                    break;
                case SummaryVerbosity.Standard:
                    TrackEvent("jc_settings_verbosity_standard");
                    break;
                case SummaryVerbosity.Detailed:
                    TrackEvent("jc_settings_verbosity_detailed");
                    break;
            }
            UserDataSettings.SaveSettings(_serviceProvider);
        }

        // The sorted list replaces the stored templates before saving.
        if (IsReferralChanged)
        {
            UserDataSettings.ReferralTemplates = referralList;
            UserDataSettings.SaveSettings(_serviceProvider);
        }
                CloseAction.Invoke();
    }

    private void ToggleWhyImportant()
    {
        IsWhyImportantExpanded = !IsWhyImportantExpanded;
    }

    /// <summary>
    /// Opens the window through the running App; a failure is logged, not shown, and nothing
    /// happens if the current application is not of type App.
    /// </summary>
    private void LaunchSlippageAnalytics()
    {
        try
        {
            if (App.Current is App app)
            {
                app.OpenSlippageAnalytics();
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[SystemSettingsVM] Failed to launch Slippage Analytics window");
        }
    }
      
    /// <summary>
    /// Publishes a tracking message that carries only the event name; its other two fields are
    /// empty.
    /// </summary>
    private void TrackEvent(string event_name)
    {
        _eventService.Publish(new AmplitudeEventMessage() { AmplitudeItem = new AmplitudeItem(event_name, string.Empty, "") });
    }

    #region Cache Debug Properties

    /// <summary>
    /// Filled by LoadCacheDataAsync, which clears and refills it in place, so bound views keep the
    /// same collection.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Core.Models.OfflineReferral.CacheTableInfo> _cacheTableInfos = new();

    [ObservableProperty]
    private bool _isLoadingCacheData = false;

    [ObservableProperty]
    private string _cacheStatusMessage = string.Empty;

    #endregion

    #region Cache Debug Visibility

    /// <summary>
    /// Always Collapsed, so this tab stays hidden whether or not the service resolved; the same
    /// holds for the two tabs below.
    /// </summary>
    public Visibility CacheDebugTabVisibility => Visibility.Collapsed;

    #endregion

    #region S1 Diagnostics Visibility

    public Visibility S1DiagnosticsTabVisibility => Visibility.Collapsed;

    #endregion

    #region Rising Risk A/B Visibility

    public Visibility RisingRiskABTabVisibility => Visibility.Collapsed;

    #endregion

    #region Cache Debug Commands

    /// <summary>
    /// Generated as LoadCacheDataCommand; without the service it only sets a status message. On
    /// success the status shows totals: tables of 1,200 and 300 records taking 1,536 bytes give
    /// Total records: 1,500 | Total size: 1.5 KB.
    /// </summary>
    [RelayCommand]
    private async Task LoadCacheDataAsync()
    {
        if (_cacheDebugService == null)
        {
            CacheStatusMessage = "Cache debug service not available";
            return;
        }

        IsLoadingCacheData = true;
        CacheStatusMessage = "Loading cache data...";

        try
        {
            var tables = await _cacheDebugService.GetCacheTablesInfoAsync();
            CacheTableInfos.Clear();
            foreach (var table in tables)
            {
                CacheTableInfos.Add(table);
            }

            var totalRecords = tables.Sum(t => t.RecordCount);
            var totalSize = tables.Sum(t => t.SizeInBytes);
            var formattedSize = FormatBytes(totalSize);

            CacheStatusMessage = $"Total records: {totalRecords:N0} | Total size: {formattedSize}";
        }
        catch (Exception ex)
        {
            CacheStatusMessage = $"Error loading cache data: {ex.Message}";
        }
        finally
        {
            IsLoadingCacheData = false;
        }
    }

    /// <summary>
    /// Needs the service and a non-empty table name, asks for confirmation before deleting, and
    /// reloads the table list after a successful truncate.
    /// </summary>
    [RelayCommand]
    private async Task TruncateTableAsync(string? tableName)
    {
        if (_cacheDebugService == null || string.IsNullOrEmpty(tableName))
            return;

        var confirmResult = MessageBox.Show(
            $"Are you sure you want to delete all records from {tableName}?\n\nThis action cannot be undone.",
            "Confirm Truncate",
            MessageBoxButton.YesNo,
            MessageBoxImage.Warning);

        if (confirmResult != MessageBoxResult.Yes)
            return;

        IsLoadingCacheData = true;
        CacheStatusMessage = $"Truncating {tableName}...";

        try
        {
            var success = await _cacheDebugService.TruncateTableAsync(tableName);
            if (success)
            {
                CacheStatusMessage = $"Successfully truncated {tableName}";
                await LoadCacheDataAsync();
            }
            else
            {
                CacheStatusMessage = $"Failed to truncate {tableName}";
            }
        }
        catch (Exception ex)
        {
            CacheStatusMessage = $"Error truncating table: {ex.Message}";
        }
        finally
        {
            IsLoadingCacheData = false;
        }
    }

    /// <summary>
    /// Reuses LoadCacheDataAsync so that a separate refresh command exists.
    /// </summary>
    [RelayCommand]
    private async Task RefreshCacheDataAsync()
    {
        await LoadCacheDataAsync();
    }

    /// <summary>
    /// Divides by 1024 while the value is at least 1024 and a larger unit remains, then prints up
    /// to two decimals: 1536 gives 1.5 KB, 5368709120 gives 5 GB, and anything under 1024,
    /// including 0 or a negative value, stays in B.
    /// </summary>
    private string FormatBytes(long bytes)
    {
        string[] sizes = { "B", "KB", "MB", "GB", "TB" };
        double len = bytes;
        int order = 0;

        while (len >= 1024 && order < sizes.Length - 1)
        {
            order++;
            len = len / 1024;
        }

        return $"{len:0.##} {sizes[order]}";
    }

    #endregion

    #region S1 Diagnostics Commands and Properties

    /// <summary>
    /// Starts false and is set from configuration in the constructor; it decides whether
    /// LoadS1DiagnosticsAsync reads connection pool statistics.
    /// </summary>
    [ObservableProperty]
    private bool _useS1ClientApiService = false;

    [ObservableProperty]
    private int _cachedDeviceIdCount = 0;

    [ObservableProperty]
    private string _s1DiagnosticsStatus = "Not loaded";

    [ObservableProperty]
    private DateTime? _lastDeviceIdUsed;

    [ObservableProperty]
    private int _deviceIdUsageCount = 0;

    [ObservableProperty]
    private string _currentDeviceId = "N/A";

    [ObservableProperty]
    private string _currentOrganization = "N/A";

    [ObservableProperty]
    private bool _isLoadingS1Diagnostics = false;

    [ObservableProperty]
    private int _poolTotalConnections = 0;

    [ObservableProperty]
    private int _poolActiveConnections = 0;

    [ObservableProperty]
    private int _poolAvailableConnections = 0;

    [ObservableProperty]
    private int _poolMaxConnections = 0;

    [ObservableProperty]
    private string _poolHost = "N/A";

    [ObservableProperty]
    private int _poolPort = 0;

    [ObservableProperty]
    private bool _connectionPoolAvailable = false;

    /// <summary>
    /// Needs only the database factory; the connector and client parts are each skipped when their
    /// service is missing. A context is created for each call and disposed at the end through await
    /// using.
    /// </summary>
    [RelayCommand]
    private async Task LoadS1DiagnosticsAsync()
    {
        if (_dbContextFactory == null)
        {
            S1DiagnosticsStatus = "Database context not available";
            return;
        }

        IsLoadingS1Diagnostics = true;
        S1DiagnosticsStatus = "Loading diagnostics...";

        try
        {
            await using var context = await _dbContextFactory.CreateDbContextAsync();
            
            // Get count of cached device IDs
            var deviceIdCount = await context.SystmOneDeviceIds.CountAsync(d => d.IsActive);
            // Counts only records marked active.
            CachedDeviceIdCount = deviceIdCount;

            // Get current device ID from S1Connector
            if (_s1Connector != null)
            {
                CurrentDeviceId = _s1Connector.DeviceId ?? "Not initialized";
                
                // Try to get usage info for current API key
                try
                {
                    // The key is matched by its hash; the newest active record by LastUsedAt for
                    // that hash supplies the organisation, last use and usage count.
                    var apiKey = _s1Connector.APIKey;
                    if (!string.IsNullOrEmpty(apiKey))
                    {
                        var apiKeyHash = HashApiKey(apiKey);
                        var deviceIdRecord = await context.SystmOneDeviceIds
                            .Where(d => d.ApiKeyHash == apiKeyHash && d.IsActive)
                            .OrderByDescending(d => d.LastUsedAt)
                            .FirstOrDefaultAsync();
                        
                        if (deviceIdRecord != null)
                        {
                            CurrentOrganization = deviceIdRecord.OrganizationName ?? "Unknown";
                            LastDeviceIdUsed = deviceIdRecord.LastUsedAt;
                            DeviceIdUsageCount = deviceIdRecord.UsageCount;
                        }
                    }
                }
                catch (Exception)
                {
                    // Silently fail - we already have partial data loaded
                }
            }

            // Get connection pool information
            if (UseS1ClientApiService && _s1Client != null)
            {
                // Reached only when the flag is on and a client exists; a null result marks the
                // pool as unavailable.
                var stats = _s1Client.GetConnectionPoolStats();
                if (stats != null)
                {
                    ConnectionPoolAvailable = true;
                    PoolTotalConnections = stats.TotalConnections;
                    PoolActiveConnections = stats.ActiveConnections;
                    PoolAvailableConnections = stats.AvailableConnections;
                    PoolMaxConnections = stats.MaxConnections;
                    PoolHost = stats.Host;
                    PoolPort = stats.Port;
                }
                else
                {
                    ConnectionPoolAvailable = false;
                }
            }
            else
            {
                ConnectionPoolAvailable = false;
            }

            // Reached when no exception escaped; the inner lookup handles its own errors, so the
            // status still reads as loaded when only that lookup failed.
            S1DiagnosticsStatus = $"Loaded successfully | Active Device IDs: {CachedDeviceIdCount}";
        }
        catch (Exception ex)
        {
            S1DiagnosticsStatus = $"Error: {ex.Message}";
        }
        finally
        {
            IsLoadingS1Diagnostics = false;
        }
    }

    /// <summary>
    /// Flips only the in-memory flag and writes nothing to configuration; the dialog notes a
    /// restart, and the reload then shows or hides the pool figures according to the new flag.
    /// </summary>
    [RelayCommand]
    private async Task ToggleS1ClientApiServiceAsync()
    {
        try
        {
            UseS1ClientApiService = !UseS1ClientApiService;

            MessageBox.Show(
                $"Feature flag set to: {UseS1ClientApiService}\n\n" +
                $"Note: You must restart VelraTix for this change to take full effect.\n" +
                $"The S1Connector initializes the service on startup.",
                "Feature Flag Updated",
                MessageBoxButton.OK,
                MessageBoxImage.Information);

            await LoadS1DiagnosticsAsync();
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Error toggling feature flag: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    /// <summary>
    /// Requires the client API service, a confirmation and a non-empty API key from the connector;
    /// a missing connector counts as no key.
    /// </summary>
    [RelayCommand]
    private async Task InvalidateDeviceIdAsync()
    {
        if (_s1ClientApiService == null)
        {
            MessageBox.Show("S1ClientApiService not available", "Service Not Available", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        var confirmResult = MessageBox.Show(
            "This will invalidate the current device ID and force re-authentication on next SystmOne connection.\n\n" +
            "Are you sure you want to continue?",
            "Confirm Invalidation",
            MessageBoxButton.YesNo,
            MessageBoxImage.Warning);

        if (confirmResult != MessageBoxResult.Yes)
            return;

        try
        {
            IsLoadingS1Diagnostics = true;
            S1DiagnosticsStatus = "Invalidating device ID...";

            var apiKey = _s1Connector?.APIKey;
            if (!string.IsNullOrEmpty(apiKey))
            {
                await _s1ClientApiService.InvalidateDeviceIdAsync(apiKey);
                S1DiagnosticsStatus = "Device ID invalidated successfully";
                MessageBox.Show("Device ID has been invalidated.\nYou will need to re-authenticate when SystmOne next connects.", 
                    "Success", MessageBoxButton.OK, MessageBoxImage.Information);
                // Reloads so the counts and record details reflect the invalidation.
                await LoadS1DiagnosticsAsync();
            }
            else
            {
                S1DiagnosticsStatus = "API key not available";
            }
        }
        catch (Exception ex)
        {
            S1DiagnosticsStatus = $"Error: {ex.Message}";
            MessageBox.Show($"Error invalidating device ID: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
            IsLoadingS1Diagnostics = false;
        }
    }

    /// <summary>
    /// SHA-256 of the UTF-8 bytes, Base64-encoded into a 44-character string, so it matches only
    /// stored ApiKeyHash values produced the same way.
    /// </summary>
    private static string HashApiKey(string apiKey)
    {
        using (var sha256 = SHA256.Create())
        {
            var bytes = Encoding.UTF8.GetBytes(apiKey);
            var hash = sha256.ComputeHash(bytes);
            return Convert.ToBase64String(hash);
        }
    }

    #endregion
}
