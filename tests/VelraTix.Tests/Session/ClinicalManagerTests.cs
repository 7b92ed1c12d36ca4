using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager;
using VelraTix.SessionManager.Interface;

namespace VelraTix.Tests.Session;

public class ClinicalManagerTests
{
    /// <summary>A clinical-system service that records what is filed back to it.</summary>
    private sealed class RecordingApiService(ClinicalSystem system) : IApiService
    {
        public List<FilebackRequest> FiledBack { get; } = new();
        public ClinicalSystem ClinicalSystem => system;
        public bool IsActive => true;
        public string OrganisationId => null;
        public bool IsFilebackKillSwitchEnabled => false;
        public event EventHandler StateChanged { add { } remove { } }
        public event EventHandler<InstanceChangedEventArgs> InstanceChanged { add { } remove { } }
        public event EventHandler<ServiceStatusEventArgs> ServiceStateChanged { add { } remove { } }
        public void Start() { }
        public void Stop() { }
        public Task<bool> FileBack(FilebackRequest request) { FiledBack.Add(request); return Task.FromResult(true); }
        public Task CheckPatientChangesOnActivation(bool forceRefresh = false) => Task.CompletedTask;
        public void ToggleFilebackKillSwitch(bool enabled) { }
        public Task LoadPatientDetails(bool forceLoad = false) => Task.CompletedTask;
    }

    private static (ServiceProvider provider, RecordingApiService s1, RecordingApiService altatec) Build(CommandLineArgs args = null)
    {
        var s1 = new RecordingApiService(ClinicalSystem.SystmOne);
        var altatec = new RecordingApiService(ClinicalSystem.ALTATEC);
        var services = new ServiceCollection()
            .AddLogging()
            .AddSingleton<IApiService>(s1)
            .AddSingleton<IApiService>(altatec)
            .AddSessionManager(args);
        return (services.BuildServiceProvider(), s1, altatec);
    }

    [Fact]
    public void SwitchesServiceBetweenTheRegisteredServices_AndReportsTheSystem()
    {
        var (provider, s1, altatec) = Build();
        var manager = provider.GetRequiredService<IClinicalManager>();
        var changes = new List<ClinicalSystem>();
        manager.ServiceChanged += (_, system) => changes.Add(system);

        Assert.Same(s1, manager.CurrentService);
        Assert.Equal(new[] { ClinicalSystem.SystmOne, ClinicalSystem.ALTATEC }, manager.AvailableSystems);

        Assert.True(manager.SwitchService(ClinicalSystem.ALTATEC));
        Assert.Same(altatec, manager.CurrentService);
        Assert.Equal(ClinicalSystem.ALTATEC, manager.ClinicalSystem);

        // A second switch to the same system changes nothing; an unregistered one fails.
        Assert.True(manager.SwitchService(ClinicalSystem.ALTATEC));
        Assert.False(manager.SwitchService(ClinicalSystem.Vision));
        Assert.Equal(new[] { ClinicalSystem.ALTATEC }, changes);
    }

    [Fact]
    public void CommandLine_PicksTheStartingSystem()
    {
        var (provider, _, altatec) = Build(CommandLineArgs.Parse(["--skip-update", "--clinical-system", "altatec"]));

        Assert.Same(altatec, provider.GetRequiredService<IClinicalManager>().CurrentService);
    }

    [Fact]
    public async Task Fileback_GoesToTheNamedSystem_OrTheCurrentOne()
    {
        var (provider, s1, altatec) = Build();
        var manager = provider.GetRequiredService<IClinicalManager>();
        var request = new FilebackRequest(new HealthCheckItem());

        Assert.True(await manager.Fileback(request));
        Assert.True(await manager.Fileback(request, ClinicalSystem.ALTATEC));
        Assert.False(await manager.Fileback(request, ClinicalSystem.Vision));

        Assert.Single(s1.FiledBack);
        Assert.Single(altatec.FiledBack);
    }

    [Fact]
    public void SystmOneDeviceId_IsFoundByTheOrganisationNameTheSessionHolds()
    {
        var (provider, _, _) = Build();
        var session = provider.GetRequiredService<ISessionManager>();
        session.UpdateOrganization(new ClinicalSystemOrganisation { Code = "A81001", Name = "Riverside Surgery" }, ClinicalSystem.SystmOne);
        session.UpdateDeviceId("device-7", ClinicalSystem.SystmOne);
        var manager = provider.GetRequiredService<IClinicalManager>();

        Assert.Equal("device-7", manager.TryGetSystmOneDeviceIdForOrg("riverside surgery"));
        Assert.Null(manager.TryGetSystmOneDeviceIdForOrg("Hillside Practice"));
    }
}
