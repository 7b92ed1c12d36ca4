using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Events;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Connectivity;
using VelraTix.Core.Telemetry;
using VelraTix.Data;
using VelraTix.PlatformServices;
using VelraTix.ProactiveAlert;
using VelraTix.ProactiveCareAlert;
using VelraTix.ProactiveCareAlert.Ports;
using VelraTix.Providers.Interfaces;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Notifications;
using VelraTix.SharedPlatformLibrary.ProactiveCare;
using VelraTix.SystmOne.Interfaces;
using VelraTix.ViewModels;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace VelraTix.Tests.App;

/// <summary>
/// App.ConfigureServices's configuration and registrations (AppServices) under VelraTix's own
/// App.config, over a temporary folder. AddAppWindows names WPF types and cannot run here, so the
/// main window, the windows, the window service and the view models built on WPF types are left out.
/// </summary>
[Collection("AppSettings")]
public sealed class CompositionRootTests
{
    /// <summary>
    /// What App_OnStartup, ConfigureServices and MainWindow's constructor ask the provider for, and
    /// the services the widget's windows take (the health check's IHealthCheckProvider).
    /// </summary>
    private static readonly Type[] Asked =
    [
        typeof(IConfiguration), typeof(IDbContextFactory<VelraTixDbContext>), typeof(IApplicationInsightsProvider),
        typeof(IClinicalObserver), typeof(IDiagnosticSnapshotService), typeof(HostEventReporter), typeof(IHostEventReporter),
        typeof(IBrokerApiClient), typeof(HeartbeatBackgroundService), typeof(GrpcHeartbeatService), typeof(FileBackProcessorService),
        typeof(AltatecAppointmentBookService), typeof(AppointmentSlotsRelayService), typeof(SystmOneDiaryRelayService),
        typeof(IEhrRetrievalCoordinator), typeof(PatientSearchService), typeof(AltatecApiService), typeof(S1ApiService),
        typeof(S1ClientService), typeof(IHttpClientFactory), typeof(ProactiveAlertTriggerHost),
        typeof(ISessionManager), typeof(IClinicalManager), typeof(IListingsService), typeof(MidaToService),
        typeof(S1ResilienceService), typeof(LogCaptureService), typeof(IConsultationManager), typeof(FilebackService),
        typeof(IEventService), typeof(IConnectivityService), typeof(IRisingRiskAnalyticsService), typeof(IFatController),
        typeof(IMidaToService), typeof(ILedgerService), typeof(IHealthCheckProvider),
    ];

    /// <summary>
    /// Registered here but built on WPF at run time: a window-service or WPF-type dependency, the
    /// Dispatcher, a COM tray icon, or the payload store AddRisingRisk registers with its windows.
    /// </summary>
    private static readonly Type[] WpfAtRunTime =
    [
        typeof(IFatController), typeof(ITrayNotificationService), typeof(IProactiveAlertPresenter),
        typeof(ProactiveAlertTriggerHost), typeof(ProactiveCareAlertCoordinator), typeof(ActivityVM), typeof(AppsVM),
        typeof(DetailsWindowVM), typeof(ExternalReferralsVM), typeof(InsightsVM), typeof(ListingsVM), typeof(ReferralsVM),
        typeof(SignpostingVM), typeof(JoyChatVM),
    ];

    [Fact]
    public async Task EveryServiceStartUpAndTheMainWindowAskForIsRegistered_AndEachOneWithoutWpfIsCreated()
    {
        List<ServiceDescriptor> services = null;
        // AppStandIns brings the database to the current schema before anything resolves, as ConfigureServices does.
        await using var app = new AppStandIns(configure: s => services = s.ToList());

        Assert.Empty(Asked.Where(type => services.All(d => d.ServiceType != type)));
        Assert.Empty(WpfAtRunTime.Where(type => services.All(d => d.ServiceType != type)));
        var failed = new List<string>();
        foreach (var type in services.Select(d => d.ServiceType).Where(t => !t.IsGenericTypeDefinition).Except(WpfAtRunTime).Distinct())
        {
            try { app.Provider.CreateAsyncScope().ServiceProvider.GetRequiredService(type); }
            catch (Exception ex) { failed.Add($"{type.Name}: {ex.GetBaseException().Message}"); }
        }
        Assert.Empty(failed);
    }
}
