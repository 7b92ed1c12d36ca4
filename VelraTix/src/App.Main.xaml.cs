using System.Configuration;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;
using VelraTix.AIService.Implementation;
using VelraTix.Altatec;
using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.Configuration;
using VelraTix.ConsultationManager;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.Providers;
using VelraTix.Core.Startup;
using VelraTix.Core.Telemetry;
using VelraTix.Core.Updates;
using VelraTix.Data;
using VelraTix.Diagnostics;
using VelraTix.PlatformServices;
using VelraTix.ProactiveCareAlert;
using VelraTix.Providers;
using VelraTix.Providers.Interfaces;
using VelraTix.Services;
using VelraTix.Services.Implementation;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.HealthCheck.Windows;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using VelraTix.SharedPlatformLibrary.RisingRisk.Analytics;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using VelraTix.SharedPlatformLibrary.WhatsApp.ViewModels;
using VelraTix.SystmOne;
using VelraTix.ViewModels;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace VelraTix;

/// <summary>
/// The main App piece: the fields the other pieces share, the composition root and the start-up
/// steps App_OnStartup calls.
/// </summary>
public partial class App : Application
{
    // Named per session, so every launch by the same user meets the same pair.
    private const string MutexName = "VelraTix.SingleInstance";
    private const string ReadyEventName = "VelraTix.SingleInstance.Ready";
    private static readonly TimeSpan SingleInstanceGraceTimeout = TimeSpan.FromSeconds(30);

    private const int EXCEPTION_RESET_INTERVAL_MINUTES = 10;
    private readonly Dictionary<Type, int> _exceptionCounts = new Dictionary<Type, int>();
    private readonly Dictionary<RecoveryAction, DateTime> _lastDialogShown = new Dictionary<RecoveryAction, DateTime>();
    private readonly object _exceptionCountLock = new object();
    private readonly TimeSpan _dialogCooldown = TimeSpan.FromMinutes(5);
    private DateTime _lastExceptionReset = DateTime.Now;

    private ILogger<App> _logger;
    private Mutex _applicationMutex;
    private EventWaitHandle _readyEvent;
    private bool _showVelraTixWeb;
    private IMainWindow mainWindow;
    private IApplicationInsightsProvider _applicationInsightsProvider;
    private IDisposable _diagnosticService;
    private WebRuntimeService _webRuntimeService;
    private readonly DateTime _applicationStartTime = DateTime.Now;
    private readonly Stopwatch _startupStopwatch = Stopwatch.StartNew();
    private readonly List<(string EventName, Dictionary<string, string> Properties)> _pendingUpdaterEvents = new();
    private readonly List<(string EventType, string Outcome, string ReasonCode)> _pendingHostEvents = new();

    public IServiceProvider ServiceProvider { get; private set; }

    private static readonly string AppDataDirectory = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix");

    private static readonly string CrashStatePath = Path.Combine(AppDataDirectory, "crash-state.json");

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern int RegisterApplicationRestart(string pwzCommandline, int dwFlags);

    /// <summary>
    /// The composition root: builds the configuration, calls every part's registration, registers
    /// what they leave out and builds the provider.
    /// </summary>
    private async Task ConfigureServices(IServiceCollection services, CommandLineArgs commandLineArgs)
    {
        Directory.CreateDirectory(AppDataDirectory);
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Debug()
            .Enrich.FromLogContext()
            .WriteTo.File(Path.Combine(AppDataDirectory, "Logs", "velratix-.log"), rollingInterval: RollingInterval.Day, retainedFileCountLimit: 14)
            .WriteTo.Sink(new InMemoryLogSink())
            .CreateLogger();
        services.AddLogging(builder => builder.AddSerilog(dispose: true));

        InternalHostSettingsOverlay.Apply();
        var environment = ConfigurationManager.AppSettings["VelraTix.Environment"] ?? string.Empty;
        EnvironmentCacheGuard.ResetIfEnvironmentChanged(AppDataDirectory, environment);

        IConfiguration configuration = AppServices.BuildConfiguration(AppDataDirectory, environment);
        _showVelraTixWeb = configuration.GetValue<bool>("FeatureFlags:ShowVelraTixWeb");
        services.AddAppServices(configuration, commandLineArgs, AppDataDirectory, ReadHostEventOptions());
        services.AddAppWindows();

        ServiceProvider = services.BuildServiceProvider();
        _logger = ServiceProvider.GetRequiredService<ILogger<App>>();
        _applicationInsightsProvider = ServiceProvider.GetService<IApplicationInsightsProvider>();
        ReplayPendingUpdaterEvents();

        // The database is brought to the current schema before anything reads settings from it.
        var contextFactory = ServiceProvider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        await using (var context = await contextFactory.CreateDbContextAsync())
        {
            await context.Database.MigrateAsync();
        }

        if (_showVelraTixWeb)
        {
            ServiceProvider.StartClinicalObserver();
        }

        AppLockerProbe.RunOnce(_logger, AppContext.BaseDirectory);
    }

