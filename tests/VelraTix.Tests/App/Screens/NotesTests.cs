using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using VelraTix.ConsultationManager;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.Tests.Services;

namespace VelraTix.Tests.App;

/// <summary>
/// SaveNotesViewModel's Save: it takes IWindowService and opens WPF windows, so it cannot be built
/// off Windows; its job goes through what it calls. The reviewed summary held by the consultation
/// manager is filed through IClinicalManager to the open patient's SystmOne record (S1ApiService,
/// registered as App.ConfigureServices registers it, against the SystmOne stand-in); for Altatec, into
/// the MR38 consultation elements AltatecApiService files through COM, which does not run here.
/// </summary>
[Collection("AppSettings")]
public class NotesTests
{
    [Fact]
    public async Task The_reviewed_summary_is_filed_to_the_open_patients_record()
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
        var consultation = host.Get<IConsultationManager>();
        // The polling loop finds the socket alive before it loads the open patient.
        Assert.True(await host.Get<S1Connector>().S1SocketAlive());
        await clinical.CurrentService.LoadPatientDetails(forceLoad: true);
        consultation.UpdateSummary(new ConsultationObject
        {
            ConsultationItems =
            {
                [ConsultationHeaders.Problem] = new ConsultationItem
                {
                    Message = "Low mood for two months",
                    Codes = { new SnomedCode { Title = "Low mood", Code = "394924000" } }
                },
                [ConsultationHeaders.Plan] = new ConsultationItem { Message = "Review in two weeks" }
            }
        });

        // As Save does it.
        var summary = consultation.GetSummary();
        consultation.UpdateSummary(summary);
        var filed = await clinical.Fileback(new FilebackRequest(summary));

        Assert.True(filed);
        var record = systmOne.PatientRecord(host.Get<ISessionManager>().CurrentPatient.NHSNumber);
        Assert.Contains("P: Low mood for two months", record);
        Assert.Contains("Review in two weeks", record);
        Assert.Contains("394924000", record);
    }

    [Fact]
    public void An_Altatec_consultation_files_the_plan_under_the_Plan_header()
    {
        var consultation = new ConsultationObject
        {
            ConsultationItems =
            {
                [ConsultationHeaders.Plan] = new ConsultationItem { Message = "Review in two weeks" }
            }
        };

        // As AltatecApiService builds the MR38 consultation it files through COM FileRecord.
        var elements = AltatecApiService.CreateConsultationElements(new AltatecUser { RefId = "7" }, new DateTime(2026, 12, 18, 10, 15, 0), consultation);

        var plan = Assert.Single(elements);
        Assert.Equal(("Plan", "Review in two weeks"), (plan.Header.Term, plan.Item_GetAs_Event.DescriptiveText));
    }
}
