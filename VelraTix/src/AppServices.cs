using System.Configuration;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using VelraTix.AIService.Implementation;
using VelraTix.Altatec;
using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.Configuration;
using VelraTix.ConsultationManager;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Telemetry;
using VelraTix.Data;
using VelraTix.Diagnostics;
using VelraTix.PlatformServices;
using VelraTix.ProactiveCareAlert;
using VelraTix.Providers;
using VelraTix.Providers.Implementation;
using VelraTix.Providers.Interfaces;
using VelraTix.Services;
using VelraTix.Services.Implementation;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.HealthCheck.Windows;
using VelraTix.SharedPlatformLibrary.RisingRisk.Analytics;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using VelraTix.SharedPlatformLibrary.WhatsApp.ViewModels;
using VelraTix.SystmOne;
using VelraTix.ViewModels;

namespace VelraTix;

/// <summary>
/// App.ConfigureServices's configuration and registrations. They stand outside App, a WPF
/// Application, so that what they register can be built where WPF does not load;
/// AddAppWindows names WPF types and runs only where WPF does.
/// </summary>
internal static class AppServices
{
    /// <summary>
    /// App.config is the base layer; the organisation's flags and the installed Altatec version
    /// are laid over it.
    /// </summary>
    internal static IConfiguration BuildConfiguration(string velraTixDirectory, string environment)
    {
        var appSettings = ConfigurationManager.AppSettings.AllKeys
            .Where(key => key != null)
            .ToDictionary(key => key, key => ConfigurationManager.AppSettings[key]);
        return new ConfigurationBuilder()
            .AddInMemoryCollection(appSettings)
            .AddVelraTixFeatureFlags(new VelraTixFeatureFlagsConfigurationOptions
            {
                VelraTixDirectory = velraTixDirectory,
                MidaToBaseUrl = (ConfigurationManager.AppSettings["VelraTix.Url"] ?? string.Empty).TrimEnd('/'),
                Environment = environment,
            })
            .AddAltatecApiVersion(Path.Combine(AppContext.BaseDirectory, "BelnoRa_WEB.dll"), "1.0.0.0")
            .Build();
    }

