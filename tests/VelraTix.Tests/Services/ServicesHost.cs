using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Core.EventArguments;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Connectivity;
using VelraTix.Data;
using VelraTix.Services;
using VelraTix.SessionManager;
using VelraTix.Stubs.Backend;

namespace VelraTix.Tests.Services;

/// <summary>
/// The services as the program registers them (AddVelraTixData, AddSessionManager,
/// AddVelraTixServices) over a temporary database, their clients pointed at the backend stand-in
/// started in-process on a free loopback port. ConnectivityService needs WPF's Dispatcher, which
/// does not load off Windows, so the connectivity state is given here instead.
/// </summary>
public sealed class ServicesHost : IAsyncDisposable
{
    /// <summary>The SystmOne connection the clinical manager sees; only its system matters here.</summary>
    private sealed class SystmOneConnection : IApiService
    {
        public ClinicalSystem ClinicalSystem => ClinicalSystem.SystmOne;
        public bool IsActive => true;
        public string OrganisationId => null;
        public bool IsFilebackKillSwitchEnabled => false;
        public event EventHandler StateChanged { add { } remove { } }
        public event EventHandler<InstanceChangedEventArgs> InstanceChanged { add { } remove { } }
        public event EventHandler<ServiceStatusEventArgs> ServiceStateChanged { add { } remove { } }
        public void Start() { }
        public void Stop() { }
        public Task<bool> FileBack(FilebackRequest request) => Task.FromResult(false);
        public Task CheckPatientChangesOnActivation(bool forceRefresh = false) => Task.CompletedTask;
        public void ToggleFilebackKillSwitch(bool enabled) { }
        public Task LoadPatientDetails(bool forceLoad = false) => Task.CompletedTask;
    }

    internal sealed class Online : IConnectivityService
    {
        public bool IsOnline => true;
        public bool IsMidaToAvailable => true;
        public DateTime LastChecked => DateTime.UtcNow;
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
        public Task<bool> CheckInternetConnectivityAsync() => Task.FromResult(true);
        public Task<bool> CheckMidaToAvailabilityAsync() => Task.FromResult(true);
        public Task<ConnectivityResult> CheckConnectivityAsync() => Task.FromResult(new ConnectivityResult { IsOnline = true, IsMidaToAvailable = true });
        public string GetConnectivityMessage() => string.Empty;
        public Task ForceConnectivityCheckAsync() => Task.CompletedTask;
    }

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "vt-services-" + Guid.NewGuid().ToString("N"));

    public WebApplication Backend { get; private set; }
    public string BackendUrl { get; }
    public ServiceProvider Provider { get; }

    public ServicesHost(Action<IServiceCollection> configure = null)
    {
        Backend = BackendStub.Start(0);
        BackendUrl = Backend.Urls.First().TrimEnd('/');

        var services = new ServiceCollection()
            .AddLogging()
            .AddVelraTixData(_folder)
            .AddSingleton<IApiService, SystmOneConnection>()
            .AddSessionManager()
            .AddVelraTixServices()
            .AddSingleton<IConnectivityService, Online>();
        PointAt(services, "MidaTo", BackendUrl + "/api/v1/velratix/");
        foreach (var name in new[] { "ProactiveCareAlertClient", "LedgerClient", "RisingRiskAnalyticsClient" })
        {
            PointAt(services, name, BackendUrl + "/");
        }
        configure?.Invoke(services);
        Provider = services.BuildServiceProvider();
        DatabaseMigrationService.EnsureDatabaseAsync(Provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>(), NullLogger.Instance)
            .GetAwaiter().GetResult();
    }

    private static void PointAt(IServiceCollection services, string client, string baseUrl) =>
        services.Configure<HttpClientFactoryOptions>(client, o => o.HttpClientActions.Add(c => c.BaseAddress = new Uri(baseUrl)));

    public T Get<T>() => Provider.CreateScope().ServiceProvider.GetRequiredService<T>();

    public VelraTixDbContext Database() => Get<IDbContextFactory<VelraTixDbContext>>().CreateDbContext();

    public async Task StopBackendAsync()
    {
        await Backend.DisposeAsync();
        Backend = null;
    }

    public async ValueTask DisposeAsync()
    {
        if (Backend != null) await Backend.DisposeAsync();
        await Provider.DisposeAsync();
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        try { Directory.Delete(_folder, true); } catch { }
    }
}
