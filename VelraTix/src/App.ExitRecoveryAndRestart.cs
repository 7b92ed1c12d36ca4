using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using VelraTix.ClinicalObserver;
using ClinicalSystem = VelraTix.Core.Enums.ClinicalSystem;
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;
using VelraTix.Core.Models;
using VelraTix.Core.Providers;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;

namespace VelraTix;

public partial class App : Application
{
    private void OnProcessExit(object sender, EventArgs e)
    {
        try
        {
            Serilog.Log.Information("[App::OnProcessExit] Exiting the process, ensuring a clean shut down");

            // Host events are flushed first, with a 3-second budget, so that a slow heartbeat stop
            // below cannot cut them off.
            FlushHostEventsBestEffort(TimeSpan.FromSeconds(3));

            // Dispose HeartbeatBackgroundService to prevent timer callbacks after app exit
            var heartbeatService = ServiceProvider?.GetService<HeartbeatBackgroundService>();
            if (heartbeatService != null)
            {
                _logger?.LogDebug("Stopping HeartbeatBackgroundService on process exit");
                // The wait is bounded to 5 seconds. If the stop task has not finished by then,
                // Dispose runs anyway.
                heartbeatService.StopAsync().Wait(TimeSpan.FromSeconds(5));
                heartbeatService.Dispose();
            }
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "Error stopping HeartbeatBackgroundService in ProcessExit");
        }

