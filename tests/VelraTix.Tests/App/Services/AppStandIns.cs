using System.Configuration;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.ClinicalObserver;
using VelraTix.Core.Models;
using VelraTix.Core.Telemetry;
using VelraTix.Data;
using VelraTix.Stubs.Backend;
using VelraTix.Tests.Altatec;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace VelraTix.Tests.App;

/// <summary>
/// The app's composition (AppServices) under VelraTix's own App.config, with the backend and
/// SystmOne stand-ins (and the Altatec one when asked) started in-process and only App.config's
/// addresses moved to their ports; the clinical observer watches the stand-ins' API ports. The
/// test host's appSettings are restored on dispose.
/// </summary>
internal sealed class AppStandIns : IAsyncDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "vt-app-" + Guid.NewGuid().ToString("N"));
    private readonly Dictionary<string, string> _saved = new();

    public SystmOneStandIn SystmOne { get; }
    public AltatecStandInSession Altatec { get; }
    public WebApplication Backend { get; }
    public string BackendUrl { get; }
    public ServiceProvider Provider { get; }

    public AppStandIns(bool altatec = false, Action<IServiceCollection> configure = null)
    {
        var host = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        var appConfig = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppContext.BaseDirectory, "VelraTix.dll")).AppSettings.Settings;
        foreach (var key in host.AppSettings.Settings.AllKeys.Concat(appConfig.AllKeys).Distinct())
            _saved[key] = host.AppSettings.Settings[key]?.Value;

        SystmOne = new SystmOneStandIn();
        Altatec = altatec ? new AltatecStandInSession() : null;
        Backend = BackendStub.Start(0);
        BackendUrl = Backend.Urls.First().TrimEnd('/');
        var port = BackendUrl[(BackendUrl.LastIndexOf(':') + 1)..];
        var moved = altatec ? new HashSet<string> { "SystmOne:Port", "Altatec.Address", "Altatec.FramePort", "Altatec.SupplierId" } : ["SystmOne:Port"];
        SystmOneStandIn.SetAppSettings(appConfig.AllKeys.Where(key => !moved.Contains(key))
            .Select(key => (key, appConfig[key].Value.Replace("127.0.0.1:5080", "127.0.0.1:" + port))).ToArray());

        var configuration = AppServices.BuildConfiguration(_folder, "local");
        var services = new ServiceCollection().AddLogging()
            .AddAppServices(configuration, CommandLineArgs.Parse([]), _folder, new HostEventReporterOptions())
            .AddSingleton<VelraTix.Core.Interfaces.IConnectivityService, VelraTix.Tests.Services.ServicesHost.Online>() // ConnectivityService needs WPF's Dispatcher
            .AddClinicalObserver(options =>
            {
                options.AltatecApiPort = Altatec?.FramePort ?? 1;
                options.SystmOneApiPort = int.Parse(ConfigurationManager.AppSettings["SystmOne:Port"]);
                options.ProcessPollInterval = TimeSpan.FromMilliseconds(50);
            });
        Altatec?.UseStandInRepository(services);
        configure?.Invoke(services);
        Provider = services.BuildServiceProvider();
        using var context = Provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>().CreateDbContext();
        context.Database.Migrate();
    }

    public T Get<T>() => Provider.GetRequiredService<T>();

    public async ValueTask DisposeAsync()
    {
        await Provider.DisposeAsync();
        await Backend.DisposeAsync();
        Altatec?.Dispose();
        SystmOne.Dispose();
        var host = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        foreach (var (key, value) in _saved)
        {
            host.AppSettings.Settings.Remove(key);
            if (value != null) host.AppSettings.Settings.Add(key, value);
        }
        host.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        try { Directory.Delete(_folder, true); } catch { }
    }
}