    /// <summary>
    /// Every part's own registration and what they leave out, apart from what names WPF types.
    /// </summary>
    internal static IServiceCollection AddAppServices(this IServiceCollection services, IConfiguration configuration,
        CommandLineArgs commandLineArgs, string velraTixDirectory, HostEventReporterOptions hostEventOptions)
    {
        services.AddSingleton(configuration);

        // Every part's own registration.
        services.AddVelraTixData(velraTixDirectory);
        services.AddProviderServices();
        services.AddAltatec(configuration[AltatecApiVersionConfigurationProvider.ApiVersionKey]);
        services.AddSystmOne();
        services.AddSessionManager(commandLineArgs);
        services.AddConsultationManager();
        services.AddAIService();
        services.AddVelraTixServices();
        services.AddProactiveCareAlert();
        services.AddSingleton<VelraTix.ProactiveCareAlert.Ports.IProactiveAlertPresenter, VelraTix.ProactiveAlert.WpfProactiveAlertPresenter>();
        services.AddSingleton<VelraTix.ProactiveAlert.ProactiveAlertTriggerHost>();
        services.AddClinicalObserver();
        if (DiagnosticSnapshotFeatureGate.IsEnabled(configuration))
        {
            services.AddDiagnosticSnapshots(options =>
            {
                options.IncludeWindowImages = DiagnosticSnapshotFeatureGate.IncludeWindowImages(configuration);
                options.IncludeOcrText = DiagnosticSnapshotFeatureGate.IncludeOcrText(configuration);
                if (DiagnosticSnapshotFeatureGate.TryGetMinimumInterval(configuration, out var interval))
                    options.MinimumInterval = interval;
            });
        }
        services.AddNotifications();
        services.AddAltatecAppointmentBook();
        services.AddDiagnostics();
        services.AddConsultationRecorder();
        // The recorder's transcription: the factory picks a provider by the feature flags and
        // each recording disposes the one it was given.
        services.AddSingleton<ITranscriptionProviderFactory, TranscriptionProviderFactory>();
        services.AddTransient<IDefaultTranscriptionProvider, DefaultTranscriptionProvider>();
        services.AddTransient<IAzureTranscriptionProvider, AzureTranscriptionProvider>();
        services.AddSingleton<VelraTix.Core.Events.IEventService, VelraTix.SharedPlatformLibrary.MessageBroker>();

        // What the parts leave out.
        services.AddSingleton<Rollbar.IRollbar>(Rollbar.RollbarLocator.RollbarInstance);
        services.AddSingleton<IFatController, FatController>();
        services.AddSingleton<MidaToService>();
        services.AddSingleton<IHealthCheckProvider, HealthCheckProvider>();
        services.AddSingleton<S1Connector>();
        services.AddSingleton<VelraTix.SystmOne.Interfaces.IS1ProcessProvider>(sp => sp.GetRequiredService<S1Connector>());
        services.AddSingleton<S1ResilienceService>();
        services.AddSingleton<FilebackService>();
        services.AddSingleton<LogCaptureService>();
        services.AddSingleton<AltatecApiService>();
        services.AddSingleton<S1ApiService>();
        services.AddSingleton<S1ClientService>();
        services.AddSingleton<IApiService>(provider => provider.GetRequiredService<AltatecApiService>());
        services.AddSingleton<IApiService>(provider => provider.GetRequiredService<S1ApiService>());
        services.AddSingleton<IApiService>(provider => provider.GetRequiredService<S1ClientService>());
        services.AddSingleton<IEhrRetrievalCoordinator, EhrRetrievalCoordinator>();
        services.AddSingleton<PatientSearchService>();

        services.AddSingleton<IBrokerApiClient, BrokerApiClient>();
        services.AddSingleton(provider => new HostEventReporter(
            provider.GetRequiredService<IBrokerApiClient>(),
            provider.GetRequiredService<ILogger<HostEventReporter>>(),
            hostEventOptions,
            VelraTix.Core.Helpers.Helpers.GetMachineId(),
            SystemHelpers.GetApplicationVersion()));
        services.AddSingleton<IHostEventReporter>(provider => provider.GetRequiredService<HostEventReporter>());
        services.AddSingleton<HeartbeatBackgroundService>();
        services.AddSingleton<GrpcHeartbeatService>();
        services.AddSingleton<IFiledFileBackTracker, FiledFileBackTracker>();
        if (Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:UseS1ClientApiService"] ?? "false"))
            services.AddSingleton<ISystmOneFileBackChannel, ModernSystmOneFileBackChannel>();
        else
            services.AddSingleton<ISystmOneFileBackChannel, LegacySystmOneFileBackChannel>();
        services.AddSingleton<FileBackProcessorService>();
        services.AddSingleton<AppointmentSlotsRelayService>();
        services.AddSingleton<SystmOneDiaryRelayService>();

        // The diagnostics harness window's view model.
        services.AddTransient<ClinicalSdkHarnessViewModel>();

        // The widget panel's pages.
        services.AddTransient<DetailsWindowVM>();
        services.AddTransient<ListingsVM>();
        services.AddTransient<FilterVm>();
        services.AddTransient<ServiceDetailsVM>();
        services.AddTransient<ReferralsVM>();
        // One instance: DetailsWindowVM sets its Listing and ExternalReferralWindow shows it.
        services.AddSingleton<ExternalReferralsVM>();
        services.AddTransient<SignpostingVM>();
        services.AddTransient<JoyChatVM>();
        services.AddTransient<JoyChatActivityDetailsVM>();
        services.AddTransient<ActivityVM>();
        services.AddTransient<ActivityDetailsVM>();
        services.AddTransient<HealthCheckActivityDetailsVM>();
        services.AddTransient<InsightsVM>();
        services.AddTransient<AppsVM>();
        services.AddTransient<SnomedCodeSelectorVM>();
        services.AddTransient<IListingsService, ListingsService>();

        return services;
    }

    /// <summary>
    /// What names WPF types: the parts' registrations of windows, the window service, the main
    /// window, the windows opened through IWindowService and the view models built on WPF types.
    /// </summary>
    internal static IServiceCollection AddAppWindows(this IServiceCollection services)
    {
        services.AddRisingRisk();
        services.AddFilebackQueue();
        services.AddSingleton<IWindowFactory, WindowFactory>();
        services.AddSingleton<IWindowService, WindowService>();
        services.AddSingleton<IMainWindow, MainWindow>();
        services.AddTransient<DetailsWindow>();
        services.AddTransient<ExternalReferralWindow>();
        services.AddTransient<HealthCheckWindow>();
        services.AddTransient<SystemSettings>();
        services.AddTransient<SharedPlatformLibrary.Chat.Windows.ChatWindow>();
        services.AddTransient<SharedPlatformLibrary.Views.SystemSettingsWindow>();
        services.AddTransient<SlippageAnalyticsWindow>();
        services.AddTransient<FilebackLoadingWindow>();
        services.AddTransient<QuickFillLoadingWindow>();
        services.AddTransient<NotesWelcomePageWindow>();
        services.AddTransient<NotesRecordingWindow>();
        services.AddTransient<NotesRecordingCompleteWindow>();
        services.AddTransient<GeneratingTranscriptionWindow>();
        services.AddTransient<GeneratingTranscriptionReadyWindow>();
        services.AddTransient<TranscriptionSummaryReviewWindow>();
        services.AddTransient<SaveNotesWindow>();
        services.AddTransient<SuccessfulSavedNotesWindow>();
        services.AddTransient<SearchSnomedWindow>();
        services.AddTransient<ClinicalSdkHarnessWindow>();

        // View models built on WPF types.
        services.AddTransient<SystemSettingsViewModel>();
        services.AddTransient<SlippageAnalyticsViewModel>();
        services.AddTransient<NotesWelcomePageViewModel>();
        services.AddTransient<NotesRecordingViewModel>();
        services.AddTransient<NotesRecordingCompleteViewModel>();
        services.AddTransient<GeneratingTranscriptionViewModel>();
        services.AddTransient<GeneratingTranscriptionReadyViewModel>();
        services.AddTransient<TranscriptionSummaryReviewViewModel>();
        services.AddTransient<SaveNotesViewModel>();
        services.AddTransient<SuccessfulSavedNotesViewModel>();
        services.AddTransient<SearchSnomedViewModel>();
        services.AddTransient<WhatsAppSignpostActivityVm>();
        services.AddTransient<WhatsAppSignpostActivityDetailsVm>();
        services.AddTransient<SystemSettingsVM>();
        return services;
    }
}