        // Dispose the mutex on process exit to ensure proper cleanup
        try
        {
            _applicationMutex?.Dispose();
            // Nulling the field makes a later second dispose path a no-op.
            _applicationMutex = null;
            _logger?.LogDebug("Mutex disposed in ProcessExit");
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "Error disposing mutex in ProcessExit");
        }

        // Logging the exit code can be helpful for debugging
        var clinicalManager = ServiceProvider?.GetService<IClinicalManager>();
        // Only a positive exit code counts as a failure. Zero and negative codes take the success
        // path below.
        if (Environment.ExitCode > 0)
        {
            _logger?.LogCritical("[App::App_OnStartup] Application is exiting with code {Code}", Environment.ExitCode);

            // VelraTix.Start - Application failed to shut down cleanly
            _applicationInsightsProvider?.TrackEvent("Application.ProcessExit", new Dictionary<string, string>
            {
                { "ExitCode", Environment.ExitCode.ToString() },
                { "ExitReason", Environment.ExitCode > 0 ? "Error" : "Normal" }
            });

            // The task is not awaited, so the event may be lost if the process ends first.
            // GetRequiredService throws if MidaToService is unregistered, and clinicalManager is
            // dereferenced without a null check here.
            ServiceProvider?.GetRequiredService<MidaToService>().TrackEvent(new AmplitudeItem("jc_application_shut_down_error", clinicalManager.ClinicalSystem.ToString(), "")).ConfigureAwait(false);

            // VelraTix.End

            // Send critical Rollbar log
            RollbarProvider.Instance
                .UpdateCustomField("ClinicalSystem", clinicalManager == null ? null : Enum.GetName(typeof(ClinicalSystem), clinicalManager.ClinicalSystem))
                .Critical($@"Application is exiting with code {Environment.ExitCode}");

            // Returning here skips the success event, so exactly one shutdown event is sent per
            // exit.
            return;
        }

        // VelraTix.Start - Application shut down cleanly 
        ServiceProvider?.GetRequiredService<MidaToService>().TrackEvent(new AmplitudeItem("jc_application_shut_down_success", clinicalManager.ClinicalSystem.ToString(), "")).ConfigureAwait(false);
        // VelraTix.End
    }

    private void StartWebRuntime()
    {
        try
        {
            _webRuntimeService = new VelraTix.PlatformServices.WebRuntimeService(
                ServiceProvider?.GetService<ILogger<VelraTix.PlatformServices.WebRuntimeService>>(),
                ServiceProvider?.GetService<IConfiguration>(),
                () => ServiceProvider?.GetService<VelraTix.SessionManager.Interface.ISessionManager>()?.CurrentOrganization?.NorriFen);
            _webRuntimeService.Start();
        }
        catch (Exception ex)
        {
            // Failure is logged and swallowed, so the application runs without the web runtime and
            // _webRuntimeService may remain null.
            _logger?.LogWarning(ex, "[App::StartWebRuntime] Web runtime start failed; continuing without it");
        }
    }

    protected override void OnExit(ExitEventArgs e)
    {
        Serilog.Log.Information("[App::OnExit] Exiting the application, ensuring a clean shut down");

        // VelraTix.Start - Stop ClinicalObserver loop and listener
        if (_showVelraTixWeb)
        {
            try
            {
                // The ClinicalObserver is only stopped when web mode is on, matching where it is
                // started.
                if (ServiceProvider != null)
                {
                    ServiceProvider.StopClinicalObserver();
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[App::OnExit] Error stopping ClinicalObserver");
            }
        }
        // VelraTix.End

        // Stop HeartbeatBackgroundService to prevent resource leaks and blocked timer threads
        // Uses synchronous wait with timeout to ensure cleanup completes before OnExit returns
        try
        {
            var heartbeatService = ServiceProvider?.GetService<HeartbeatBackgroundService>();
            if (heartbeatService != null)
            {
                Serilog.Log.Information("[App::OnExit] Stopping HeartbeatBackgroundService...");
                heartbeatService.StopAsync().Wait(TimeSpan.FromSeconds(5));
                heartbeatService.Dispose();
                Serilog.Log.Information("[App::OnExit] HeartbeatBackgroundService stopped");
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Warning(ex, "[App::OnExit] Error stopping HeartbeatBackgroundService");
        }

        try
        {
            _webRuntimeService?.Dispose();
        }
        catch (Exception ex)
        {
            Serilog.Log.Warning(ex, "[App::OnExit] Error stopping web runtime service");
        }

        // VelraTix.Start - Track clean application shutdown
        _applicationInsightsProvider?.TrackEvent("Application.CleanShutdown", new Dictionary<string, string>
        {
            { "ApplicationExitCode", e.ApplicationExitCode.ToString() }
        });

        // VelraTix.Start, stop diagnostic service
        _diagnosticService?.Dispose();

        // ExitReason reads Environment.ExitCode, not e.ApplicationExitCode, so the two fields can
        // disagree.
        _applicationInsightsProvider?.TrackEvent("Application.Exit", new Dictionary<string, string>
        {
            { "ExitCode", e.ApplicationExitCode.ToString() },
            { "ExitReason", Environment.ExitCode > 0 ? "Error" : "Normal" }
        });

        // VelraTix.Start - Flush Application Insights telemetry
        _applicationInsightsProvider?.Flush();
        _applicationInsightsProvider?.Dispose();
        // VelraTix.End

        Serilog.Log.CloseAndFlush();
        // The base call comes last so that cleanup finishes before the Exit event fires.
        base.OnExit(e);
    }

    // VelraTix.Start - Intelligent Exception Recovery Implementation

    /// <summary>
    /// Determines the appropriate recovery action for an unhandled exception
    /// </summary>
    private RecoveryAction DetermineRecoveryAction(Exception exception)
    {
        // The lock serialises the counter dictionary and the reset timestamp, because unhandled
        // exceptions can arrive from several threads at once.
        lock (_exceptionCountLock)
        {
            // Reset counters periodically to prevent indefinite restart behavior
            var now = DateTime.Now;
            var timeSinceReset = now.Subtract(_lastExceptionReset);
            // Counts for all exception types are cleared together once the interval has passed.
            // After a reset, a type that keeps failing needs six more occurrences before it
            // escalates to a restart.
            if (timeSinceReset.TotalMinutes > EXCEPTION_RESET_INTERVAL_MINUTES)
            {
                _exceptionCounts.Clear();
                _lastExceptionReset = DateTime.Now;
            }

            // Track exception frequency
            var exceptionType = exception.GetType();
            if (!_exceptionCounts.TryGetValue(exceptionType, out var count))
            {
                count = 0;
            }
            _exceptionCounts[exceptionType] = count + 1;

            // If we've seen this exception type too many times, stop trying to fix it
            if (_exceptionCounts[exceptionType] > 5)
            {
                return RecoveryAction.AllowCrash;
            }

            // Determine recovery action based on exception type
            return exception switch
            {
                // UI/Threading issues - reset the UI
                InvalidOperationException when exception.Message.Contains("cross-thread") => RecoveryAction.SuppressAndResetUI,
                System.Windows.Markup.XamlParseException => RecoveryAction.SuppressAndResetUI,

                // Network issues - restart services
                System.Net.Http.HttpRequestException => RecoveryAction.SuppressAndRestartService,
                TimeoutException => RecoveryAction.SuppressAndRestartService,

                // Database issues - restart services
                Microsoft.EntityFrameworkCore.DbUpdateException => RecoveryAction.SuppressAndRestartService,

                // Memory issues - restart is required
                OutOfMemoryException => RecoveryAction.AllowCrash,
                StackOverflowException => RecoveryAction.AllowCrash,
                AccessViolationException => RecoveryAction.AllowCrash,

                // Default - try to resume but with caution
                _ => RecoveryAction.Suppress
            };
        }
    }

    /// <summary>
    /// Shows a user-friendly recovery dialog when automatic recovery isn't possible
    /// </summary>
    private void ShowRecoveryDialog(string title, string message, RecoveryAction action)
    {
        try
        {
            // Prevent excessive dialogs
            if (_lastDialogShown.TryGetValue(action, out var lastShown))
            {
                if (DateTime.Now.Subtract(lastShown) < _dialogCooldown)
                {
                    _logger?.LogInformation("Skipping recovery dialog due to cooldown: {Title}", title);
                    return;
                }
            }

            // The timestamp is recorded before the dispatch succeeds, so a dialog that later fails
            // to show still starts the cooldown.
            _lastDialogShown[action] = DateTime.Now;

            // Show dialog on UI thread
            Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    // Use the application's window service to show a centered dialog
                    var windowService = ServiceProvider?.GetService<IWindowService>();
                    // Without a window service no dialog is shown at all, although the cooldown
                    // was already consumed.
                    if (windowService != null)
                    {
                        var activeWindow = windowService.GetActiveWindow() ?? Current.MainWindow;

                        // Create a message box dialog instance directly
                        var msg = new MessageBoxDialog(activeWindow)
                        {
                            Title = title,
                            Message = message,
                            Owner = activeWindow
                        };

                        // Use non-modal dialog that auto-closes after 5 seconds
                        msg.Show();

                        // Auto-close the dialog after 5 seconds
                        var autoCloseTimer = new System.Windows.Threading.DispatcherTimer
                        {
                            Interval = TimeSpan.FromSeconds(5)
                        };
                        // The timer stops itself on the first tick. IsVisible guards against
                        // closing a dialog the user has already dismissed.
                        autoCloseTimer.Tick += (s, e) =>
                        {
                            autoCloseTimer.Stop();
                            if (msg.IsVisible)
                            {
                                msg.Close();
                            }
                        };
                        autoCloseTimer.Start();
                    }
                }
                catch (Exception ex)
                {
                    _logger?.LogWarningWithContext("Failed to show recovery dialog", ex);
                }
            }, DispatcherPriority.Background);
        }
        catch (Exception ex)
        {
            _logger?.LogWarningWithContext("Failed to dispatch recovery dialog", ex);
        }
    }

    /// <summary>
    /// Shows a critical error dialog for situations where immediate restart is required
    /// </summary>
    private void ShowCriticalErrorDialog(Exception exception)
    {
        try
        {
            // Show critical error dialog on UI thread
            Dispatcher.Invoke(() =>
            {
                try
                {
                    // Use the application's window service to show a centered dialog
                    var windowService = ServiceProvider?.GetService<IWindowService>();
                    var activeWindow = windowService?.GetActiveWindow() ?? Current.MainWindow;

                    // Create a message box dialog instance directly
                    var msg = new MessageBoxDialog(activeWindow)
                    {
                        Title = "Critical Error - VelraTix Will Restart",
                        Message = $"VelraTix encountered a critical error and needs to restart to ensure your data remains safe.\n\n" +
                         $"The application will restart automatically in a few seconds.\n\n" +
                         $"If this problem persists, please contact support@helpdesk.example.\n\n" +
                         $"Technical details: {GetUserFriendlyErrorMessage(exception)}",
                        Owner = activeWindow
                    };

                    // Auto-close the dialog after 8 seconds for critical errors
                    var timer = new System.Windows.Threading.DispatcherTimer
                    {
                        Interval = TimeSpan.FromSeconds(8)
                    };
                    // The timer is created on the UI thread and keeps ticking inside ShowDialog's
                    // nested message loop, which lets it close the modal dialog after 8 seconds.
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        if (msg.IsVisible)
                        {
                            msg.Close();
                        }
                    };
                    timer.Start();

                    // This is modal, so the recovery path waits here for up to 8 seconds.
                    msg.ShowDialog(); // Still show it but with auto-close

                    // If the dialog was closed manually before 8 seconds, this stops the timer so
                    // it does not fire later.
                    timer.Stop();
                }
                catch (Exception ex)
                {
                    _logger?.LogErrorWithContext("Failed to show critical error dialog", ex);
                }
            }, DispatcherPriority.Send);
        }
        catch (Exception ex)
        {
            _logger?.LogErrorWithContext("Failed to show critical error dialog on dispatcher", ex);
        }
    }

    /// <summary>
    /// Attempts to reset the UI to a stable state
    /// </summary>
    private async Task PerformUIReset()
    {
        try
        {
            await Dispatcher.InvokeAsync(() =>
            {
                // Get the main window and reset it to a stable state
                var mainWindow = ServiceProvider?.GetService<IMainWindow>();
                // Only a WPF Window is hidden and re-shown. Other window sets are still closed
                // below.
                if (mainWindow is Window mainWin)
                {
                    // Hide and show to refresh the visual tree
                    mainWin.Hide();
                    mainWin.Show();
                    mainWin.Activate();
                }

                // Close any lingering dialogs or popups
                foreach (Window window in Current.Windows)
                {
                    // The comparison is by reference against the IMainWindow service instance, so
                    // the main window is kept even when it is not Current.MainWindow.
                    if (window != mainWindow && window.IsVisible)
                    {
                        window.Close();
                    }
                }
            });

            _logger?.LogInformationWithContext("UI reset completed successfully");
        }
        catch (Exception ex)
        {
            _logger?.LogErrorWithContext("Failed to reset UI", ex);
        }
    }

    /// <summary>
    /// Attempts to restart critical background services
    /// </summary>
    private async Task RestartCriticalServices()
    {
        try
        {
            // Note: Services will handle their own recovery through the exception handling mechanism
            // This method is kept for future use if needed
            _logger?.LogInformationWithContext("Critical services check completed - services will self-recover");

            // There is no real work here, so this only completes synchronously after logging.
            await Task.CompletedTask;
        }
        catch (Exception ex)
        {
            _logger?.LogWarningWithContext("Failed to restart critical services", ex);
        }
    }

    /// <summary>
    /// Gets a user-friendly error message from an exception
    /// </summary>
    private static string GetUserFriendlyErrorMessage(Exception exception)
    {
        return exception switch
        {
            OutOfMemoryException => "The application ran out of available memory",
            UnauthorizedAccessException => "A security or permissions issue occurred",
            System.Net.NetworkInformation.NetworkInformationException => "A network connectivity issue occurred",
            TimeoutException => "An operation took too long to complete",
            System.Data.Common.DbException => "A database connectivity issue occurred",
            _ => exception.Message.Length > 100 ? $"{exception.Message[..100]}..." : exception.Message
        };
    }

    /// <summary>
    /// Initiates a robust restart using batch file instead of process kill
    /// </summary>
    private void InitiateRobustRestart(string reason)
    {
        try
        {
            _logger?.LogCritical("Initiating robust restart due to: {Reason}", reason);

            if (CreateRestartBatch())
            {
                _logger?.LogInformation("Using batch file restart for VelraTix.exe");
            }
            else
            {
                _logger?.LogWarning("Batch restart failed, using fallback");

                // Fallback to direct restart
                var currentArgs = Environment.GetCommandLineArgs().Skip(1).ToArray();
                // This relative name resolves against the working directory and PATH, not
                // necessarily this executable's location.
                Process.Start("VelraTix.exe", string.Join(" ", currentArgs));
            }
        }
        catch (Exception restartEx)
        {
            _logger?.LogError(restartEx, "Robust restart failed, falling back to simple restart");

            try
            {
                // The final fallback starts the process without the original arguments.
                Process.Start("VelraTix.exe");
            }
            catch (Exception fallbackEx)
            {
                _logger?.LogCritical(fallbackEx, "Even fallback restart failed");
            }
        }
    }

    /// <summary>
    /// Creates the restart batch file
    /// </summary>
    private bool CreateRestartBatch()
    {
        try
        {
            var currentDir = Environment.CurrentDirectory;
            // Arguments are joined with single spaces and no quoting. An argument that contains a
            // space reaches the restarted process split into several arguments.
            var currentArgs = Environment.GetCommandLineArgs().Skip(1).ToArray();
            var batchFile = Path.Combine(currentDir, "velratix_restart.bat");

            // The script first waits 3 seconds, then polls every second until no VelraTix.exe
            // process is listed, so the new instance starts only after this one has fully exited.
            // It then deletes itself via %~f0.
            var batchContent = $@"@echo off
                    title VelraTix Restart
                    echo VelraTix is restarting...
                    timeout /t 3 /nobreak > nul

                    :retry
                    tasklist /FI ""IMAGENAME eq VelraTix.exe"" 2>NUL | find /I /N ""VelraTix.exe"">NUL
                    if ""%ERRORLEVEL%""==""0"" (
                        timeout /t 1 /nobreak > nul
                        goto retry
                    )

                    echo Starting VelraTix...
                    start """" ""VelraTix.exe"" {string.Join(" ", currentArgs)}
                    del ""%~f0"" 2>nul
                    exit
                    ";

            // The script is written to the current working directory. If that directory is not
            // writable, this throws and the method returns false, so callers take the direct
            // Process.Start fallback.
            File.WriteAllText(batchFile, batchContent);

            // UseShellExecute is required to launch a .bat file by its path. With shell execution,
            // WindowStyle Hidden is what hides the console, and CreateNoWindow has no effect.
            var processInfo = new ProcessStartInfo
            {
                FileName = batchFile,
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                WorkingDirectory = currentDir
            };

            Process.Start(processInfo);
            return true;
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "Failed to create restart batch file");
            return false;
        }
    }

    /// <summary>
    /// Notifies users about impending restart
    /// </summary>
    private void NotifyUsersOfShutdown()
    {
        try
        {
            // Show a final notification to users
            Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    var windowService = ServiceProvider?.GetService<IWindowService>();
                    var activeWindow = windowService?.GetActiveWindow() ?? Current.MainWindow;

                    // IsLoaded guards against using a window that has not finished loading or has
                    // been unloaded during shutdown. A null active window means no notice is
                    // shown.
                    if (activeWindow != null && activeWindow.IsLoaded)
                    {
                        // Create a message box dialog instance directly
                        var msg = new MessageBoxDialog(activeWindow)
                        {
                            Title = "VelraTix Restarting",
                            Message = "VelraTix encountered a critical error and will restart automatically.\n\nYour work will be preserved.",
                            Owner = activeWindow
                        };

                        // The 2-second auto-close is shorter than the one-second shutdown delay
                        // plus dispatch time, so the notice may vanish with the process instead.
                        var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
                        timer.Tick += (s, e) => 
                        { 
                            timer.Stop(); 
                            if (msg.IsVisible)
                            {
                                msg.Close();
                            }
                        };
                        timer.Start();
                        msg.Show(); // Use non-modal show
                    }
                }
                catch { /* Ignore notification errors */ }
            }, DispatcherPriority.Send);
        }
        catch { /* Ignore notification errors */ }
    }

    /// <summary>
    /// Initiates an immediate application restart as a last resort
    /// </summary>
    private void InitiateApplicationRestart(string reason)
    {
        try
        {
            _logger?.LogCritical("Initiating application restart due to: {Reason}", reason);

            // Track the restart event
            RollbarProvider.Instance
                .UpdateCustomField("ClinicalSystem", GetClinicalSystemName())
                .UpdateCustomField("RestartReason", reason)
                .Critical("[App::InitiateApplicationRestart] Restarting application: " + reason);

            // Save any critical application state first
            var saveTask = Task.Run(async () =>
            {
                try
                {
                    await SaveCriticalApplicationState();
                }
                catch (Exception saveEx)
                {
                    _logger?.LogError(saveEx, "Failed to save critical state before restart");
                }
            });

            // Create a new process using batch file for robust restart
            if (CreateRestartBatch())
            {
                _logger?.LogInformation("Using batch file restart for VelraTix.exe");
            }
            else
            {
                _logger?.LogWarning("Batch restart failed, using fallback");

                // Fallback approach
                var currentArgs = Environment.GetCommandLineArgs().Skip(1).ToArray();
                Process.Start("VelraTix.exe", string.Join(" ", currentArgs));
            }

            // Wait a moment to ensure the new process starts, and for the state save to finish
            Task.WhenAll(saveTask, Task.Delay(1000)).ContinueWith(_ =>
            {
                Dispatcher.BeginInvoke(() =>
                {
                    // Shut down the current process
                    Current.Shutdown(1);
                });
            });
        }
        catch (Exception restartEx)
        {
            _logger?.LogError(restartEx, "Failed to initiate application restart");
        }
    }
    // VelraTix.End
}
