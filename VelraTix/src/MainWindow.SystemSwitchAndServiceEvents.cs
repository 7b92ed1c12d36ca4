using VelraTix.Core;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Events;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;
using VelraTix.Diagnostics;
using VelraTix.ProactiveAlert;
using VelraTix.PlatformServices;
using VelraTix.Altatec;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SystmOne;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using System;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using VelraTix.ConsultationManager.Interface;
using Newtonsoft.Json;
using Serilog;
using VelraTix.ClinicalObserver;
using ClinicalSystem = VelraTix.Core.Enums.ClinicalSystem;

namespace VelraTix
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml.
    /// </summary> 
    public partial class MainWindow : Window, IMainWindow
    {
        private void UpdateContextMenu(string menuType = null)
        {
            System.Drawing.Bitmap tickImageBitmap = global::VelraTix.Properties.Resources.tick;

            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            var contextMenu = new ContextMenuStrip();

            // This reduced menu appears while the service is paused because several clinical
            // system instances were found. It offers no system switch, key resets or cache
            // clearing, only logging, support, updates, restart and quit.
            if (menuType == "multiple_instance_restart")
            {
                contextMenu.Items.Add("Log a fault", null, (sender, args) =>
                {
                    // The fault upload runs on the thread pool so the tray click returns at once.
                    // The thank-you box below is shown straight away rather than after the upload
                    // finishes.
                    Task.Run(async () => {
                        await this.DoLogSubmit(false);
                    });

                    System.Windows.MessageBox.Show("A fault has been logged with Joy, thank you!", "Log a fault", MessageBoxButton.OK, MessageBoxImage.Information);
                });
                contextMenu.Items.Add("Contact Support", null, LaunchIntercom);
                contextMenu.Items.Add("-");
                contextMenu.Items.Add("Check for updates", null, (sender, args) =>
                {
                    App app = ((App)System.Windows.Application.Current);
                    app.LaunchUpdater();
                });

                contextMenu.Items.Add("Restart", null, this.RestartWithPopup);
                contextMenu.Items.Add("Quit", null, this.CloseVelraTix);
                contextMenu.Items.Add("-");
                contextMenu.Items.Add($"v{VelraTix.Core.Helpers.SystemHelpers.GetInformationalVersion()}").Enabled = false;
            }
            else
            {
                if (OffersTraySystemSwitch(_apiService))
                {
                    // The tick compares exact runtime types, so it marks only the system whose
                    // service class is exactly AltatecApiService or S1ApiService.
                    contextMenu.Items.Add("ALTATEC", null, SwitchToAltatec).Image = _apiService.GetType() == typeof(AltatecApiService) ? tickImageBitmap : null;
                    contextMenu.Items.Add("SystmOne", null, SwitchToSystmOne).Image = _apiService.GetType() == typeof(S1ApiService) ? tickImageBitmap : null;
                    contextMenu.Items.Add("-");
                }

                contextMenu.Items.Add("Log a fault", null, async (sender, args) =>
                {
                    Task.Run(async () => {
                        await this.DoLogSubmit(false);
                    });
                });

                contextMenu.Items.Add("Open Log Location", null, (sender, args) =>
                {
                    // The folder is created first so Explorer always opens a real path, even
                    // before any log has been written.
                    var logsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Logs");
                    if (!Directory.Exists(logsDir))
                    {
                        Directory.CreateDirectory(logsDir);
                    }

                    Process.Start("explorer.exe", logsDir);
                });

                contextMenu.Items.Add("Reset Joy Key", null, async (sender, args) =>
                {
                    var messageBox = new SharedPlatformLibrary.Controls.MessageBoxYesNoDialog(this, WindowOpenPosition.Centre)
                    {
                        MessageTitle = "Reset Joy Key",
                        Message = "You are about to reset your key with the MidaTo, this will cause VelraTix to restart. Are you sure you want to continue?",
                        YesText = "Yes",
                        NoText = "No"
                    };
                    messageBox.ShowDialog();

                    if (messageBox.YesPressed == true)
                    {
                        //reset everything
                        await this.LoadAuthToken(true);

                        // A short pause after the token reset and before the tray icon is disposed
                        // and the app restarts.
                        await Task.Delay(300);
                        this.Restart(sender, args);
                    }
                });
                contextMenu.Items.Add("Contact Support", null, LaunchIntercom);
                contextMenu.Items.Add("Reset Widget Position", null, this.ResetWidgetPosition);

                if (_showVelraTixWeb)
                {
                    contextMenu.Items.Add("Clear VelraTix Web cache", null, async (sender, args) =>
                    {
                        var messageBox = new SharedPlatformLibrary.Controls.MessageBoxYesNoDialog(this, WindowOpenPosition.Centre)
                        {
                            MessageTitle = "Clear VelraTix Web cache",
                            Message = "Clearing the VelraTix Web cache will sign you out of the in-app browser and restart VelraTix. Continue?",
                            YesText = "Yes",
                            NoText = "No"
                        };
                        messageBox.ShowDialog();

                        // Only an explicit Yes goes ahead. Closing the dialog leaves YesPressed
                        // not true, and nothing is cleared.
                        if (messageBox.YesPressed == true)
                        {
                            //stop anything holding the WebView2 user data folder open. The
                            //externalreferral view is pooled and only released on close, so its
                            //browser process squats on the folder and the delete below loses every
                            //time with "Access to the path ... is denied".
                            _fatController.DestroyVelraTixWebView();
                            _fatController.CloseExternalReferralWebView();

                            // This gives the WebView2 browser processes time to exit and release
                            // the user data folder before the delete.
                            await Task.Delay(300);
                            // Clearing is best effort. A failed delete is logged, and the restart
                            // below still happens.
                            try
                            {
                                var webView2UserDataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "WebView2");
                                if (Directory.Exists(webView2UserDataPath))
                                {
                                    Directory.Delete(webView2UserDataPath, true);
                                    _logger?.LogInformation("[MainWindow:ClearVelraTixWebCache] => Deleted WebView2 user data folder at {Path}", webView2UserDataPath);
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger?.LogWarning(ex, "[MainWindow:ClearVelraTixWebCache] => Could not delete WebView2 user data folder at {Path}", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "WebView2"));
                            }

                            this.Restart(sender, args);
                        }
                    });
                }
                contextMenu.Items.Add("-");

                // The ALTATEC key reset is offered only when a service exists and the active clinical
                // system is ALTATEC.
                if (_apiService != null && _clinicalManager.ClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.ALTATEC)
                {
                    contextMenu.Items.Add("Reset ALTATEC Key", null, async (sender, args) =>
                    {
                        var messageBox = new SharedPlatformLibrary.Controls.MessageBoxYesNoDialog(this, WindowOpenPosition.Centre)
                        {
                            MessageTitle = "Clinical System Re-authentication",
                            Message = "You are about to reset your authentication with ALTATEC, this will cause VelraTix to restart. Are you sure you want to continue?",
                            YesText = "Yes",
                            NoText = "No"
                        };
                        messageBox.ShowDialog();

                        if (messageBox.YesPressed == true)
                        {

                            //delete the hashed key cached file
                            string supplierId = ConfigurationManager.AppSettings["Altatec.SupplierId"];
                            string orgId = _clinicalManager.CurrentService.OrganisationId;
                            // The cached key file name joins three hashes: supplier id from app
                            // settings, current organisation id, and machine name. The name must
                            // match the one the key was saved under, or the delete misses it.
                            string fileName = $"{VelraTix.Altatec.Utils.Utilities.InsecureHash(supplierId)}{VelraTix.Altatec.Utils.Utilities.InsecureHash(orgId)}{VelraTix.Altatec.Utils.Utilities.InsecureHash(System.Environment.MachineName)}.dat";
                            VelraTix.Core.Helpers.Helpers.DeleteAltatecAuthenticationHash(fileName, false);

                            await _joy.TrackEvent(new AmplitudeItem("jc_altatec_authentication_reset", _apiService.ClinicalSystem.ToString(), _clinicalManager.CurrentService.OrganisationId));

                            await Task.Delay(300);
                            this.Restart(sender, args);
                        }
                    });

                }

                contextMenu.Items.Add("Check for updates", null, (sender, args) =>
                {
                    App app = ((App)System.Windows.Application.Current);
                    app.LaunchUpdater();
                });

                contextMenu.Items.Add("Restart", null, this.Restart);
                contextMenu.Items.Add("Quit", null, this.CloseVelraTix);
                contextMenu.Items.Add("-");
                contextMenu.Items.Add($"v{VelraTix.Core.Helpers.SystemHelpers.GetInformationalVersion()}").Enabled = false;
            }

            // The whole strip is rebuilt and replaces the previous one on each call. Callers rely
            // on this after a system switch or instance change, so ticks and items follow the
            // current state.
            m_notifyIcon.ContextMenuStrip = contextMenu;
        }

        private void RestartWithPopup(object sender, EventArgs e)
        {
            this.Restart(sender, e);
        }

        /// <summary>
        /// A stale mark-logs zip per past crash compounds into gigabytes that then
        /// arrive as a lifeless "Sending Log" report far too big to transfer. Clear
        /// them on start, and prune old dump folders, so they cannot build up.
        /// </summary>
        // Async state machine, not a blocking .Wait(): the XcService call awaits a preferences
        // resolve that itself posts back to the UI thread, so blocking here deadlocks startup.
        private async Task SweepAppDataAsync()
        {
            // Each sweep is wrapped on its own, so one failing does not skip the others. The
            // method contains no await, so all three run synchronously before the returned task
            // completes.
            Sweep("crash dump", () => FatController.PruneCrashDumps());
            Sweep("stale log upload", () => FatController.PruneStaleLogUpload());
            // ClearLogsCache returns nothing, so a default SweepResult is what gets logged for
            // this sweep.
            Sweep("xc cache", () => { XcService.ClearLogsCache(); return default; });
        }

        // A failed sweep must never stop startup: losing disk hygiene is fine, losing the widget is not.
        private void Sweep(string kind, Func<VelraTix.SharedPlatformLibrary.Diagnostics.SweepResult> sweep)
        {
            try
            {
                // sweep() runs while the log arguments are built, so its exceptions land in the
                // catch below.
                _logger.LogInformation("[MainWindow:SweepAppData] => {Kind} sweep removed {Result}", kind, sweep());
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "[MainWindow:SweepAppData] => {Kind} sweep failed", kind);
            }
        }

        private void CloseVelraTix(object sender, EventArgs e)
        {
            // The event is fired from an async void method and not awaited. Shutdown goes ahead
            // without waiting for it.
            this.SendAnonymousEvent("jc_application_closed_by_user");
            // Intent is noted before the hide, because the hide is what makes the close drop.
            VelraTix.Web.App.CloseOriginJournal.NoteShutdownRequest("tray menu: Close VelraTix");

            // Established process state, decided at startup in one place.
            if (VelraTix.Web.App.ClinicalStartupSignal.IsClinicalTakeoverStartup)
            {
                //MarkClosedByPerson BEFORE DisposeTrayIcon. Disposing the tray icon is an
                //asynchronous WM_CLOSE, so RecordShutdownRequested (fired mid-Shutdown by
                //MainApp's Window.Closed handler) was able to run before the icon's message
                //arrived and treat this tray close as a front-end drop. It then asked the
                //resident-host supervisor to relaunch the app, and that relaunch was vetoed as
                //"browser vanished" every time. Setting the intent flag first means
                //RecordShutdownRequested sees "close" regardless of message ordering, and closes
                //gracefully instead of raising an unhandled WM_QUIT dialog.
                VelraTix.Web.App.CloseOriginJournal.MarkClosedByPerson("tray menu: Close VelraTix");
                this.DisposeTrayIcon();

                // Backstop in case the shutdown stalls.
                VelraTix.Web.App.CloseOriginJournal.ExitIfShutdownStalls(TimeSpan.FromSeconds(15));
                System.Windows.Application.Current.Shutdown();
            }
            else
            {
                // Environment.Exit ends the process without the normal WPF shutdown, so Serilog is
                // flushed first to keep the last log entries.
                Log.CloseAndFlush();
                this.DisposeTrayIcon();
                Environment.Exit(0);
            }
        }

        private void ResetWidgetPosition(object sender, EventArgs e)
        {
            try
            {
                // Off-screen recovery: set to bottom-right of the working area at a comfortable margin from the taskbar.
                var workArea = System.Windows.SystemParameters.WorkArea;
                // Worked example: work area right 1920, bottom 1040, widget 300 by 200. That gives
                // Left = 1920 - 300 - 48 = 1572 and Top = 1040 - 200 - 48 = 792.
                const double Margin = 48;
                this.Left = workArea.Right - this.Width - Margin;
                this.Top = workArea.Bottom - this.Height - Margin;

                // A minimized window would stay out of sight at its new position, so it is
                // restored first.
                if (this.WindowState == WindowState.Minimized)
                {
                    this.WindowState = WindowState.Normal;
                }

                if (this.IsVisible)
                {
                    this.Activate();
                }

                //let the open details window know the widget has moved so it stays anchored to its left edge
                if (this._fatController.IsDetailsWindowOpen == true)
                {
                    this._fatController.UpdateDetailsWindowPosition(this.Top, this.Left, this.Width);
                }

                // Let the open in-app browser know the widget has moved so it stays anchored to its right edge.
                if (this._fatController.IsVelraTixWebViewOpen == true)
                {
                    this._fatController.UpdateVelraTixWebViewPosition(this.Top, this.Left, this.ActualWidth);
                }

                _logger?.LogInformation("[MainWindow:ResetWidgetPosition] => Widget position reset to bottom-right of screen");
                // Telemetry calls are null-conditional, so a reset before the tracker exists still
                // moves the window.
                _joy?.TrackEvent(new AmplitudeItem("jc_widget_position_reset_success", "", ""));
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[MainWindow:ResetWidgetPosition] => Error resetting widget position");
                _joy?.TrackEvent(new AmplitudeItem("jc_widget_position_reset_failed", "", ""));
            }
        }

        /// <summary>
        /// Handles a click on the SystmOne tray entry.
        /// </summary>
        private void SwitchToSystmOne(object sender, EventArgs e)
        {
            // Clicking the system already active does nothing. It must not stop and restart the
            // current service.
            if (_apiService.GetType() != typeof(S1ApiService))
            {
                this.SwitchSystem(VelraTix.Core.Enums.ClinicalSystem.SystmOne);
            }
        }

        private void SwitchToAltatec(object sender, EventArgs e)
        {
            if (_apiService.GetType() != typeof(AltatecApiService))
            {
                this.SwitchSystem(VelraTix.Core.Enums.ClinicalSystem.ALTATEC);
            }
        }

        private void LaunchIntercom(object sender, EventArgs e)
        {
            // The chat window is found by its XAML name. Renaming it would make this always open a
            // new one.
            var intercomWindow = System.Windows.Application.Current.Windows.Cast<System.Windows.Window>().FirstOrDefault(x => x.Name.Equals("IntercomChatWindow"));
            if (this.IsVisible)
            {
                //if detailswindow is not visible, update chat window position to be beside the widget
                if (_fatController.IsDetailsWindowOpen == false)
                {
                    this.windowService.ShowWindow<SharedPlatformLibrary.Chat.Windows.ChatWindow>();
                }
                else
                    this.windowService.ShowWindowLeftOfParent<DetailsWindow, SharedPlatformLibrary.Chat.Windows.ChatWindow>();
            }
            else if (intercomWindow == null)
            {

                var newchatWindow = new SharedPlatformLibrary.Chat.Windows.ChatWindow(_serviceProvider);
                System.Windows.Window childwindow = newchatWindow;

                childwindow.WindowStartupLocation = WindowStartupLocation.Manual;

                // Setting Topmost on and then off brings the window to the front without leaving
                // it pinned above other windows.
                childwindow.Topmost = true;
                childwindow.Topmost = false;
                childwindow.ShowInTaskbar = true;
                var workArea = System.Windows.SystemParameters.WorkArea;
                childwindow.Left = workArea.Right - childwindow.Width - 10;
                childwindow.Top = workArea.Bottom - childwindow.Height - 10;
                childwindow.Show();

                _joy?.TrackEvent(new AmplitudeItem("jc_intercom_opened", _apiService.ClinicalSystem.ToString(), ""));
            }
            else
            {
                intercomWindow.Topmost = true;
                intercomWindow.Topmost = false;

                VelraTix.SharedPlatformLibrary.UIHelpers.WindowFlasher.Flash(intercomWindow);
            }
        }

        private void Restart(object sender, EventArgs e)
        {
            this.SendAnonymousEvent("jc_application_restarted");
            this.DisposeTrayIcon();
            App app = ((App)System.Windows.Application.Current);
            app.Restart();
        }

        /// <summary>
        /// React to a change in the active clinical service: the MainWindow's
        /// _apiService field is promoted to the new service instance via
        /// a clear-and-add of event handlers.
        /// </summary>
        private void OnClinicalServiceChanged(object sender, ClinicalSystem system)
        {
            // The next call can mean another patient or another computer; a nudget from the old
            // session has no business appearing over it.
            CompleteLiveProactiveCareLoads("clinical_service_changed");
            // These cancellations run on the publisher's thread before the dispatcher hop.
            // Old-session alerts are therefore stopped even if the rebind below is skipped.
            _altatecJcwProactiveAlertAttempts.CancelActive();
            _proactiveCareTriagePreflights.CancelAll();
            CancelAndAbortModernAltatecForegroundPresentation();
            DismissAllProactiveCareNotifications();
            // And nothing remembered from the last one may resurface through it now.
            DropHeldProactiveCareNudges("clinical_service_changed");

            // Ensure handler runs on the WPF dispatcher in case publishers are off-thread.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    var newService = _clinicalManager.CurrentService;
                    // With no new service, or the same instance already bound, there is nothing to
                    // rebind. Going on would hook the same handlers twice.
                    if (newService == null || ReferenceEquals(newService, _apiService))
                    {
                        return;
                    }

                    _logger?.LogInformation("[MainWindow:OnClinicalServiceChanged] => Active system => {System}; re-binding _apiService {Old} => {New}",
                        system, _apiService?.GetType().Name ?? "<null>", newService.GetType().Name);

                    // Handlers come off the old instance before the field changes, and go onto the
                    // new one after. Each service is then wired exactly once.
                    ClearEventHandlers();
                    _apiService = newService;
                    AddEventHandlers();
                }
                catch (Exception ex)
                {
                    _logger?.LogError(ex, "[MainWindow:OnClinicalServiceChanged] => Error re-binding _apiService");
                }
            }));
        }

        private void SwitchSystem(ClinicalSystem system)
        {
            CompleteLiveProactiveCareLoads("clinical_service_changed");
            _altatecJcwProactiveAlertAttempts.CancelActive();
            _proactiveCareTriagePreflights.CancelAll();
            CancelAndAbortModernAltatecForegroundPresentation();
            // Drop on the way out: the open alert might belong to the session we are leaving.
            DismissAllProactiveCareNotifications();

            // Stop the S1 resilience monitor when leaving SystmOne.
            if (_apiService.ClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.SystmOne && system != VelraTix.Core.Enums.ClinicalSystem.SystmOne)
            {
                _logger?.LogInformation("[MainWindow:SwitchSystem] => Stopping S1ResilienceService");
                _s1ResillienceService?.Stop();
            }

            // Handlers are detached and the old service stopped before the manager switches. No
            // event from the outgoing system then reaches this window mid-switch.
            this.ClearEventHandlers(false);
            _apiService.Stop();
            _fatController.CloseDetailsWindow();
            this.HideMainWindow();

            consultationManager.System = system;
            _clinicalManager.SwitchService(system);
            // The field is read back from the manager after SwitchService. It always holds the
            // instance the manager now considers current.
            _apiService = _clinicalManager.CurrentService;

            //reset clinical status model
            this._clinicalSystemStatus = new ClinicalSystemStatus();

            //We can set the tray icon directly because it's on our thread
            this.m_notifyIcon.Text = $@"VelraTix {VelraTix.Core.Helpers.SystemHelpers.GetInformationalVersion()} - {_apiService.ClinicalSystem.ToString()}";

            // Handlers are attached before Start, so events raised while the new service starts
            // are not missed.
            this.AddEventHandlers(false);
            _apiService.Start();
            this.UpdateContextMenu();
            // Organisation settings belong to the previous system. They are cleared and the sync
            // timer restarted so they reload for the new one.
            _sessionManager.ClearOrganizationSettings();
            _logger?.LogInformation("[MainWindow:SwitchSystem] => Cleared cached organization settings, restarting timer for {System}", system);
            if (this.settingsSyncTimer != null)
            {
                this.settingsSyncTimer.Stop();
            }

            this.StartSettingsSync(500);

            // The change is published last, once the new service is running and the menu reflects
            // it.
            this.eventService.Publish(new ClinicalSystemChangedEventsArgs() { clinicalSystem = system });
        }


        /// <summary>
        /// Hide the widget window, and track and log the hiding.
        /// </summary>
        private void HideMainWindow()
        {
            // Already hidden: nothing is tracked or logged, so repeated calls do not inflate the
            // event count.
            if (!this.WidgetVisible)
            {
                return;
            }

            // The window service tracks this window, so ShowMainWindow's UnHideWindows shows it again.
            this.WidgetVisible = false;
            this.Hide();
            _joy.TrackEvent(new AmplitudeItem("jc_main_window_hidden", _apiService.ClinicalSystem.ToString(), "")).ConfigureAwait(false);
            _logger.LogInformation("[MainWindow:HideMainWindow] => ============= MainWindow hidden =============");
        }

        /// <summary>
        /// Show the widget window.
        /// </summary>
        private void ShowMainWindow()
        {
            if (this.WidgetVisible)
            {
                return;
            }

            // The standalone chat window is closed when the widget comes back. Chat is then
            // reopened beside the widget instead of twice.
            var infchatWindow = System.Windows.Application.Current.Windows.Cast<System.Windows.Window>().FirstOrDefault(x => x.Name.Equals("IntercomChatWindow"));
            if (infchatWindow != null)
            {
                infchatWindow.Close();
            }

            try
            {
                this.WidgetVisible = true;
                windowService.UnHideWindows();
                _joy.TrackEvent(new AmplitudeItem("jc_main_window_shown", _apiService?.ClinicalSystem.ToString(), "")).ConfigureAwait(false);
                _logger.LogInformation("[MainWindow:ShowMainWindow] => ============= MainWindow shown =============");
            }
            catch (Exception e)
            {
                _logger?.LogError("[MainWindow:ShowMainWindow] => Error showing main window: {Message} {StackTrace} {InnerException}", e.Message, e.StackTrace, e.InnerException);
            }
        }

        private void MidaToService_OnAuthFailed(object sender, EventArgs e)
        {
            // Only one recovery at a time, and none again within the cooldown.
            if (Interlocked.CompareExchange(ref _authFailedRecoveryRunning, 1, 0) != 0)
            {
                _logger?.LogDebug("[MainWindow:MidaToService_OnAuthFailed] Recovery already running, ignoring this 401");
                return;
            }

            if (DateTime.UtcNow - _authFailedRecoveredAt < AuthFailedRecoveryCooldown)
            {
                // The flag is released when skipping for the cooldown, so a 401 after the cooldown
                // can still recover.
                Interlocked.Exchange(ref _authFailedRecoveryRunning, 0);
                _logger?.LogDebug("[MainWindow:MidaToService_OnAuthFailed] Recovered {Seconds}s ago, not retrying yet",
                    (int)(DateTime.UtcNow - _authFailedRecoveredAt).TotalSeconds);
                return;
            }

            // The recovery runs on the dispatcher, so no service lock is held while the dialog waits.
            this.Dispatcher.BeginInvoke(new Func<Task>(async () =>
            {
                try
                {
                    // The time is stamped before the token load, so the cooldown counts from the
                    // attempt even if it throws.
                    _authFailedRecoveredAt = DateTime.UtcNow;

                    await LoadAuthToken(force: true);
                    ShowSessionExpiredDialog();
                }
                finally
                {
                    // The running flag is always cleared, even when the token load or the dialog
                    // throws, so later 401s are not locked out.
                    Interlocked.Exchange(ref _authFailedRecoveryRunning, 0);
                }
            }));
        }

        private void ApiService_OnStateChanged(object sender, EventArgs e)
        {
            _logger.LogInformation("[MainWindow:ApiService_OnStateChanged] StateChanged fired — IsActive={IsActive}", _apiService.IsActive);
            this.Dispatcher.BeginInvoke(new Func<Task>(async () =>
            {
                this.ManageWidgetAppearance();

                // There's a problem with the system and we should reset our consultation status to nothing
                if (_apiService.IsActive == false)
                {
                    this._fatController.CloseDetailsWindow();
                }
                else if (this.IsReady == true)
                {
                    // Pull listings so the triage service-picker offers something; idempotent on retry.
                    if (_listingsService.ServicesAvailable == false)
                    {
                        await this.LoadSavedServices();
                    }

                    NudgeButton.Visibility = _listingsService.ServicesAvailable ? Visibility.Visible : Visibility.Collapsed;
                    await this.ShowProactiveAlertAsync(false, "ApiService_OnStateChanged");

                    this._updateAvailable = true;
                }

                // This load runs on every state change, whatever the branch above did.
                await this.LoadSavedServices();
                this.isFirstLoad = true;
            }));
        }

        private async void SendAnonymousEvent(string eventName)
        {
            try
            {
                string organisationId = _apiService?.OrganisationId;
                await _joy.TrackAnonymousEvent(new AmplitudeItem(eventName, _apiService?.ClinicalSystem.ToString(), ""));
            }
            catch (Exception e)
            {
                _logger.LogDebug("Error tracking anonymous event, {ex}", e.Message);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            _proactiveCareTelemetryHealthTimer?.Dispose();
            _proactiveCareTelemetryHealthTimer = null;
            // The timer is disposed first so no periodic health report can race this final one.
            SendProactiveCareTelemetryHealth("shutdown");
            // The journal sink is static, the window is not. Leaving it wired would keep mirroring
            // every later patient load into a widget that is gone.
            Action<PatientLoadMirrorEvent> mirror = this.MirrorPatientLoadJournalEvent;
            // The mirror is only unhooked if it is still this window's. A sink set by another
            // window is left alone.
            if (PatientLoadJournal.Default.Mirror == mirror)
                PatientLoadJournal.Default.Mirror = null;

            DropHeldProactiveCareNudges("window_closed");
            _proactiveCareNudgeTeardown?.Dispose();

            if (_sessionManager != null)
            {
                // Unsubscribing stops the session manager from calling into a closed window.
                _sessionManager.UserLoginChanged -= OnLoginChanged;
                _sessionManager.SessionCleared -= OnSessionCleared;
            }

            base.OnClosed(e);
        }

        private async void ApiService_OnInvalidSocketStateDetected(object sender, EventArgs e)
        {
            await Dispatcher.BeginInvoke(async () =>
            {
                _logger.LogInformation("Socket error detected");
                this.SendAnonymousEvent("jc_socket_error_detected");
            });
        }

        private async void ApiService_OnInstanceChanged(object sender, InstanceChangedEventArgs e)
        {
            await Dispatcher.BeginInvoke(async () =>
            {
                _logger.LogInformation("MainWindow: ApiService_OnInstanceChanged. Instance count: {count}", e.instanceCount);

                // The policy gets the instance count and whether a pause is already in force.
                // Outcomes other than Pause and Recover change nothing in the service.
                switch (MultiInstanceRecoveryPolicy.Decide(e.instanceCount, _instanceChangeDetected))
                {
                    case MultiInstanceRecoveryPolicy.Action.Pause:
                        _logger.LogInformation("Multiple clinical system instances detected — stopping service.");
                        // Status is reset on pause so the same error state is reported again after
                        // recovery.
                        this._clinicalSystemStatus = new ClinicalSystemStatus();
                        _instanceChangeDetected = true;
                        ClearEventHandlers(false);
                        _apiService.Stop();
                        UpdateContextMenu("multiple_instance_restart");
                        break;

                    case MultiInstanceRecoveryPolicy.Action.Recover:
                        _logger.LogInformation("Instance count returned to 1 — recovering service automatically.");
                        _instanceChangeDetected = false;
                        AddEventHandlers(false);
                        _apiService.Start();
                        UpdateContextMenu(null);
                        // Organisation settings are cleared on recovery so they are fetched again
                        // for whichever instance remains.
                        _sessionManager.ClearOrganizationSettings();
                        break;
                }

                // Whatever the policy decided, the details window is closed and the patient
                // unfrozen.
                if (this._fatController.IsDetailsWindowOpen == true)
                {
                    this._fatController.CloseDetailsWindow();
                }

                this.RecordingWindowOpen(true);
                this._sessionManager.UnFreezePatient();
            });
        }


        private async void ApiService_OnServiceStatus(object sender, ServiceStatusEventArgs args)
        {
            // Repeated reports of the same state are dropped. Only a change is recorded or can
            // raise a dialog.
            if (_clinicalSystemStatus.state == args.status.state)
            {
                return;
            }

            // The new status is kept even when no dialog follows. A later report of the same state
            // then stays silent.
            _clinicalSystemStatus = args.status;

            // A dialog appears only for an error flagged with show_dialog. Other errors just
            // update the stored status.
            if (args.status.IsError && args.status.show_dialog)
            {
                _logger.LogError("[MainWindow:ApiService_OnServiceStatua] => Service error {state} occured with message: {error}",
                    args.status.state.ToString(),
                    args.status.message);

                await Dispatcher.BeginInvoke(() =>
                {
                    ShowMessageDialogue(
                        args.status.title,
                        args.status.message,
                        args.status.help_page
                        );
                });
            }
        }



    }
}