    /// <summary>
    /// Reads the update channel pointer (Updater.Url) and, beside it, the canary manifest; when
    /// this machine is in the canary cohort the canary's version is offered first.
    /// </summary>
    private void AutoUpdate()
    {
        var pointerUrl = ConfigurationManager.AppSettings["Updater.Url"];
        if (string.IsNullOrWhiteSpace(pointerUrl))
        {
            return;
        }

        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
            var pointerDoc = JsonSerializer.Deserialize<VersionDoc>(client.GetStringAsync(pointerUrl).GetAwaiter().GetResult());
            if (pointerDoc == null)
            {
                return;
            }

            var canaryUrl = CanaryManifest.UrlBeside(pointerUrl);
            CanaryManifest canary = null;
            if (canaryUrl != null)
            {
                try
                {
                    canary = CanaryManifest.Parse(client.GetStringAsync(canaryUrl).GetAwaiter().GetResult());
                }
                catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
                {
                    // No manifest published: the machine rides with the cohort.
                }
            }

            if (CanaryManifest.Applies(canary, VelraTix.Core.Helpers.Helpers.GetMachineId(), pointerDoc.ApplicationVersion))
            {
                var canaryDoc = JsonSerializer.Deserialize<VersionDoc>(JsonSerializer.Serialize(pointerDoc));
                canaryDoc.ApplicationVersion = canary.ApplicationVersion;
                TrackUpdaterEvent("Updater.CanaryOffered", new Dictionary<string, string> { ["CanaryVersion"] = canary.ApplicationVersion ?? string.Empty });
                UpdateApplication(canaryDoc, canaryUrl, pointerDoc);
            }
            else
            {
                UpdateApplication(pointerDoc);
            }
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "[App::AutoUpdate] Update check failed");
            TrackUpdaterEvent("Updater.CheckFailed", new Dictionary<string, string> { ["ExceptionType"] = ex.GetType().FullName ?? string.Empty, ["Message"] = ex.Message });
        }
    }

    private static bool ShouldUpdateApplication(VersionDoc versionDoc)
    {
        var available = ParseVersion(versionDoc?.ApplicationVersion);
        var running = Assembly.GetExecutingAssembly().GetName().Version;
        return available != null && running != null && available > running;
    }

    private static bool UpdateRequired(VersionDoc versionDoc, Version appVersion)
    {
        var required = ParseVersion(versionDoc?.RequiredVersion);
        return required != null && appVersion != null && appVersion < required;
    }

    private static Version ParseVersion(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        var numeric = new string(text.Trim().TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
        return Version.TryParse(numeric, out var version) ? version : null;
    }

    /// <summary>
    /// Only an updater at or past CanaryManifest.MinimumUpdaterVersion knows the -manifest switch.
    /// </summary>
    private static bool UpdaterUnderstandsManifests(string autoUpdaterPath)
    {
        if (autoUpdaterPath == null || !File.Exists(autoUpdaterPath))
        {
            return false;
        }

        var version = ParseVersion(FileVersionInfo.GetVersionInfo(autoUpdaterPath).FileVersion);
        return version != null && version >= CanaryManifest.MinimumUpdaterVersion;
    }

    private static string UpdaterArguments(string canaryUrl)
    {
        return canaryUrl == null ? string.Empty : $"{CanaryManifest.ManifestSwitch} \"{canaryUrl}\"";
    }

    /// <summary>
    /// The arguments for an updater started from the tray or a deep link: the canary manifest
    /// beside the configured pointer when the installed updater can read one.
    /// </summary>
    private static string ResolveUpdaterArguments()
    {
        var pointerUrl = ConfigurationManager.AppSettings["Updater.Url"];
        var canaryUrl = string.IsNullOrWhiteSpace(pointerUrl) ? null : CanaryManifest.UrlBeside(pointerUrl);
        return UpdaterUnderstandsManifests(ResolveAutoUpdaterPath()) ? UpdaterArguments(canaryUrl) : string.Empty;
    }

    /// <summary>
    /// Updater events raised before Application Insights exists are buffered and replayed by
    /// ReplayPendingUpdaterEvents.
    /// </summary>
    private void TrackUpdaterEvent(string eventName, Dictionary<string, string> properties)
    {
        lock (_pendingUpdaterEvents)
        {
            _pendingUpdaterEvents.Add((eventName, properties));
        }

        ReplayPendingUpdaterEvents();
    }

    /// <summary>
    /// Registers the command line with Windows so the app is restarted after a crash or an update.
    /// </summary>
    private void RegisterApplicationRestart(string arguments)
    {
        try
        {
            var result = RegisterApplicationRestart(arguments ?? string.Empty, 0);
            if (result != 0)
            {
                _logger?.LogWarning("[App::RegisterApplicationRestart] RegisterApplicationRestart returned {Result}", result);
            }
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException)
        {
            _logger?.LogDebug(ex, "[App::RegisterApplicationRestart] Not available on this system");
        }
    }

    /// <summary>
    /// Writes what a crash leaves behind for the next start to report.
    /// </summary>
    private async Task SaveCriticalApplicationState()
    {
        var clinicalManager = ServiceProvider?.GetService<IClinicalManager>();
        var state = new Dictionary<string, string>
        {
            ["CrashedAt"] = DateTime.UtcNow.ToString("O"),
            ["ClinicalSystem"] = clinicalManager?.ClinicalSystem.ToString() ?? "Unknown",
            ["UptimeMinutes"] = (DateTime.Now - _applicationStartTime).TotalMinutes.ToString("F2"),
        };
        Directory.CreateDirectory(AppDataDirectory);
        await File.WriteAllTextAsync(CrashStatePath, JsonSerializer.Serialize(state));
    }

    /// <summary>
    /// A crash state left by the last run is reported once and removed.
    /// </summary>
    private async Task HandleCrashRecovery()
    {
        try
        {
            if (!File.Exists(CrashStatePath))
            {
                return;
            }

            var state = JsonSerializer.Deserialize<Dictionary<string, string>>(await File.ReadAllTextAsync(CrashStatePath))
                ?? new Dictionary<string, string>();
            File.Delete(CrashStatePath);

            _logger?.LogWarning("[App::HandleCrashRecovery] Recovered from a crash at {CrashedAt} ({ClinicalSystem})",
                state.GetValueOrDefault("CrashedAt"), state.GetValueOrDefault("ClinicalSystem"));
            _applicationInsightsProvider?.TrackEvent("Application.CrashRecovered", state);
            ReportHostEvent("host.recovery", "ok", "CRASH_STATE_RECOVERED");
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "[App::HandleCrashRecovery] Could not read the crash state");
        }
    }

    /// <summary>
    /// Ctrl+Shift+L opens the debug log viewer, Ctrl+Shift+H the clinical SDK harness.
    /// </summary>
    private void OnGlobalKeyDown(object sender, KeyEventArgs e)
    {
        if (Keyboard.Modifiers != (ModifierKeys.Control | ModifierKeys.Shift))
        {
            return;
        }

        try
        {
            switch (e.Key)
            {
                case Key.L:
                    new DebugLogWindow().Show();
                    e.Handled = true;
                    break;
                case Key.H when ServiceProvider != null:
                    var harness = ServiceProvider.GetRequiredService<ClinicalSdkHarnessWindow>();
                    _diagnosticService = harness.DataContext as IDisposable;
                    harness.Closed += (_, _) =>
                    {
                        (harness.DataContext as IDisposable)?.Dispose();
                        _diagnosticService = null;
                    };
                    harness.Show();
                    e.Handled = true;
                    break;
            }
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[App::OnGlobalKeyDown] Could not open the diagnostics window");
        }
    }

    /// <summary>
    /// The rising-risk alert has finished: its window is closed and the session's analysis cleared.
    /// </summary>
    private void OnProactiveAlertCompleted(object sender, EventArgs e)
    {
        Dispatcher.BeginInvoke(() =>
        {
            try
            {
                var windows = ServiceProvider?.GetService<IWindowService>();
                if (windows?.WindowIsOpen<ProactiveAlertWebView>() == true)
                {
                    windows.CloseWindow<ProactiveAlertWebView>();
                }

                ServiceProvider?.GetService<ISessionManager>()?.ClearRisingRiskAnalysis();
            }
            catch (Exception ex)
            {
                _logger?.LogWarning(ex, "[App::OnProactiveAlertCompleted] Could not close the alert");
            }
        });
    }

    /// <summary>
    /// Shows the rising-risk alert for the patient: the analysis is handed to the payload store
    /// and the alert window reads it when it opens. False when the window could not be shown.
    /// </summary>
    internal bool TryPresentRisingRisk(Patient patient, string flowId, RisingRiskConfirmationResponse analysis, bool suppressNextSplash)
    {
        var windows = ServiceProvider?.GetService<IWindowService>();
        var payloadStore = ServiceProvider?.GetService<IProactiveAlertPayloadStore>();
        if (windows == null || payloadStore == null || patient == null || analysis == null)
        {
            return false;
        }

        try
        {
            if (windows.WindowIsOpen<ProactiveAlertWebView>())
            {
                windows.CloseWindow<ProactiveAlertWebView>();
            }

            payloadStore.SetPending(analysis);
            windows.ShowWindow<ProactiveAlertWebView>(forceNew: suppressNextSplash, showModal: false);
            _logger?.LogInformation("[App::TryPresentRisingRisk] Rising-risk alert shown (flow {FlowId})", flowId ?? "none");
            return true;
        }
        catch (Exception ex)
        {
            payloadStore.TakePending();
            _logger?.LogError(ex, "[App::TryPresentRisingRisk] Could not show the rising-risk alert (flow {FlowId})", flowId ?? "none");
            return false;
        }
    }

    internal void OpenSlippageAnalytics()
    {
        try
        {
            ServiceProvider?.GetRequiredService<SlippageAnalyticsWindow>().Show();
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "[App::OpenSlippageAnalytics] Could not open the slippage analytics window");
        }
    }

    private void OnGrpcFileBackRequestReceived(object sender, FileBackRequestReceivedEventArgs e)
    {
        var processor = ServiceProvider?.GetService<FileBackProcessorService>();
        var brokerClient = ServiceProvider?.GetService<IBrokerApiClient>();
        if (processor == null || brokerClient == null || e?.Request == null)
        {
            _logger?.LogWarning("[App::OnGrpcFileBackRequestReceived] File-back processor not available");
            return;
        }

        var payload = new VelraTix.Core.Models.Broker.FileBackPayload
        {
            RequestId = e.Request.RequestId,
            ClientRecordId = e.Request.ClientRecordId,
            XmlPayload = e.Request.XmlPayload,
            SendNotification = e.Request.SendNotification,
        };
        Task.Run(async () =>
        {
            try
            {
                await processor.ProcessFileBackRequestAsync(payload, brokerClient);
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::OnGrpcFileBackRequestReceived] File-back request {RequestId} failed", payload.RequestId);
            }
        });
    }

    /// <summary>
    /// Confirms a push message to the HTTP broker so it is not delivered again.
    /// </summary>
    private async Task AcknowledgePushMessageAsync(string messageId)
    {
        try
        {
            var brokerUrl = ConfigurationManager.AppSettings["Broker.Url"];
            var factory = ServiceProvider?.GetService<IHttpClientFactory>();
            if (string.IsNullOrWhiteSpace(brokerUrl) || factory == null || string.IsNullOrEmpty(messageId))
            {
                return;
            }

            var client = factory.CreateClient();
            var url = new Uri(new Uri(brokerUrl.TrimEnd('/') + "/"), $"messages/{Uri.EscapeDataString(messageId)}/ack");
            using var response = await client.PostAsync(url, null);
            if (!response.IsSuccessStatusCode)
            {
                _logger?.LogWarning("[App::AcknowledgePushMessageAsync] Broker refused ack of {MessageId}: {Status}", messageId, (int)response.StatusCode);
            }
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "[App::AcknowledgePushMessageAsync] Could not acknowledge {MessageId}", messageId);
        }
    }

    /// <summary>
    /// A workstation identity challenge is published to the registry, whose subscriber (the web
    /// view) answers it; it is never shown.
    /// </summary>
    private Task HandleWorkstationChallengeAsync(WorkstationIdentityChallengeRegistry.ChallengePublication challenge)
    {
        var result = WorkstationIdentityChallengeRegistry.Publish(challenge.RequestId, challenge.TargetHostSessionId, challenge.Challenge);
        _logger?.LogInformation("[App::HandleWorkstationChallengeAsync] Challenge {RequestId}: {Result}", challenge.RequestId, result);
        return Task.CompletedTask;
    }

    private static void ShowWpfMessageBox(string title, string message)
    {
        MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
    }

    private void LogStartupFailure(Exception exception)
    {
        try
        {
            _logger?.LogCritical(exception, "[App::App_OnStartup] Startup failed");
            Log.Fatal(exception, "[App::App_OnStartup] Startup failed");
            Directory.CreateDirectory(AppDataDirectory);
            File.AppendAllText(Path.Combine(AppDataDirectory, "startup-failure.log"),
                $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {exception}{Environment.NewLine}");
        }
        catch
        {
            // Nothing more can be done before the failure notice.
        }
    }

    private void ShowStartupFailureAndExit(Exception exception)
    {
        StartupFailureNotice.CreateDefault().ShowNotice(
            title: "VelraTix could not start",
            message: $"VelraTix could not start and will close.{Environment.NewLine}{Environment.NewLine}{exception.Message}",
            showWpfDialog: ShowWpfMessageBox,
            onWpfDialogFailed: ex => _logger?.LogError(ex, "[App::ShowStartupFailureAndExit] Failed to show the startup failure notice"));

        try
        {
            _applicationMutex?.ReleaseMutex();
        }
        catch (ApplicationException)
        {
            // Not owned by this thread.
        }

        Log.CloseAndFlush();
        Current.Shutdown(1);
    }
}
