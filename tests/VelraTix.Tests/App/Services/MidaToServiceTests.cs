using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Models.MidaTo;
using VelraTix.PlatformServices;
using VelraTix.Services.Interfaces;
using VelraTix.Stubs.Backend;
using VelraTix.Tests.Services;
using VelraTix.ViewModels;
using VelraTix.ViewModels.Inputs;

namespace VelraTix.Tests.App;

/// <summary>
/// MidaToService as the app registers it, over the 016 services (ServicesHost) and the backend
/// stand-in, whose address it reads from the VelraTix.Url setting.
/// </summary>
[Collection("AppSettings")]
public sealed class MidaToServiceTests
{
    private const string Nhs = "9990001234";

    private static async Task<(ServicesHost Host, MidaToService MidaTo)> SignedInAsync()
    {
        var host = new ServicesHost(s => s.AddSingleton<MidaToService>());
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", host.BackendUrl));
        var midaTo = host.Get<MidaToService>();
        var token = await midaTo.SignIn(ClinicalSystem.SystmOne, "ORG-1001", "S1-USR-0001", "river-side-1");
        Assert.False(string.IsNullOrEmpty(token));
        midaTo.ApplyAuthToken(token);
        return (host, midaTo);
    }

    /// <summary>The listing's form questions answered, as the referral screen builds them.</summary>
    private static List<ReferralBaseVM> Answers(ReferralForm form) => form.StandardReferralQuestions
        .Where(q => q.Question.FormField is "referral[first_name]" or "referral[nhs]")
        .Select(q => (ReferralBaseVM)new TextVM(q) { Text = q.Question.FormField == "referral[nhs]" ? Nhs : "Margaret" })
        .ToList();

    [Fact]
    public async Task Signed_in_it_lists_the_practice_services_and_a_referral_and_a_signpost_show_in_activities()
    {
        var (host, midaTo) = await SignedInAsync();
        await using var _ = host;

        var norriFen = await midaTo.GetNorriFen(ClinicalSystem.SystmOne, "A81001");
        var listings = await midaTo.GetSavedServices(norriFen);
        var referral = await midaTo.Refer(Answers(await midaTo.GetReferralForm(101)), listings.First(l => l.Id == 101), userEmail: "amira.khan@riverside.example");
        var signpost = await midaTo.Signpost("m@example.org", "Margaret", "Ellison", Nhs, "NB1 4QT", "Group walks nearby",
            new List<int> { 102 }, false, new List<string>(), ClinicalSystem.SystmOne);
        var activities = await midaTo.GetActivities(Nhs);

        Assert.Equal("ORG-1001", norriFen);
        Assert.Equal(new[] { 101, 102, 103, 104 }, listings.Select(l => l.Id).Order());
        Assert.NotNull(referral);
        Assert.NotNull(signpost);
        Assert.Equal(new[] { "Referral", "Signpost" }, activities.Select(a => a.Type).Order());
    }

    [Fact]
    public async Task A_referral_queued_while_the_backend_is_down_is_sent_by_the_startup_sync()
    {
        var (host, midaTo) = await SignedInAsync();
        await using var _ = host;
        var listing = (await midaTo.GetSavedServices("ORG-1001")).First(l => l.Id == 101);
        var answers = Answers(await midaTo.GetReferralForm(101));
        await host.StopBackendAsync();

        // The referral screen queues what it could not send, as ReferralsVM does.
        Assert.Null(await midaTo.Refer(answers, listing));
        var pending = host.Get<IPendingReferralService>();
        await pending.CacheReferralAsync(listing,
            answers.Select(a => new ReferralAnswerData { FormField = a.FormField, Value = (string)a.Value }).ToList(),
            "amira.khan@riverside.example", new List<SnomedCode>(), Nhs, "S1-USR-0001", "ORG-1001");

        // The backend comes back (on another port); the start-up sync sends what was queued.
        await using WebApplication backend = BackendStub.Start(0);
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", backend.Urls.First().TrimEnd('/')));
        midaTo.ApplyAuthToken(await midaTo.SignIn(ClinicalSystem.SystmOne, "ORG-1001", "S1-USR-0001", "river-side-1"));
        await midaTo.TriggerStartupSyncAsync();

        Assert.Equal("Referral", Assert.Single(await midaTo.GetActivities(Nhs)).Type);
        Assert.True(Assert.Single(await pending.GetPendingReferralsAsync()).MidaToSynced);
    }

    [Fact]
    public async Task Token_sign_in_and_token_registration_get_a_token_with_App_config_secret_and_none_with_another()
    {
        await using var host = new ServicesHost(s => s.AddSingleton<MidaToService>());
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", host.BackendUrl));
        var midaTo = host.Get<MidaToService>();

        var token = await midaTo.SignInWithToken(ClinicalSystem.SystmOne, "ORG-1001", "S1-USR-0001");
        Assert.False(string.IsNullOrEmpty(token));
        midaTo.ApplyAuthToken(token);
        Assert.Equal("amira.khan@riverside.example", (await midaTo.FetchPersonDetails())?.Email);
        var person = new PersonDetails { given_name = "Priya", family_name = "Shah", email = "priya.shah@riverside.example" };
        Assert.False(string.IsNullOrEmpty(await midaTo.RegisterPersonWithToken(person, ClinicalSystem.SystmOne, "ORG-1001", "S1-USR-0042")));

        // A backend whose secret is another: 401 on every attempt, so no token.
        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "backend-data.json")))!;
        data["sign_in_secret"] = "another-secret";
        var file = Path.Combine(Path.GetTempPath(), "vt-backend-" + Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(file, data.ToJsonString());
        await using (WebApplication other = BackendStub.Start(0, file))
        {
            SystmOneStandIn.SetAppSettings(("VelraTix.Url", other.Urls.First().TrimEnd('/')));
            Assert.Null(await midaTo.SignInWithToken(ClinicalSystem.SystmOne, "ORG-1001", "S1-USR-0001"));
            Assert.Null(await midaTo.RegisterPersonWithToken(person, ClinicalSystem.SystmOne, "ORG-1001", "S1-USR-0043"));
        }
        File.Delete(file);
    }

    [Fact]
    public async Task The_directory_categories_are_those_of_the_stand_in_listings()
    {
        await using var host = new ServicesHost(s => s.AddSingleton<MidaToService>());
        SystmOneStandIn.SetAppSettings(("Directory.Url", host.BackendUrl));

        var categories = (await host.Get<MidaToService>().GetCategories()).Categories;

        Assert.Equal(new[] { "1 Physical activity", "2 Debt", "3 Housing", "4 Social isolation", "5 Smoking", "6 Mental health" },
            categories.Select(c => $"{c.Id} {c.Title}"));
    }

    [Fact]
    public async Task The_app_details_page_shows_what_the_backend_gives_for_the_app()
    {
        var (host, midaTo) = await SignedInAsync();
        await using var _ = host;
        var page = new AppDetailsVM(midaTo);
        var loaded = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        page.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(AppDetailsVM.ConditionAreas)) loaded.TrySetResult(); };

        page.App = new Listing { Id = 104 };
        await loaded.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal("Mind Space Talking Therapies", page.Title);
        Assert.Equal("Riverside Wellbeing", page.Organization);
        Assert.False(page.ShowConditionAreas);
    }
}
