using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using VelraTix.ConsultationManager;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.PlatformServices;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.Stubs.Backend;
using VelraTix.Tests.Services;

namespace VelraTix.Tests.App;

/// <summary>
/// What SignpostingVM.SubmitSignposting does, through the services it calls (the view model takes
/// IWindowService, and its phone / e-mail check shows its message through Application.Current, so
/// neither loads off Windows): a WhatsApp signpost goes to MidaTo with the number; one MidaTo
/// cannot take is queued on the device and the sync sends it later; one the sync both sends and files
/// into the SystmOne stand-in's record is completed with the client record MidaTo gave it.
/// </summary>
[Collection("AppSettings")]
public class SignpostingTests
{
    private const string Nhs = "9990005678";

    [Fact]
    public async Task A_WhatsApp_signpost_goes_with_the_number_and_codes_and_shows_in_the_signpost_status()
    {
        await using var host = Screens.Start();
        var midaTo = host.Get<MidaToService>();

        var record = await midaTo.Signpost("", "Ada", "Byron", Nhs, "RV1 2AB", "Group walks on Tuesdays", new List<int> { 101, 104 }, false,
            new List<string> { "228524006" }, ClinicalSystem.SystmOne, whatsAppNumber: "+447700900123", clinicianDetails: "Dr Amira Khan - Riverside Medical Practice");
        var refused = await midaTo.Signpost("ada@example.org", "Ada", "Byron", Nhs, "RV1 2AB", "x", new List<int> { 999 }, false,
            new List<string>(), ClinicalSystem.SystmOne);
        var status = Assert.Single((await midaTo.GetWhatsAppSignpostActivities(Nhs)).Records);

        Assert.Equal(("Group walks on Tuesdays", "228524006"), (record.Content, Assert.Single(record.SnomedCodes)));
        Assert.Null(refused);
        Assert.Equal(("+447700900123", "whatsapp"), (status.WhatsappNumber, status.DeliveryMethod));
        Assert.Equal(new[] { "Mind Space Talking Therapies", "Walking for Health" }, status.Services.Select(s => s.Title).Order());
    }

    [Fact]
    public async Task A_signpost_MidaTo_cannot_take_is_queued_and_the_sync_sends_it_once_it_is_back()
    {
        await using var host = Screens.Start();
        var midaTo = host.Get<MidaToService>();
        var pending = host.Get<IPendingSignpostingService>();
        await host.StopBackendAsync();

        Assert.Null(await midaTo.Signpost("ada@example.org", "Ada", "Byron", Nhs, "RV1 2AB", "Group walks on Tuesdays", new List<int> { 101 }, true,
            new List<string> { "228524006" }, ClinicalSystem.SystmOne));
        await pending.CacheSignpostingAsync("ada@example.org", "Ada", "Byron", Nhs, "RV1 2AB", "Group walks on Tuesdays", new List<int> { 101 }, true,
            new List<string> { "228524006" }, ClinicalSystem.SystmOne, userEmail: null, userIdentifier: "S1-USR-0001", organizationId: "ORG-1001");

        await using WebApplication backend = BackendStub.Start(0);
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", backend.Urls.First().TrimEnd('/')));
        Assert.Equal(1, await midaTo.SyncPendingSignpostingsToSystemsAsync());

        // Sent to MidaTo; the filing into the record (refused by this clinical system) is still owed.
        var left = Assert.Single(await pending.GetPendingSignpostingsAsync());
        Assert.Equal((true, false, "partial"), (left.MidaToSynced, left.ClinicalSystemSynced, left.Status));
        Assert.Equal("Signposted to 1 service(s)", left.ClientRecordTitle);
    }

    [Fact]
    public async Task A_queued_signpost_sent_and_filed_in_one_sync_is_completed_with_the_client_record_it_got()
    {
        using var systmOne = new SystmOneStandIn();
        var s1ApiServiceType = typeof(MidaToService).Assembly.GetType("VelraTix.PlatformServices.S1ApiService", throwOnError: true);
        await using var host = new ServicesHost(s => s
            .RemoveAll<IApiService>()
            .AddConsultationManager()
            .AddSingleton<VelraTix.Core.Events.IEventService, VelraTix.SharedPlatformLibrary.MessageBroker>()
            .AddSingleton<MidaToService>()
            .AddSingleton<S1Connector>()
            .AddSingleton(s1ApiServiceType)
            .AddSingleton(sp => (IApiService)sp.GetRequiredService(s1ApiServiceType)));
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", host.BackendUrl));
        var clinical = host.Get<IClinicalManager>();
        Assert.True(await host.Get<S1Connector>().S1SocketAlive());
        await clinical.CurrentService.LoadPatientDetails(forceLoad: true);
        var nhs = host.Get<ISessionManager>().CurrentPatient.NHSNumber;
        // As MainWindow gives it the clinical manager at start.
        var midaTo = host.Get<MidaToService>();
        midaTo.InitializeClinicalManager(clinical);
        var pending = host.Get<IPendingSignpostingService>();
        await pending.CacheSignpostingAsync("ada@example.org", "Ada", "Byron", nhs, "RV1 2AB", "Group walks on Tuesdays", new List<int> { 101 }, true,
            new List<string> { "228524006" }, ClinicalSystem.SystmOne, userEmail: null, userIdentifier: "S1-USR-0001", organizationId: "ORG-1001");

        Assert.Equal(1, await midaTo.SyncPendingSignpostingsToSystemsAsync());

        var sent = host.Backend.Services.GetRequiredService<StubStore>().ClientRecords.Values
            .Single(c => (string)c["type_of"] == "signpost" && (string)c["nhs_number"] == nhs);
        Assert.Empty(await pending.GetPendingSignpostingsAsync());
        await using var database = host.Database();
        Assert.Equal(sent["id"]!.ToString(), Assert.Single(database.CompletedSignpostings).ClientRecordId);
    }
}
