using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;
using VelraTix.Core.Providers;
using VelraTix.Core.Startup;
using VelraTix.PlatformServices;
using VelraTix.Providers.Interfaces;
using VelraTix.SessionManager.Interface;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;

namespace VelraTix;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Sends the AutoUpdater events buffered during start-up (see <see
    /// cref="UpdateApplication"/>) now that Application Insights is available. This is the
    /// same mechanism that reports App.UnobservedTaskException and App.DispatcherUnhandled.
    /// </summary>
    private void ReplayPendingUpdaterEvents()
    {
        // Returns at once when Application Insights is not yet available. The buffered events stay
        // queued for a later call.
        IApplicationInsightsProvider telemetry = _applicationInsightsProvider;
        if (telemetry == null)
        {
            return;
        }

        List<(string EventName, Dictionary<string, string> Properties)> events;
        // The queue is copied and cleared inside the lock, and the events are sent after it is
        // released. An event buffered during the send therefore waits for the next replay and is
        // never sent twice.
        lock (_pendingUpdaterEvents)
        {
            events = new List<(string, Dictionary<string, string>)>(_pendingUpdaterEvents);
            _pendingUpdaterEvents.Clear();
        }

        foreach ((string eventName, Dictionary<string, string> properties) in events)
        {
            // Each event gets its own try, so one failed send does not drop the ones after it. A
            // failed event is not put back in the queue.
            try
            {
                _logger?.LogInformation(
                    "[App::ReplayPendingUpdaterEvents] {Event} raised during start-up update check: {Properties}",
                    eventName,
                    string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}")));
                telemetry.TrackEvent(eventName, properties);
            }
            catch (Exception ex)
            {
                _logger?.LogDebug(ex, "[App::ReplayPendingUpdaterEvents] Could not report {Event}", eventName);
            }
        }
    }
    /// <summary>
    /// Runs the external AutoUpdater when ShouldUpdateApplication says an update is due. With a
    /// canary URL it may fall back to pointerDoc; that nested call passes no canary URL, so the
    /// fallback happens at most once.
    /// </summary>
    private void UpdateApplication(Core.Models.VersionDoc versionDoc, string canaryUrl = null, Core.Models.VersionDoc pointerDoc = null)
    {
        _logger?.LogInformation("Checking for Application updates");
        // The same resolved path feeds the manifest check, the file to start and the working
        // directory, so all three refer to one updater. When it is null, the process falls back to
        // "AutoUpdater.exe" in the directory of the running executable.
        string autoUpdaterPath = ResolveAutoUpdaterPath();   // compute once: the same file is read and run
        Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
        if (ShouldUpdateApplication(versionDoc))
        {
            // A canary is only worth fetching if the updater actually running here got past
            // this check — i.e. it knows what a manifest is. An updater from before that
            // point shows the installer window for a fleet of one. Leave the stable version
            // installed and retry on the next launch, once the updater has caught up.
            if (canaryUrl != null && !UpdaterUnderstandsManifests(autoUpdaterPath))
            {
                // Returns before starting any process, so the stable version stays installed. The
                // skip is buffered through TrackUpdaterEvent because telemetry may not exist yet
                // at this point in start-up.
                _logger?.LogWarning("[App::UpdateApplication] Canary {Version} skipped: the installed AutoUpdater at {Path} is older than {Minimum} and cannot read a canary manifest; checking the pointer instead",
                    versionDoc.ApplicationVersion, autoUpdaterPath, Core.Updates.CanaryManifest.MinimumUpdaterVersion);
                TrackUpdaterEvent("Updater.CanarySkippedOldUpdater", new Dictionary<string, string> { ["CanaryVersion"] = versionDoc.ApplicationVersion ?? string.Empty });

                // With no pointer document nothing is installed on this launch.
                if (pointerDoc != null)
                {
                    UpdateApplication(pointerDoc);   // versionDoc is the pointer here: no canary URL, nothing further to dodge
                }
                return;
            }

            try
            {
                _logger?.LogInformation("Running Auto Updater");
                Process p = new();
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.FileName = autoUpdaterPath ?? "AutoUpdater.exe";

                // The arguments depend on canaryUrl, so a pointer-only run and a canary run start
                // the updater differently.
                p.StartInfo.Arguments = UpdaterArguments(canaryUrl);
                // Shell execution is used to start the updater; WindowStyle Hidden only takes
                // effect through this path.
                p.StartInfo.UseShellExecute = true;

                // Use the directory of the updater that actually ran — not the last-run
                // fallback, which may be a different (cached) updater path.
                p.StartInfo.WorkingDirectory = autoUpdaterPath != null
                    ? Path.GetDirectoryName(autoUpdaterPath)
                    : Path.GetDirectoryName(Environment.ProcessPath);

                if (p.Start())
                {
                    // TrackEvent is started and not awaited, so start-up never waits on the
                    // analytics call, and a failure in it goes unobserved here.
                    if (ServiceProvider != null)
                        ServiceProvider.GetRequiredService<MidaToService>()
                            .TrackEvent(new Core.Models.AmplitudeItem("jc_application_update_velratix_success")).ConfigureAwait(false);
                    _logger?.LogInformation("Waiting for AutoUpdater to complete");
                    // Blocks the calling thread until the updater exits, however long it takes, so
                    // start-up does not continue while files may be replaced.
                    p.WaitForExit();
                    _logger?.LogInformation("Completed");
                }
                else
                {
                    _logger?.LogInformation("Unable to start auto updater");
                }
            }
            catch (Exception e)
            {
               
                // Only a required update ends the app: the user sees the unsupported-version
                // dialog, then Shutdown is requested. An optional update that fails is logged and
                // start-up continues on the current version.
                if (UpdateRequired(versionDoc, appVersion))
                {
                    _logger?.LogError("Application was shutdown. Unable to install required update: {error}", e.Message);
                    // Both branches send a Rollbar Warning carrying the clinical system name so
                    // failures can be grouped by system.
                    var rollbar = RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", GetClinicalSystemName());
                    rollbar.Warning($"[App::UpdateApplication] Unable to install required update: Message={e.Message}, InnerException={e.InnerException?.ToString() ?? "None"}, StackTrace={e.StackTrace}");
                    new SharedPlatformLibrary.Controls.MessageBoxDialog(null)
                    {
                        Title = "Oops... This version is no longer supported!",
                        Message = $"This version of VelraTix ({appVersion}) is no longer supported. Please contact support@vendor.example if you are having issues updating to the latest version."
                    }.ShowDialog();
                    Current.Shutdown();
                }
                else
                {
                    _logger?.LogError("Unable to install update: {error}", e.Message);
                    var rollbar = RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", GetClinicalSystemName());
                    rollbar.Warning($"[App::UpdateApplication] Unable to install required update: Message={e.Message}, InnerException={e.InnerException?.ToString() ?? "None"}, StackTrace={e.StackTrace}");
                }

                if (ServiceProvider != null)
                    ServiceProvider.GetRequiredService<MidaToService>()
                           .TrackEvent(new Core.Models.AmplitudeItem("jc_application_update_velratix_failed")).ConfigureAwait(false);
            }
            
        }
        else
        {
            _logger?.LogInformation("All up to date");
        }
    }

    private static void OnRollbarInternalEvent(object sender, Rollbar.RollbarEventArgs e)
    {
        // Every internal Rollbar event is written to the console. Each type check below then only
        // returns, so no event type is handled differently from another.
        Console.WriteLine(e.TraceAsString());
        if (e is Rollbar.RollbarApiErrorEventArgs)
        {
            return;
        }

        if (e is Rollbar.CommunicationEventArgs)
        {
            return;
        }

        if (e is Rollbar.CommunicationErrorEventArgs)
        {
            return;
        }

        if (e is Rollbar.InternalErrorEventArgs errorEvent)
        {
            var message = errorEvent?.Error?.Message;

            return;
        }
    }

    /// <summary>
    /// Reports the exception to the log, Rollbar and analytics, then marks it observed so the
    /// runtime's unobserved-task policy does not escalate it.
    /// </summary>
    private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
    {
        _logger?.LogErrorWithContext("Threw an exception with error", e.Exception);

        var rollbar = RollbarProvider.Instance
              .UpdateCustomField("ClinicalSystem", GetClinicalSystemName());
        rollbar.Critical($"[App::TaskScheduler_UnobservedTaskException] An exception was raised: Message={e.Exception.Message}, InnerException={e.Exception.InnerException?.ToString() ?? "None"}, StackTrace={e.Exception.StackTrace}");
        if (ServiceProvider != null)
            ServiceProvider.GetRequiredService<MidaToService>()
                .TrackEvent(new Core.Models.AmplitudeItem("jc_application_unobserved_task_exception")).ConfigureAwait(false);
        // This is the last step, so the exception is still marked observed when the reporting
        // calls before it return normally.
        e.SetObserved();
    }

    /// <summary>
    /// Returns "Unknown" when the service provider, the clinical manager or its value is missing.
    /// An exception while looking it up also gives "Unknown", so error reporting never fails
    /// because of this call.
    /// </summary>
    private string GetClinicalSystemName()
    {
        try
        {
            var enumType = typeof(ClinicalSystem);
            var value = ServiceProvider?.GetService<IClinicalManager>()?.ClinicalSystem;
            return Enum.GetName(enumType, value) ?? "Unknown";
        }
        catch
        {
            return "Unknown";
        }
    }

    /// <summary>
    /// Runs the snapshot on the thread pool. Only when waitForCompletion is set does it block, and
    /// then for at most 10 seconds; the result of that wait is ignored.
    /// </summary>
    private void TryCaptureDiagnosticSnapshot(string reason, bool waitForCompletion = false)
    {
        try
        {
            var snapshots = ServiceProvider?.GetService<IDiagnosticSnapshotService>();
            if (snapshots == null)
            {
                return;
            }

            // Task.Run keeps a slow synchronous part of CaptureAsync off the calling thread, which
            // here is often the UI thread.
            var task = Task.Run(() => snapshots.CaptureAsync(reason));
            if (waitForCompletion)
            {
                // A snapshot still running after 10 seconds is left to finish on its own while the
                // caller carries on.
                task.Wait(TimeSpan.FromSeconds(10));
            }
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "[App::TryCaptureDiagnosticSnapshot] Snapshot request failed for {Reason}", reason);
        }
    }

    private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
        try
        {
            _logger?.LogErrorWithContext("Threw an exception with error", e.Exception);

            // The snapshot is not awaited, so this handler does not block the dispatcher while it
            // runs.
            TryCaptureDiagnosticSnapshot("dispatcher-unhandled-exception");

            // Determine recovery action based on exception type and context
            var recoveryAction = DetermineRecoveryAction(e.Exception);
            if (ServiceProvider != null)
                ServiceProvider.GetRequiredService<MidaToService>()
                       .TrackEvent(new Core.Models.AmplitudeItem("jc_application_dispatcher_unhandled_exception")).ConfigureAwait(false);

            // Enhanced diagnostic information for all exceptions
            var exceptionType = e.Exception.GetType().FullName ?? "Unknown";
            var innerExceptionType = e.Exception.InnerException?.GetType().FullName ?? "None";
            var innerExceptionMessage = e.Exception.InnerException?.Message ?? "None";
            var stackTrace = e.Exception.StackTrace ?? "No stack trace available";
            var targetSite = e.Exception.TargetSite?.ToString() ?? "Unknown";
            var source = e.Exception.Source ?? "Unknown";

            // Capture application state information
            var currentWindow = Current?.MainWindow;
            var currentWindowInfo = currentWindow != null
                ? $"{currentWindow.GetType().Name} (IsActive: {currentWindow.IsActive}, IsVisible: {currentWindow.IsVisible}, IsLoaded: {currentWindow.IsLoaded})"
                : "No main window";

            // Only the window type names are recorded. "None" stands in for an empty list so the
            // report never has a blank field.
            var allWindows = Current?.Windows?.Cast<Window>().Select(w => w.GetType().Name) ?? Enumerable.Empty<string>();
            var windowsInfo = string.Join(", ", allWindows);
            if (string.IsNullOrEmpty(windowsInfo)) windowsInfo = "None";

            // Uptime and time since the last reset are wall-clock differences. For example, a
            // start at 09:00 and a crash at 09:30 give an uptime of 30.00 minutes.
            var uptime = DateTime.Now - _applicationStartTime;
            var timeSinceLastReset = DateTime.Now - _lastExceptionReset;
            var api = ServiceProvider?.GetService<ISessionManager>();
            var isUserLoggedIn = api?.IsJcUserLoggedId ?? false;
            var userId = api?.CurrentUser?.FullName ?? "Unknown";

            var stackTracedetails = $@"
                    [DISPATCHER UNHANDLED EXCEPTION]
                    Recovery Action: {recoveryAction}
                    Clinical System: {GetClinicalSystemName()}

                    EXCEPTION DETAILS:
                    - Type: {exceptionType}
                    - Message: {e.Exception.Message}
                    - Source: {source}
                    - Target Site: {targetSite}
                    - Inner Exception Type: {innerExceptionType}
                    - Inner Exception Message: {innerExceptionMessage}

                    APPLICATION STATE:
                    - Uptime: {uptime.TotalMinutes:F2} minutes
                    - Time Since Last Exception: {timeSinceLastReset.TotalMinutes:F2} minutes
                    - Current Window: {currentWindowInfo}
                    - Open Windows: {windowsInfo}
                    - User Logged In: {isUserLoggedIn}
                    - User ID: {userId}

                    STACK TRACE:
                    {stackTrace}";

            // Enhanced Rollbar logging with custom fields
            RollbarProvider.Instance
                .UpdateCustomField("ClinicalSystem", GetClinicalSystemName())
                .UpdateCustomField("RecoveryAction", recoveryAction.ToString())
                .UpdateCustomField("ExceptionType", exceptionType)
                .UpdateCustomField("InnerExceptionType", innerExceptionType)
                .UpdateCustomField("TargetSite", targetSite)
                .UpdateCustomField("Source", source)
                .UpdateCustomField("CurrentWindow", currentWindowInfo)
                .UpdateCustomField("OpenWindows", windowsInfo)
                .UpdateCustomField("UptimeMinutes", uptime.TotalMinutes.ToString("F2"))
                .UpdateCustomField("UserLoggedIn", isUserLoggedIn.ToString())
                .UpdateCustomField("UserId", userId)
                .Critical(stackTracedetails);

            // Implement recovery action
            switch (recoveryAction)
            {
                // Handled = true keeps the dispatcher running, so the app carries on after the
                // exception.
                case RecoveryAction.Suppress:
                    // Log error but continue operation (for non-critical errors)
                    e.Handled = true;

                    break;

                case RecoveryAction.SuppressAndResetUI:
                    // Reset UI to a safe state without restarting
                    e.Handled = true;
                    // The reset runs on the thread pool, and this handler returns before it
                    // finishes.
                    Task.Run(async () => await PerformUIReset());

                    break;
                case RecoveryAction.SuppressAndRestartService:
                    // Restart specific services without full application restart
                    e.Handled = true;
                    Task.Run(async () => await RestartCriticalServices());

                    break;

                // Handled stays false, so WPF's normal unhandled-exception path follows the dialog
                // and the restart request.
                case RecoveryAction.AllowCrash:
                    // Show critical error dialog and restart application
                    ShowCriticalErrorDialog(e.Exception);
                    InitiateApplicationRestart("Critical exception recovery");
                    e.Handled = false; // Let the application handle the shutdown
                    break;
            }
        }
        catch (Exception ex) // Exception handler failure - most critical case
        {
            _logger?.LogCriticalWithContext("Threw an unhandled exception", ex);
        }
    }

    /// <summary>
    /// This event fires on a crash that is usually fatal. Every step is best effort, and the
    /// finally block always asks the app to shut down with exit code 1.
    /// </summary>
    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        var ex = e.ExceptionObject as Exception;

        _logger?.LogCriticalWithContext("CRITICAL: CurrentDomain_UnhandledException - Application terminating");

        // This snapshot waits up to 10 seconds because the process may end as soon as this handler
        // returns.
        TryCaptureDiagnosticSnapshot("domain-unhandled-exception", waitForCompletion: true);

        // Log the critical failure with extra context
        _logger?.LogErrorWithContext($"An unhandled exception occurred: sender: {sender}", ex);

        try
        {
            // Track this critical exception for monitoring
            if (ex != null)
            {
                _applicationInsightsProvider?.TrackException(ex, new Dictionary<string, string>
                {
                    { "ExceptionSource", "CurrentDomain_UnhandledException" },
                    { "IsTerminating", e.IsTerminating.ToString() },
                    { "ClinicalSystem", ServiceProvider?.GetService<IClinicalManager>()?.ClinicalSystem.ToString() ?? "Unknown" },
                    { "RestartAttempt", "True" },
                    { "ApplicationUptime", DateTime.Now.Subtract(_applicationStartTime).ToString() }
                });
            }

            // Force save any critical application state
            var saveTask = SaveCriticalApplicationState();
            try
            {
                // The save gets at most 2 seconds so a slow save cannot hold up termination. A
                // save that times out is not logged; only one that throws is.
                saveTask.Wait(TimeSpan.FromSeconds(2)); // Short timeout for shutdown
            }
            catch (Exception saveEx)
            {
                _logger?.LogWarningWithContext("Failed to save critical state during shutdown", saveEx);
            }

            // Clean up resources if the application is terminating
            if (e.IsTerminating)
            {
                try
                {
                    // When the process is terminating, the mutex is released here so the next
                    // launch can acquire it at once. Errors are ignored because this thread may
                    // not own it.
                    _applicationMutex?.ReleaseMutex();
                    _applicationMutex?.Dispose();
                }
                catch
                {
                    // Ignore errors during cleanup
                }
            }

            // Update Rollbar with crash context
            RollbarProvider.Instance
                .UpdateCustomField("ClinicalSystem", GetClinicalSystemName())
                .UpdateCustomField("RestartInitiated", "True")
                .UpdateCustomField("IsTerminating", e.IsTerminating.ToString())
                .Critical($"[App::CurrentDomain_UnhandledException] Application restarting due to: {ex?.Message}");

            if (ServiceProvider != null)
                ServiceProvider.GetRequiredService<MidaToService>()
                       .TrackEvent(new Core.Models.AmplitudeItem("jc_application_current_domain_unhandled_exception")).ConfigureAwait(false);

            // The restart batch is created only when the runtime will terminate the process.
            // Otherwise the app is left to shut down without a restart.
            if (e.IsTerminating)
            {
                // Create the restart batch file
                CreateRestartBatch();
            }
        }
        catch (Exception handlerEx)
        {
            // Last resort handling if our exception handler fails
            try
            {
                // Log to a file as absolute last resort
                var crashLogPath = Path.Combine(Environment.CurrentDirectory, "crash.log");

                File.AppendAllText(crashLogPath,
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - CurrentDomain Handler Exception: {handlerEx.Message}\r\n" +
                    $"Original Exception: {ex?.Message}\r\n" +
                    $"Stack Trace: {ex?.StackTrace}\r\n\r\n");
            }
            catch
            {
                // Absolutely nothing more we can do
            }
        }
        finally
        {
            Current.Shutdown(1);
        }
    }

    /// <summary>
    /// Ensures only one instance of VelraTix runs at a time.
    /// </summary>
    /// <remarks>
    /// The single-instance mutex alone cannot tell a second launch whether the existing
    /// instance is busy or hung. This distinguishes three cases:
    /// 1. No existing instance — we take over.
    /// 2. An existing instance that is still booting — it signals the readiness event
    ///    shortly; we wait briefly and yield, so a slow start-up is never mistaken for a hang.
    /// 3. An existing instance that never becomes ready within the grace window — treat it
    ///    as hung: show a message, terminate it, and take over.
    /// </remarks>
    /// <returns>True if this instance should continue, false if it should exit.</returns>
    private bool EnsureSingleInstance()
    {
        try
        {
            // Both handles are named, so every instance in the session shares them. The event is
            // manual-reset: once set, it stays set for every waiting launch until it is reset.
            _readyEvent = new EventWaitHandle(false, EventResetMode.ManualReset, ReadyEventName);
            _applicationMutex = new Mutex(false, MutexName);
            // Check if current process is already running
            if (TryAcquireMutex(TimeSpan.Zero))
            {
                // We are the instance: we own the mutex. Clear any stale readiness signal so
                // a launch racing our start-up can't mistake it for a finished start-up.
                _readyEvent.Reset();
                return true;
            }

            // Another instance owns the mutex. Give it a chance to finish booting before
            // deciding it has hung — start-up can be slow, and the mutex is held for its
            // whole lifetime while the readiness event is only signalled once start-up
            // completes.
            if (_readyEvent.WaitOne(SingleInstanceGraceTimeout))
            {
                _logger?.LogInformation("[App::EnsureSingleInstance] A healthy instance is already running — bringing it to the foreground and exiting.");
                _pendingHostEvents.Add(("host.startup", "blocked", "SINGLE_INSTANCE_HEALTHY_HOLDER"));
                BringExistingInstanceToForeground();
                // This instance never owned the mutex, so it only disposes of its handle and does
                // not release it.
                _applicationMutex.Dispose();
                _applicationMutex = null;
                return false;
            }

            // The existing instance never signalled readiness within the grace window:
            // it is genuinely hung rather than merely busy.
            _logger?.LogWarning("[App::EnsureSingleInstance] Existing instance did not signal readiness within {Grace}s — treating it as hung and taking over.",
                SingleInstanceGraceTimeout.TotalSeconds);
            _pendingHostEvents.Add(("host.startup", "host_error", "SINGLE_INSTANCE_HOLDER_HUNG"));
            ShowHungInstanceMessage();
            // Kills every other process with this process name, not just the one holding the
            // mutex.
            KillStuckInstances();
            _pendingHostEvents.Add(("host.recovery", "ok", "STUCK_INSTANCE_KILLED"));

            // The killed instance abandons the mutex; wait briefly for it to be released.
            if (TryAcquireMutex(TimeSpan.FromSeconds(5)))
            {
                _pendingHostEvents.Add(("host.recovery", "ok", "SINGLE_INSTANCE_TAKEOVER_OK"));
                _readyEvent.Reset();
                return true;
            }

            _pendingHostEvents.Add(("host.recovery", "host_error", "SINGLE_INSTANCE_TAKEOVER_FAILED"));
            _logger?.LogError("[App::EnsureSingleInstance] Could not acquire the single-instance mutex after takeover — exiting.");
            _applicationMutex.Dispose();
            _applicationMutex = null;
            return false;
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[App::EnsureSingleInstance] Error checking for single instance");
            _pendingHostEvents.Add(("host.startup", "host_error", "SINGLE_INSTANCE_CHECK_ERROR"));
            // If there's an error checking, assume no other instance and continue
            return true;
        }
    }

    /// <summary>
    /// Attempts to take ownership of the single-instance mutex, treating an abandoned mutex
    /// (its previous owner was killed) as a successful acquisition.
    /// </summary>
    /// <param name="timeout">How long to wait; <see cref="TimeSpan.Zero"/> for an immediate attempt.</param>
    /// <returns>True if ownership was acquired.</returns>
    private bool TryAcquireMutex(TimeSpan timeout)
    {
        try
        {
            // Returns false when the timeout passes without ownership; a zero timeout makes a
            // single attempt.
            return _applicationMutex.WaitOne(timeout);
        }
        catch (AbandonedMutexException)
        {
            // The prior owner was terminated while holding the mutex; we now own it.
            return true;
        }
    }

    /// <summary>
    /// Kills any previous VelraTix processes that might be stuck
    /// </summary>
    private void KillStuckInstances()
    {
        try
        {
            var currentProcess = Process.GetCurrentProcess();
            var processes = Process.GetProcessesByName(currentProcess.ProcessName)
                .Where(p => p.Id != currentProcess.Id);

            foreach (var process in processes)
            {
                // Each Process handle is disposed whether the kill works or fails. A failure on
                // one process does not stop the rest.
                using (process)
                {
                    try
                    {
                        _logger?.LogWarning("[App::KillStuckInstances] Terminating unresponsive VelraTix process {Pid}.", process.Id);
                        process.Kill();
                        // The result of the wait is ignored, so a process still alive after 5
                        // seconds is not reported.
                        process.WaitForExit(5000); // Wait up to 5 seconds
                    }
                    catch (Exception ex)
                    {
                        _logger?.LogError(ex, "[App::KillStuckInstances] Failed to terminate process {Pid}.", process.Id);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[App::KillStuckInstances] Error terminating stuck instances");
        }
    }

    /// <summary>
    /// Shows the message explaining why the previous instance is being replaced.
    /// </summary>
    /// <remarks>
    /// Routed through a WPF <see cref="MessageBox"/> rather than the WinForms one: VelraTix
    /// uses <c>UseWPF</c>, and a WPF message box is more reliable while this runs on the main
    /// thread early in start-up.
    /// </remarks>
    private void ShowHungInstanceMessage()
    {
        try
        {
            // The notice is given the WPF message box to show, and failures are logged both
            // through onNoticeFailed and here, so a failed notice never stops the takeover.
            StartupFailureNotice.CreateDefault().ShowNotice(
                title: "VelraTix wasn't responding",
                message: "VelraTix had stopped responding and is being restarted.",
                showWpfDialog: ShowWpfMessageBox,
                onWpfDialogFailed: ex => _logger?.LogError(ex, "[App::ShowHungInstanceMessage] Failed to show the hung-instance message"));
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[App::ShowHungInstanceMessage] Failed to show the hung-instance message");
        }
    }
}
