using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.AIService.Implementation;
using VelraTix.Core.Events;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Providers;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;
using VelraTix.Tests.App;
using VelraTix.Tests.Services;

namespace VelraTix.Tests.SharedPlatform;

/// <summary>
/// The alert's quick-fill: ProactiveAlertWebViewModel registered as AddRisingRisk registers it, over
/// the parts' own registrations, the AI service pointed at the backend stand-in through Jester.Url.
/// </summary>
[Collection("AppSettings")]
public class ProactiveAlertQuickFillTests
{
    private static MidaToReferralQuestion Question(int id, string label, string field) => new()
    {
        Id = id,
        ReferralQuestion = new MidaToReferralQuestionDetails { Id = id, ReferralQuestionTypeId = 2, Label = label, ProfessionalFormField = field }
    };

    [Fact]
    public async Task The_selected_services_form_goes_to_the_AI_service_and_its_answers_come_back_by_form_field()
    {
        await using var host = new ServicesHost(s => s
            .AddSingleton<IEventService, MessageBroker>()
            .AddProviderServices()
            .AddAIService()
            .AddTransient<ProactiveAlertWebViewModel>());
        SystmOneStandIn.SetAppSettings(("Jester.Url", host.BackendUrl));
        var session = host.Get<ISessionManager>();
        session.UpdateUser(new User { Identifier = "dr.khan", FirstName = "Amira", JobRole = "GP" });
        await session.UpdatePatientAsync(new Patient { NHSNumber = "9990001234", FirstName = "Margaret", LastName = "Ellison" });
        var form = new MidaToReferralFormResponse();
        form.StandardReferralQuestions.Add(Question(1, "First name", "referral[first_name]"));
        form.StandardReferralQuestions.Add(Question(2, "Last name", "referral[last_name]"));
        var analysis = new RisingRiskConfirmationResponse
        {
            RecommendedServices = [new RecommendedService { Title = "Walking for Health", Description = "Group walks", ReferralForm = form }]
        };
        Assert.True(session.TryBeginRisingRiskPresentation(session.CurrentPatient, "flow-quickfill", analysis));
        var alert = host.Get<ProactiveAlertWebViewModel>();
        var answered = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        alert.QuickFillResultReady += (_, json) => answered.TrySetResult(json);
        alert.QuickFillFailed += (_, json) => answered.TrySetException(new InvalidOperationException(json));

        alert.HandleMessage("{\"type\":\"quickfill\"}");
        var answers = JsonNode.Parse(await answered.Task.WaitAsync(TimeSpan.FromSeconds(30)))!["questions"]!.AsArray();

        Assert.Equal([("referral[first_name]", "Margaret"), ("referral[last_name]", "Ellison")],
            answers.Select(a => ((string)a!["id"], (string)a["answer"])));
    }
}
