using System.Net.Http.Headers;
using System.Net.Http.Json;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Services.Interfaces;
using ClientRecord = VelraTix.SharedLibrary.MidaTo.Models.ClientRecord;

namespace VelraTix.Tests.Services;

public class PendingReferralServiceTests
{
    private static readonly List<ReferralAnswerData> Answers = new()
    {
        new() { Id = 1, FormField = "referral[first_name]", Label = "First name", Value = "Margaret" },
        new() { Id = 2, FormField = "message", Label = "Reason", Value = "Would enjoy group walks" },
        new() { Id = 3, FormField = "referral[notes]", Label = "Notes", Value = "" },
    };

    [Fact]
    public async Task AReferralQueuedOffline_IsStored_ThenSentAndCompletedOnSync()
    {
        await using var host = new ServicesHost();
        var pending = host.Get<IPendingReferralService>();
        await host.StopBackendAsync();

        // Offline: the referral is only stored.
        var queued = await pending.CacheReferralAsync(
            new Listing { Id = 101, Title = "Walking for Health", OrganizationName = "Riverside Parks Trust" },
            Answers, "amira.khan@riverside.example", new List<SnomedCode> { new("Physical activity", "228524006", "Physical activity") },
            "9990001234", "S1-USR-0001", "ORG-1001");
        var waiting = Assert.Single(await pending.GetPendingReferralsAsync());
        Assert.Equal(queued.Id, waiting.Id);
        // Choices keep the answer's position in the form; empty answers are left out.
        Assert.Equal(new[] { "0) First name", "1) Reason" },
            JsonConvert.DeserializeObject<Dictionary<string, string>>(waiting.CustomReferralChoicesJson)!.Keys.Order());

        // Back online, the sync sends what was stored and records each system as it accepts it.
        await using var online = new ServicesHost();
        var record = await SendAsync(online, waiting);
        await pending.UpdateSyncStatusAsync(waiting.Id, midaToSynced: true, clientRecordJson: JsonConvert.SerializeObject(record));
        var partial = await pending.GetPendingReferralsAsync();
        await pending.UpdateSyncStatusAsync(waiting.Id, clinicalSystemSynced: true);
        var completed = await pending.CompleteReferralAsync(waiting.Id, record, clinicalSystemSynced: true);

        Assert.Equal("partial", Assert.Single(partial).Status);
        Assert.Empty(await pending.GetPendingReferralsAsync());
        Assert.Equal((record.Id, record.ClientId, "Referral to Walking for Health", true),
            (completed.MidaToClientRecordId, completed.MidaToClientId, completed.Title, completed.SyncedToClinicalSystem));
        await using var db = host.Database();
        Assert.Equal(waiting.Id, (await db.CompletedReferrals.SingleAsync()).PendingReferralId);
    }

    [Fact]
    public async Task AReferralThatKeepsFailing_IsMarkedFailed_AndRequeuedOnlyBelowTheRetryLimit()
    {
        await using var host = new ServicesHost();
        var pending = host.Get<IPendingReferralService>();
        var queued = await pending.CacheReferralAsync(new Listing { Id = 101 }, Answers, null, new List<SnomedCode>(), "9990001234", "S1-USR-0001", "ORG-1001");

        for (var attempt = 0; attempt < 3; attempt++)
            await pending.RecordFailureAsync(queued.Id, "MidaTo sync failed with status 503", maxRetries: 3);

        Assert.Empty(await pending.GetPendingReferralsAsync());
        Assert.Equal(0, await pending.RetryFailedReferralsAsync(maxRetries: 3));
        Assert.Equal(1, await pending.RetryFailedReferralsAsync(maxRetries: 4));
        Assert.Single(await pending.GetPendingReferralsAsync());
    }

    /// <summary>What the sync does with a stored referral: posts it to MidaTo's refer.</summary>
    private static async Task<ClientRecord> SendAsync(ServicesHost host, PendingReferral referral)
    {
        TokenServiceTests.SignOn(host, referral.OrganizationId, referral.UserIdentifier);
        var client = host.Get<IHttpClientFactory>().CreateClient("MidaTo");
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", await host.Get<ITokenService>().GetAccessTokenAsync());
        var answers = JsonConvert.DeserializeObject<List<ReferralAnswerData>>(referral.ReferralDataJson)!;
        using var response = await client.PostAsJsonAsync("refer", new
        {
            listing_id = referral.ListingId,
            questionnaire = new { nhs = referral.PatientNhsNumber },
            answers = answers.Where(a => !string.IsNullOrEmpty(a.Value)).ToDictionary(a => a.FormField, a => a.Value),
            snomed_codes = JsonConvert.DeserializeObject<List<SnomedCode>>(referral.SnomedCodesJson)!.Select(c => c.Code)
        });
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<ClientRecord>(await response.Content.ReadAsStringAsync())!;
    }
}
