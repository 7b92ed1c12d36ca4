using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using VelraTix.AIService.Implementation;
using VelraTix.AIService.Interfaces;
using VelraTix.Core;
using VelraTix.Core.Enums;
using VelraTix.Core.Events;
using VelraTix.Core.Models;
using VelraTix.Stubs.Backend;

namespace VelraTix.Tests.Session;

public class JesterAIServiceTests : IAsyncLifetime
{
    private Microsoft.AspNetCore.Builder.WebApplication _backend;

    public Task InitializeAsync()
    {
        _backend = BackendStub.Start(0);
        return Task.CompletedTask;
    }

    public async Task DisposeAsync() => await _backend.DisposeAsync();

    /// <summary>The service as AddAIService registers it, its "Jester.Url" pointed at baseUrl.</summary>
    private static IAIService NewService(string baseUrl)
    {
        var services = new ServiceCollection().AddSingleton<IEventService, VelraTix.SharedPlatformLibrary.MessageBroker>().AddAIService();
        services.Configure<HttpClientFactoryOptions>("JesterClient",
            o => o.HttpClientActions.Add(c => c.BaseAddress = new Uri(baseUrl)));
        return services.BuildServiceProvider().GetRequiredService<IAIService>();
    }

    [Fact]
    public async Task SummarisesAConsultation_ThroughTheSummariser()
    {
        var ai = NewService(_backend.Urls.First());

        var summary = await ai.GetS1ConsultationResponse(
            "Patient reports low mood and anxiety for two months. We will review in two weeks.", "GP", SummaryVerbosity.Standard);

        Assert.Contains("197480006", summary);
        Assert.Contains("We will review in two weeks.", summary);
    }

    [Fact]
    public async Task SnomedCodes_FromATranscription_AreUkConceptsOnly()
    {
        var ai = NewService(_backend.Urls.First());

        var codes = await ai.GetSnomedCodes("Patient reports anxiety. Referral to social prescribing service agreed.");

        Assert.Equal(new[] { "1090311000000105", "197480006" }, codes.Select(c => c.SnomedCode).Order());
    }

    [Fact]
    public async Task QuickFill_AnswersEachQuestionBatch()
    {
        var ai = NewService(_backend.Urls.First());
        var referral = new QuickReferral { Patient = new Patient { FirstName = "Ann" }, User = new User(), UserRole = "GP" };
        referral.Questions.Add(new QuickReferralQuestion { ID = "first", Question = "First name", Type = QuickReferralType.text });

        var answers = await ai.GetQuickFillResponse(referral);

        Assert.Contains("\"answer\":\"Ann\"", Assert.Single(answers).Replace(" ", ""));
    }

    [Fact]
    public async Task UnreachableSummariser_GivesAnEmptyAnswer()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var ai = NewService($"http://127.0.0.1:{port}");

        Assert.Equal(string.Empty, await ai.GetS1ConsultationResponse("Patient reports low mood.", "GP"));
    }

    [Fact]
    public async Task ASuccessfulAnswerWithoutASummary_GivesAnEmptyAnswer()
    {
        await using var summariser = Microsoft.AspNetCore.Builder.WebApplication.CreateSlimBuilder().Build();
        summariser.Urls.Add("http://127.0.0.1:0");
        summariser.MapPost("/api/summarise", () => Microsoft.AspNetCore.Http.Results.Json(new { token_count = 1 }));
        await summariser.StartAsync();
        var ai = NewService(summariser.Urls.First());

        Assert.Equal(string.Empty, await ai.GetS1ConsultationResponse("Patient reports low mood.", "GP"));
    }
}
