/*
 * Runs the WPF startup sequence. It stops if another instance already holds the app, then, inside
 * one try block, parses arguments, may run the updater, builds the service container, loads user
 * and system settings, hooks global exception and exit handlers, handles crash recovery, resolves
 * the main window and starts background services. A stage variable records which step was running,
 * so a failure can be classified when it is reported. On success it reports readiness; on any
 * exception it logs, reports, sends a Rollbar item and exits through the failure notice.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using VelraTix.Core.Extensions;
using VelraTix.Core.Models;
using VelraTix.Core.Providers;
using VelraTix.Core.Startup;
using VelraTix.Data.Settings;
using VelraTix.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Rollbar;

namespace VelraTix
{
    public partial class App : Application
    {
        /// <summary>
        /// The handler is async void because of the event signature, so every awaited step sits
        /// inside the try below to keep failures from reaching the dispatcher unreported.
        /// </summary>
        private async void App_OnStartup(object sender, StartupEventArgs e)
        {
            if (!EnsureSingleInstance())
            {
                Application.Current.Shutdown();
                return;
            }

            _logger?.LogInformationWithContext("=======================================");
            _logger?.LogInformationWithContext("========   Application Start   ========");
            _logger?.LogInformationWithContext("=======================================");

            // The stage is raised only around the service and main-window steps and then reset.
            // For example, an exception from ConfigureServices is classified with Services, while
            // one from LoadSettings is classified with Other.
            var stage = StartupFailureStage.Other;

            try
            {
                var commandLineArgs = CommandLineArgs.Parse(e.Args);

                if (!commandLineArgs.SkipUpdate)
                    AutoUpdate();

                stage = StartupFailureStage.Services;
                // This must finish before ServiceProvider is read by settings loading and by the
                // service resolutions further down.
                await ConfigureServices(new ServiceCollection(), commandLineArgs);
                stage = StartupFailureStage.Other;

                _logger?.LogInformation("[App::App_OnStartup] Services configured");

                StartHostEventReporting();

                DispatchColdStartDeepLink(commandLineArgs.DeepLinkUri);

                UserDataSettings.InitializeLogger(_logger);
                UserDataSettings.LoadSettings(ServiceProvider);

                SystemSettingsData.InitializeLogger(_logger);
                SystemSettingsData.EnsureSettingsFileExists();
                SystemSettingsData.LoadSettings(ServiceProvider);

                // The upgrade flag is cleared and saved right after both settings sources have
                // loaded.
                if (UserDataSettings.UpgradeSettingsVersion)
                {
                    UserDataSettings.UpgradeSettingsVersion = false;
                    UserDataSettings.SaveSettings(ServiceProvider);
                }

                _logger?.LogInformation("[App::App_OnStartup] Settings loaded");

                RegisterApplicationRestart(string.Join(" ", e.Args));

                // These handlers are attached only after settings load, so anything thrown earlier
                // is handled only by the catch below.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                DispatcherUnhandledException += App_DispatcherUnhandledException;
                TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
                AppDomain.CurrentDomain.ProcessExit += OnProcessExit;

                await HandleCrashRecovery();

                stage = StartupFailureStage.MainWindow;
                // GetRequiredService throws when IMainWindow is unregistered, and the catch then
                // reports the MainWindow stage. A null ServiceProvider leaves mainWindow null
                // without throwing.
                mainWindow = ServiceProvider?.GetRequiredService<IMainWindow>();
                stage = StartupFailureStage.Other;

                _logger?.LogInformation("[App::App_OnStartup] Main window resolved");

                StartHeartbeatService();
                StartAltatecAppointmentBookService();
                StartWebRuntime();

                // A class handler sees KeyDown on every Window, including windows created later.
                EventManager.RegisterClassHandler(
                    typeof(Window),
                    Keyboard.KeyDownEvent,
                    new KeyEventHandler(OnGlobalKeyDown));

                var sessionManager = ServiceProvider?.GetRequiredService<ISessionManager>();
                if (sessionManager != null)
                    sessionManager.RisingRiskAlertCompleted += OnProactiveAlertCompleted;

                _logger?.LogInformation("[App::App_OnStartup] Startup complete");

                ReportHostEvent(
                    "host.startup",
                    "ok",
                    "STARTUP_READY",
                    durationMs: _startupStopwatch.ElapsedMilliseconds);

                // Readiness is signalled only as the last step of the try, so a failed startup
                // never marks itself ready.
                _readyEvent?.Set();
                VelraTix.Web.App.ClinicalStartupSignal.MarkReady();
            }
            catch (Exception ex)
            {
                LogStartupFailure(ex);

                ReportHostEvent(
                    "host.startup",
                    "host_error",
                    StartupFailureNotice.ClassifyReason(ex, stage),
                    durationMs: _startupStopwatch.ElapsedMilliseconds);

                // The host-event flush waits at most 3 seconds and the Rollbar send below waits at
                // most 2, which bounds how long the failure notice is delayed.
                FlushHostEventsBestEffort(TimeSpan.FromSeconds(3));

                try
                {
                    // This call has its own try so that a Rollbar error cannot stop
                    // ShowStartupFailureAndExit from running.
                    RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", GetClinicalSystemName())
                        .CriticalBlocking($"[App::App_OnStartup] Startup failed{Environment.NewLine}{ex}", TimeSpan.FromSeconds(2));
                }
                catch { /* best effort */ }

                ShowStartupFailureAndExit(ex);
            }
        }
    }
}
