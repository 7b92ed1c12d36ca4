using Microsoft.Extensions.DependencyInjection;
using VelraTix.ConsultationManager;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.Tests.Services;

namespace VelraTix.Tests.App;

/// <summary>
/// S1ApiService as the app registers it (with S1Connector, MidaToService and the 016 services),
/// talking to the SystmOne stand-in over the SystmOne:Host/SystmOne:Port socket.
/// </summary>
[Collection("AppSettings")]
public sealed class S1ApiServiceTests
{
    [Fact]
    public async Task The_open_patient_and_coded_record_load_into_the_session_and_a_note_is_filed_back()
    {
        using var systmOne = new SystmOneStandIn();
        // S1ApiService is internal to the app; it is registered by its type, as App.ConfigureServices does.
        var s1ApiServiceType = typeof(MidaToService).Assembly.GetType("VelraTix.PlatformServices.S1ApiService", throwOnError: true);
        await using var host = new ServicesHost(s => s
            .AddConsultationManager()
            .AddSingleton<VelraTix.Core.Events.IEventService, VelraTix.SharedPlatformLibrary.MessageBroker>()
            .AddSingleton<MidaToService>()
            .AddSingleton<S1Connector>()
            .AddSingleton(s1ApiServiceType));
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", host.BackendUrl));
        var s1 = (IApiService)host.Provider.GetRequiredService(s1ApiServiceType);
        var session = host.Get<ISessionManager>();

        // The polling loop finds the socket alive before it loads anything.
        Assert.True(await host.Get<S1Connector>().S1SocketAlive());
        await s1.LoadPatientDetails(forceLoad: true);
        var filed = await s1.FileBack(new FilebackRequest("Falls referral", "Referred to the falls service",
            new List<SnomedCode> { new() { Title = "Referral to falls service", Code = "427144002" } }));

        var patient = session.CurrentPatient;
        Assert.Equal(("9990001234", "Margaret", "Ellison"), (patient.NHSNumber, patient.FirstName, patient.LastName));
        Assert.Equal(new[] { "27113001", "38341003", "60621009" }, patient.ClinicalEvents.Select(e => e.Code).Order());
        Assert.True(filed);
        Assert.Contains("427144002", systmOne.PatientRecord("9990001234"));
    }

    [Fact]
    public async Task A_patient_opened_soon_after_another_loads_its_own_coded_record()
    {
        using var systmOne = new SystmOneStandIn();
        var s1ApiServiceType = typeof(MidaToService).Assembly.GetType("VelraTix.PlatformServices.S1ApiService", throwOnError: true);
        await using var host = new ServicesHost(s => s
            .AddConsultationManager()
            .AddSingleton<VelraTix.Core.Events.IEventService, VelraTix.SharedPlatformLibrary.MessageBroker>()
            .AddSingleton<MidaToService>()
            .AddSingleton<S1Connector>()
            .AddSingleton(s1ApiServiceType));
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", host.BackendUrl));
        var s1 = (IApiService)host.Provider.GetRequiredService(s1ApiServiceType);
        Assert.True(await host.Get<S1Connector>().S1SocketAlive());

        await s1.LoadPatientDetails(forceLoad: true);
        File.WriteAllText(Path.Combine(systmOne.DataDir, "CurrentPatient.txt"), "9990005678");
        await s1.LoadPatientDetails(forceLoad: true);

        var patient = host.Get<ISessionManager>().CurrentPatient;
        Assert.Equal("9990005678", patient.NHSNumber);
        Assert.Equal("195967001", Assert.Single(patient.ClinicalEvents).Code);
    }
}
