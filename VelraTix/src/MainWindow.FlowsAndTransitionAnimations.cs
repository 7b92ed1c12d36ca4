/*
 * Drives the widget's main window: the main button toggles an active flow, the settings window,
 * the web views or the details window, and separate entry points open the notes and health-check
 * flows. The notes and health-check flows freeze the session patient while they are open and
 * unfreeze it when they close. A forward and a reverse storyboard reshape the widget while a panel
 * occupies it, and a size change deferred during that time is applied when the reverse finishes. A
 * two-second timer shows or hides the window depending on which processes are running. On load the
 * window seeds the organisation, reads cached data when offline and starts a delayed sync;
 * Authenticate tries a cached token before falling back to organisation, person and sign-in calls.
 * Shared flags such as _updateAvailable, _waitingForAuth and _isLoading carry state between these
 * steps.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using VelraTix.Models;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.HealthCheck.Windows;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Window = System.Windows.Window;

namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{
    /// <summary>
    /// Handles a main-button press as a toggle, checked in order: an active flow, then an open
    /// settings window, then the web views in web mode, and the details window otherwise.
    /// </summary>
    private void ExecuteButtonPlusAction()
    {
        // The nudge is hidden on every press, whichever branch runs afterwards.
        NudgeButton.Visibility = Visibility.Hidden;

        // An active flow is checked first: recording stops, the flow flag clears, its window
        // closes, the patient is unfrozen and the widget returns to its closed look.
        if (windowService.InFlow)
        {
            windowService.IsRecording = false;
            windowService.InFlow = false;
            windowService.CloseWindow();
            _sessionManager.UnFreezePatient();
            CloseTransitionAnimation();
        }
        else
        {
            // Panels are managed only while no settings window is held; with one held, the press
            // only closes it.
            if (systemSettingsWindow == null)
            {
                if (_showVelraTixWeb)
                {
                    // If the web view is open but was hidden when the button went down, the press
                    // brings it to the front and returns without closing it or tracking an event.
                    if (_fatController.IsVelraTixWebViewOpen && _webViewWasHiddenAtPressTime)
                    {
                        _fatController.BringVelraTixWebViewToFront();
                        return;
                    }

                    // With either web view open, the press closes both and returns, so a second
                    // press on a visible view toggles it off.
                    if (_fatController.IsVelraTixWebViewOpen || _fatController.IsExternalReferralWebViewOpen)
                    {
                        _fatController.CloseExternalReferralWebView();
                        _fatController.CloseVelraTixWebView();
                        _joy?.TrackEvent(new Core.Models.AmplitudeItem("jc_details_window_closed",
                            _apiService?.ClinicalSystem.ToString(), ""));
                        return;
                    }

                    // A window named IntercomChatWindow, if one is open, is closed before the web
                    // view is shown.
                    var intercomWindow = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x.Name.Equals("IntercomChatWindow"));
                    intercomWindow?.Close();

                    _fatController.ShowVelraTixWebView();
                    _joy?.TrackEvent(new Core.Models.AmplitudeItem("jc_details_window_opened",
                        _apiService?.ClinicalSystem.ToString(), ""));
                }
                else if (!_fatController.IsDetailsWindowOpen)
                {
                    // Same step as in the web branch, here before the details window opens.
                    var intercomWindow = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x.Name.Equals("IntercomChatWindow"));
                    intercomWindow?.Close();

                    ShowDetailsWindow();
                    _joy?.TrackEvent(new Core.Models.AmplitudeItem("jc_details_window_opened",
                        _apiService?.ClinicalSystem.ToString(), ""));
                }
                else
                {
                    // Closing the details window also clears a pending update flag along with its
                    // nudge.
                    if (_updateAvailable)
                    {
                        NudgeButton.Visibility = Visibility.Hidden;
                        _updateAvailable = false;
                    }

                    _fatController.CloseDetailsWindow();

                    // Companion windows are closed only when the window service reports them open.
                    if (windowService.WindowIsOpen<ExternalReferralWindow>())
                        windowService.CloseWindow<ExternalReferralWindow>();

                    if (windowService.WindowIsOpen<HealthCheckWindow>())
                        windowService.CloseWindow<HealthCheckWindow>();

                    // Keeps detailWindowOpen in step with the closed details window.
                    detailWindowOpen = false;
                }
            }
            else
            {
                systemSettingsWindow?.Close();
            }
        }
    }

    /// <summary>
    /// Both arguments default to null and are passed to _fatController.ShowDetailsWindow unchanged.
    /// </summary>
    public void ShowDetailsWindow(Type viewModelType = null, Listing listing = null)
        => _fatController.ShowDetailsWindow(viewModelType, listing);

    /// <summary>
    /// Opens or closes the notes flow, but only when the organisation's feature flags enable it.
    /// </summary>
    private void StartJoyNotesFlow()
    {
        var flags = _sessionManager.OrganizationSettings?.FeatureFlags;
        // Comparing with true treats missing organisation settings or flags as off, so the method
        // returns at the gate.
        var notesGatedOn = flags?.JoyTranscriberEnabled == true;

        if (!notesGatedOn)
        {
            _logger?.LogInformation(
                "[MainWindow:StartJoyNotesFlow] => JoyNotes flow gated off — JoyTranscriberEnabled is false");
            return;
        }

        // The timestamp is saved before the toggle, so it is recorded on both opening and closing.
        UserDataSettings.LastOpenedWidgetAt = DateTime.Now;
        UserDataSettings.SaveSettings(_serviceProvider);

        // A true result from RecordingWindowOpen(true) sends the press down the closing path.
        if (RecordingWindowOpen(true))
        {
            if (UserDataSettings.SpecialtyRoleSelected)
            {
                var recordingViewModel = _serviceProvider.GetRequiredService<NotesRecordingViewModel>();
                // A recording that is still in progress is finished before the summary is deleted.
                if (recordingViewModel.RecordingState != VelraTix.Core.Enums.RecordingState.None)
                {
                    recordingViewModel.FinishRecording();
                }
                consultationManager.DeleteSummary();
                _joy?.TrackEvent(new VelraTix.Core.Models.AmplitudeItem("jc_notes_closed", _apiService?.ClinicalSystem.ToString(), ""));
            }
            else
            {
                _joy?.TrackEvent(new VelraTix.Core.Models.AmplitudeItem("jc_notes_welcome_page_closed", _apiService?.ClinicalSystem.ToString(), ""));
            }
            // Reverses the freeze set when the notes window was opened.
            _sessionManager.UnFreezePatient();
        }
        else
        {
            // The selected specialty role decides whether the recording window or the welcome page
            // opens.
            if (UserDataSettings.SpecialtyRoleSelected)
            {
                windowService.ShowWindow<NotesRecordingWindow>(true, overrideParent: true);
                _joy?.TrackEvent(new VelraTix.Core.Models.AmplitudeItem("jc_notes_opened", _apiService?.ClinicalSystem.ToString(), ""));
            }
            else
            {
                windowService.ShowWindow<NotesWelcomePageWindow>(true, overrideParent: true);
                _joy?.TrackEvent(new VelraTix.Core.Models.AmplitudeItem("jc_notes_welcome_page_opened", _apiService?.ClinicalSystem.ToString(), ""));
            }

            // An open details window is closed when the notes window opens.
            if (windowService.WindowIsOpen<DetailsWindow>())
            {
                windowService.CloseWindow<DetailsWindow>();
            }

            if (_updateAvailable)
            {
                NudgeButton.Visibility = Visibility.Hidden;
                _updateAvailable = false;
            }

            // The patient stays frozen while the notes window is open; the closing branch
            // unfreezes it.
            _sessionManager.FreezePatient();
        }

        // Cleared on both paths past the gate, but not when the gate returns early.
        isFirstLoad = false;
    }

    /// <summary>
    /// Freezes the patient, shows the health-check window and unfreezes the patient once that
    /// window closes.
    /// </summary>
    private void StartHealthCheckFlow()
    {
        _sessionManager.FreezePatient();

        windowService.ShowWindow<HealthCheckWindow>(false, overrideParent: true);

        // The handler is registered after ShowWindow, and each call to this method registers
        // another one.
        windowService.AddClosingEvent<HealthCheckWindow>((_, _) =>
        {
            _sessionManager.UnFreezePatient();
        });

        _joy?.TrackEvent(new VelraTix.Core.Models.AmplitudeItem("jc_health_check_opened", _apiService?.ClinicalSystem.ToString(), ""));
    }

    /// <summary>
    /// Hides the settings, help and nudge icons and drops the pending update flag, so the nudge
    /// cannot return from that flag.
    /// </summary>
    private void OnHideWidgetIconsRequested(object sender, EventArgs e)
    {
        SettingsIcon.Visibility = Visibility.Hidden;
        HelpIcon.Visibility = Visibility.Hidden;
        NudgeButton.Visibility = Visibility.Hidden;
        _updateAvailable = false;

    }

    /// <summary>
    /// Any of the three widget-owned views currently occupying the main window.
    /// </summary>
    private bool IsWidgetPanelOpen =>
        _fatController.IsDetailsWindowOpen ||
        _fatController.IsVelraTixWebViewOpen ||
        _fatController.IsExternalReferralWebViewOpen;

    /// <summary>
    /// Starts the open animation, then waits until the dispatcher is idle. If a panel is open by
    /// then, the storyboard jumps straight to its open point.
    /// </summary>
    private void OnShowTransitionAnimationRequested(object sender, EventArgs e)
    {
        ShowTransitionAnimation();

        Dispatcher.BeginInvoke(new Action(() =>
        {
            if (IsWidgetPanelOpen)
                SeekOpenTransitionAnimationEnd();
        }), DispatcherPriority.ApplicationIdle);
    }

    private void OnCloseTransitionAnimationRequested(object sender, EventArgs e)
    {
        CloseTransitionAnimation();
    }

    /// <summary>
    /// Reshapes the widget for the open state and starts the forward storyboard.
    /// </summary>
    public void ShowTransitionAnimation()
    {
        // Medium gets four equal 25 corners; every other size keeps its shape but hides the body
        // text.
        if (SystemSettingsData.WidgetSize == SystemSettingsSize.Medium)
        {
            OuterBorder.CornerRadius = new CornerRadius(25, 25, 25, 25);
        }
        else
        {
            txtBody.Visibility = Visibility.Hidden;
        }

        DotsGrid.Visibility = Visibility.Hidden;

        // The second argument makes the storyboard controllable, which the later Seek and Remove
        // calls on it depend on.
        _forwardStoryboard.Begin(this, true);
    }

    private void SeekOpenTransitionAnimationEnd()
    {
        // Called right after Begin by SyncWidgetTransitionAnimation and by the idle callback, so
        // the widget lands at the 0.5-second point instead of playing from the start.
        _forwardStoryboard.Seek(TimeSpan.FromSeconds(0.5));
    }

    /// <summary>
    /// Keeps the visual look (animation state) in sync with whether a widget-owned view
    /// is occupying the main window.
    /// </summary>
    private void SyncWidgetTransitionAnimation()
    {
        if (IsWidgetPanelOpen)
        {
            // Begin restarts the forward storyboard, so the seek must follow it, not come before
            // it.
            ShowTransitionAnimation();
            SeekOpenTransitionAnimationEnd();
        }
        else
        {
            CloseTransitionAnimation();
        }
    }

    /// <summary>
    /// Runs when the reverse storyboard finishes, and applies a size change that was put off while
    /// a panel was open.
    /// </summary>
    private void ReverseAnimation_Completed(object sender, EventArgs e)
    {
        // Removing the forward storyboard releases the properties it animated, so they fall back
        // to their base values.
        _forwardStoryboard.Remove(this);

        /// If the size changed while a view was open, the ManageWidgetSize call was
        /// deferred. Now that the shrink animation has finished, apply the new size.
        if (_sizeChangedWhilePanelOpen)
        {
            // The flag is cleared before ManageWidgetSize runs, so one deferred change is applied
            // once.
            _sizeChangedWhilePanelOpen = false;
            ManageWidgetSize();
        }
    }

    /// <summary>
    /// Restores the closed look: the reverse storyboard plays while the dots and Medium text
    /// reappear at once, not at the end of the animation.
    /// </summary>
    public void CloseTransitionAnimation()
    {
        _reverseStoryboard.Begin(this, true);

        DotsGrid.Visibility = Visibility.Visible;

        if (SystemSettingsData.WidgetSize == SystemSettingsSize.Medium)
        {
            txtBody.Visibility = Visibility.Visible;
            // Restores the Medium shape of 20 corners with a square bottom-right corner, in place
            // of the four 25 corners set on open.
            OuterBorder.CornerRadius = new CornerRadius(20, 20, 0, 20);
        }
    }

    /// <summary>
    /// Each open panel is moved to follow the main window; the details window gets Width while the
    /// web views get ActualWidth.
    /// </summary>
    private void MainWindow_OnLocationChanged(object sender, EventArgs e)
    {
        if (_fatController.IsDetailsWindowOpen)
            _fatController.UpdateDetailsWindowPosition(Top, Left, Width);

        if (_fatController.IsVelraTixWebViewOpen)
            _fatController.UpdateVelraTixWebViewPosition(Top, Left, ActualWidth);

        if (_fatController.IsExternalReferralWebViewOpen)
            _fatController.UpdateExternalReferralWebViewPosition(Top, Left, ActualWidth);
    }

    #region Process Watcher
    /// <summary>
    /// Checks the organization setting first, then falls back to AppSettings.
    /// </summary>
    private bool IsProcessWatcherEnabled()
    {
        /// Check organization setting first (from server via OrganizationSettings)
        if (_sessionManager.OrganizationSettings?.FeatureFlags?.EnableProcessWatcher == true)
            return true;

        /// Fall back to AppSettings
        return bool.TryParse(ConfigurationManager.AppSettings["FeatureFlags:EnableProcessWatcher"], out bool configEnabled) && configEnabled;
    }

    /// <summary>
    /// The timer ticks every two seconds on the dispatcher thread. The enable check runs on every
    /// tick, so a flag change takes effect without restarting the timer.
    /// </summary>
    private void StartProcessWatcher()
    {
        _processWatchTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
        _processWatchTimer.Tick += (_, _) =>
        {
            try
            {
                if (!IsProcessWatcherEnabled())
                    return;

                // A clinical system counts as running when a process under one of three names has
                // a main window whose title contains that system's name, ignoring case.
                bool systmOneRunning = Process.GetProcessesByName("javaw")
                    .Concat(Process.GetProcessesByName("java"))
                    .Concat(Process.GetProcessesByName("SystmOne"))
                    .Any(p => p.MainWindowTitle.Contains("SystmOne", StringComparison.OrdinalIgnoreCase));

                // The pattern has no anchors and is case-sensitive, so any process name containing
                // it matches; the host-client name must match exactly, ignoring case.
                bool altatecRunning = Process.GetProcesses().Any(p =>
                    Regex.IsMatch(p.ProcessName, "PrivoFen")
                    || p.ProcessName.Equals("Altatec.Host.Client", StringComparison.OrdinalIgnoreCase));

                // A detected process shows the window only if it is hidden, and leaves it
                // minimized. With no process detected, HideMainWindow runs and logs on every tick.
                if (systmOneRunning || altatecRunning)
                {
                    if (!WidgetVisible)
                    {
                        _logger?.LogInformation("[MainWindow:ProcessWatcher] => Clinical system process detected, showing MainWindow");
                        ShowMainWindow();
                        WindowState = WindowState.Minimized;
                    }
                }
                else
                {
                    _logger?.LogInformation("[MainWindow:ProcessWatcher] => No clinical system process detected, hiding MainWindow");
                    HideMainWindow();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the timer keeps running and the next tick tries again.
                _logger?.LogWarning(ex, "[MainWindow:ProcessWatcher] => Error checking clinical system processes");
            }
        };
        _processWatchTimer.Start();
    }
    #endregion

    #region Authentication
    /// <summary>
    /// Starts the trigger host, seeds the organisation in web mode, loads cached data when offline
    /// and schedules a startup sync on background tasks.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // The server-driven proactive-care triggers start once this window, the one their
        // presenter prepares and presents on, is loaded; the host stays inert when the flag is off.
        _serviceProvider.GetService<VelraTix.ProactiveAlert.ProactiveAlertTriggerHost>()?.Start();

        /// When web mode is active and no organization is known yet, seed the org from the
        /// bootstrap config so OrganizationSettings and FeatureFlags can load.
        if (_showVelraTixWeb
            && _sessionManager.CurrentOrganization == null
            && !string.IsNullOrWhiteSpace(_bootstrapJoyOrganizationId)
            && !string.IsNullOrWhiteSpace(_bootstrapJoyOrganizationCode))
        {
            // The organisation is built from just the bootstrap code and id, and only when both
            // are non-blank and none is held yet.
            _logger?.LogInformation(
                "[MainWindow:Window_Loaded] => Seeding Joy org from bootstrap config (Code={Code}, NorriFen={NorriFen}) for headless OrganizationSettings.",
                _bootstrapJoyOrganizationCode, _bootstrapJoyOrganizationId);
            _sessionManager.UpdateOrganization(new ClinicalSystemOrganisation
            {
                Code = _bootstrapJoyOrganizationCode,
                NorriFen = _bootstrapJoyOrganizationId
            });
        }

        /// Load cached user and patient when starting without connectivity
        if (_connectivityService?.IsOnline == false && _apiService is PlatformServices.AltatecApiService altatecService)
        {
            // Cached loading runs off the UI thread and only for the ALTATEC service; its errors are
            // logged and never reach the window.
            _ = Task.Run(async () =>
            {
                try
                {
                    _logger?.LogInformation("[MainWindow:Window_Loaded] => Offline detected, loading cached ALTATEC user and patient");

                    // User details load first; the patient load then depends on the organisation
                    // having a NorriFen after that step.
                    await altatecService.LoadUserDetails();

                    /// Only load patient if we have a valid organization (with NorriFen)
                    if (_sessionManager.CurrentOrganization != null &&
                        !string.IsNullOrEmpty(_sessionManager.CurrentOrganization.NorriFen))
                    {
                        _logger?.LogInformation("[MainWindow:Window_Loaded] => Organization restored with NorriFen: {NorriFen}, loading patient", _sessionManager.CurrentOrganization.NorriFen);

                        await altatecService.LoadPatientDetails();
                        
                        _logger?.LogInformation("[MainWindow:Window_Loaded] => Cached user and patient loaded");
                    }
                    else
                    {
                        _logger?.LogWarning("[MainWindow:Window_Loaded] => Organization or NorriFen not available after loading user, skipping patient load");
                    }
                }
                catch (Exception ex)
                {
                    _logger?.LogError(ex, "[MainWindow:Window_Loaded] => Error loading cached data on startup");
                }
            });
        }

        /// Trigger startup sync after window is fully loaded (only if online and MidaTo available)
        _ = Task.Run(async () =>
        {
            try
            {
                // The sync waits three seconds after load. It then runs only when both IsOnline
                // and IsMidaToAvailable are true, so a null connectivity service skips it.
                await Task.Delay(3000);

                /// Check connectivity before startup sync
                if (_connectivityService?.IsOnline == true && _connectivityService?.IsMidaToAvailable == true)
                {
                    _logger?.LogInformation("[MainWindow:Window_Loaded] => Checking for pending referrals on startup");
                    await _joy.TriggerStartupSyncAsync();
                    _logger?.LogInformation("[MainWindow:Window_Loaded] => Startup sync completed");
                }
                else
                {
                    _logger?.LogInformation("[MainWindow:Window_Loaded] => Skipping startup sync - connectivity not available");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the exception itself.
                _logger?.LogError("[MainWindow:Window_Loaded] => Error during startup sync: {Message}", ex.Message);
            }
        });
    }

    /// <summary>
    /// Activation keeps the window topmost, then brings the web view forward at Input priority,
    /// after the activation itself has been handled.
    /// </summary>
    private void Window_Activated(object sender, EventArgs e)
    {
        ((Window)sender).Topmost = true;

        Dispatcher.BeginInvoke(new Action(() =>
        {
            _fatController.BringVelraTixWebViewToFront();
        }), DispatcherPriority.Input);
    }

    /// <summary>
    /// Deactivation also sets Topmost to true, so the window stays above others when focus leaves
    /// it.
    /// </summary>
    private void Window_Deactivated(object sender, EventArgs e)
    {
        ((Window)sender).Topmost = true;
    }

    private async Task RegisterWithDialog()
    {

    }

    /// <summary>
    /// Tries the cached token first. If that fails, it ensures an organisation, then creates a
    /// person or signs in, depending on whether the person already exists.
    /// </summary>
    private async Task Authenticate()
    {
        /// User must be set before calling this
        if (_sessionManager.CurrentUser == null)
        {
            _logger.LogInformation("[MainWindow:Authenticate] => Skipped — no CurrentUser yet");
            return;
        }

        _logger.LogInformation(
            "[MainWindow:Authenticate] => Entry user={User}, org={Org}, norriFen={NorriFen}, system={System}",
            _sessionManager.CurrentUser.Identifier,
            _sessionManager.CurrentOrganization?.Code ?? "<null>",
            _sessionManager.CurrentOrganization?.NorriFen ?? "<null>",
            _apiService?.ClinicalSystem.ToString() ?? "<null>");

        /// Try refreshing the cached token first.
        if (await LoadAuthToken())
        {
            _logger.LogInformation("[MainWindow:Authenticate] => Signed in from cached access_token");

            /// Resolve a missing NorriFen as a fallback so the cached-token path
            /// doesn't leave OrganizationSettings unable to load.
            if (_sessionManager.CurrentOrganization != null
                && string.IsNullOrEmpty(_sessionManager.CurrentOrganization.NorriFen)
                && !string.IsNullOrEmpty(_sessionManager.CurrentOrganization.Code))
            {
                // The NorriFen is looked up from the clinical system and org code; an empty result
                // leaves the organisation without one, and only a warning is logged.
                var joyOrgCode = _sessionManager.CurrentOrganization?.Code;
                var resolvedNorriFen = await _joy.GetNorriFenWithCache(_apiService.ClinicalSystem, joyOrgCode);
                if (!string.IsNullOrEmpty(resolvedNorriFen))
                {
                    _sessionManager.UpdateOrganizationNorriFen(resolvedNorriFen);
                    _logger.LogInformation(
                        "[MainWindow:Authenticate] => Resolved NorriFen={NorriFen} for org={Code} (cached-token path)",
                        resolvedNorriFen, joyOrgCode);
                }
                else
                {
                    _logger.LogWarning(
                        "[MainWindow:Authenticate] => Could not resolve NorriFen for org={Code} on cached-token path — OrganizationSettings will not load",
                        joyOrgCode);
                }
            }

            /// Mirror email from Joy so the UI shows the real address.
            await PopulateUserEmailFromJoyAsync();
            return;
        }

        /// Token refresh failed — fall back to full registration
        /// Ensure organization exists
        if (string.IsNullOrEmpty(_sessionManager.CurrentOrganization?.NorriFen))
        {
            // A failed organisation creation ends the method before _waitingForAuth is set.
            if (!await CreateOrganisation())
            {
                return;
            }
        }

        // A call that arrives while another is between its awaits returns here instead of creating
        // the person twice.
        if (_waitingForAuth)
        {
            /// Prevent duplicate calls to CreatePerson due to event overlap
            return;
        }

        // Set before the first await below, so the guard is in place for the whole registration
        // step.
        _waitingForAuth = true;

        /// Check if this is a fresh user
        if (!await CheckPersonExists())
        {
            // The account-created event is tracked only when person creation succeeds.
            if (await CreatePersonWithToken(_sessionManager.CurrentUser.Email))
            {
                await _joy.TrackEvent(new Core.Models.AmplitudeItem("jc_account_created", _apiService.ClinicalSystem.ToString(), ""));
            }
        }
        else
        {
            await SignInWithToken();
        }

        // A non-null AuthToken after either path counts as a successful sign-in.
        if (AuthToken != null)
        {
            _joy.TrackEvent(new Core.Models.AmplitudeItem("jc_account_signed_in", _apiService.ClinicalSystem.ToString(), ""));

            /// Same as above.
            await PopulateUserEmailFromJoyAsync();
        }

        _waitingForAuth = false;
    }

    /// <summary>
    /// Fetches the <see cref="User"/> from Joy <c>/person_details</c> and sets
    /// <see cref="User.Email"/> / <see cref="User.GeneratedEmail"/> when the backend returns an address.
    /// </summary>
    private async Task PopulateUserEmailFromJoyAsync()
    {
        // Both a current user and a non-empty token are needed; without them the call to the
        // backend is skipped.
        if (_sessionManager.CurrentUser == null || string.IsNullOrEmpty(AuthToken))
        {
            return;
        }

        try
        {
            var fromJoy = await _joy.FetchPersonDetails();
            // Email and GeneratedEmail are overwritten together, and only when the returned email
            // is non-blank; otherwise the existing values stay.
            if (fromJoy != null && !string.IsNullOrWhiteSpace(fromJoy.Email))
            {
                _sessionManager.CurrentUser.Email = fromJoy.Email;
                _sessionManager.CurrentUser.GeneratedEmail = fromJoy.GeneratedEmail;
                _logger.LogInformation(
                    "[MainWindow:Authenticate] => User email set from Joy /person_details (generated={Generated})",
                    fromJoy.GeneratedEmail);
            }
            else
            {
                _logger.LogInformation(
                    "[MainWindow:Authenticate] => Joy /person_details returned no email");
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(
                ex,
                "[MainWindow:Authenticate] => Failed to fetch user email from Joy /person_details");
        }
    }

    private async Task LoadInsights()
    {
        try
        {
            // With no current patient, an empty Patient is passed instead of null.
            await _joy.GetInsights(_sessionManager.CurrentPatient ?? new Patient());
        }
        catch (Exception e)
        {
            // Any failure is shown to the user in a message box rather than rethrown.
            MessageBox.Show(e.Message);
        }
        
    }

    /// <summary>
    /// Swaps the button image for a loading animation whose size matches the widget.
    /// </summary>
    public void ShowLoadingAnimation()
    {
        // Medium keeps its triangle and dots; every other size hides them while loading.
        if (SystemSettingsData.WidgetSize != SystemSettingsSize.Medium)
        {
            TriangleGrid.Visibility = Visibility.Hidden;
            DotsGrid.Visibility = Visibility.Hidden;
        }

        ButtonImage.Visibility = Visibility.Hidden;

        switch (SystemSettingsData.WidgetSize)
        {
            case SystemSettingsSize.Small:
            case SystemSettingsSize.Large:
            case SystemSettingsSize.XL:
                LoadingAnimationSmall.Visibility = Visibility.Visible;
                break;
            // Medium and any value not listed above fall through to the large animation.
            default:
            case SystemSettingsSize.Medium:
                LoadingAnimationLarge.Visibility = Visibility.Visible;
                break;

        }
    }

    /// <summary>
    /// Undoes ShowLoadingAnimation; both animations are hidden whatever the size, so it is harmless
    /// to call when neither is showing.
    /// </summary>
    public void HideLoadingAnimation()
    {
        if (SystemSettingsData.WidgetSize != SystemSettingsSize.Medium)
        {
            TriangleGrid.Visibility = Visibility.Visible;
            DotsGrid.Visibility = Visibility.Visible;
        }

        ButtonImage.Visibility = Visibility.Visible;
        LoadingAnimationSmall.Visibility = Visibility.Hidden;
        LoadingAnimationLarge.Visibility = Visibility.Hidden;
    }
    #endregion

    #region Prerequisite loaded checks
    /// <summary>
    /// Loads the organisation settings if needed, then the listings, while _isLoading marks a load
    /// as in progress.
    /// </summary>
    private async Task LoadSavedServices()
    {
        /// Prevent overlapped loads
        _isLoading = true;

        // Organisation settings are fetched only when none is held. Listings load in either case,
        // with a null NorriFen when no organisation is known.
        try
        {
            // Organisation settings are fetched only when no organisation is held; listings load
            // in either case, with a null NorriFen if none is known.
            if (!_sessionManager.HasOrganization)
            {
                await FetchOrganizationSettings();
            }

            await _listingsService.LoadListingsAsync(_sessionManager.CurrentOrganization?.NorriFen);
        }
        catch (Exception e)
        {
            // Failures are shown in a message box, so execution still reaches the flag reset
            // below.
            System.Windows.MessageBox.Show(e.Message);
        }

        // Reset on both success and failure, because the catch above handles every exception.
        _isLoading = false;
    }

    #endregion
}
