using System.Net.Http.Headers;
using System.Net.Http.Json;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;

namespace VelraTix.Tests.Services;

public class FilebackQueueServiceTests
{
    [Fact]
    public async Task ReadsTheQueue_AndAnAcknowledgedRecordLeavesIt()
    {
        await using var host = new ServicesHost();
        TokenServiceTests.SignOn(host, "ORG-1001", "S1-USR-0001");
        var session = host.Get<ISessionManager>();
        session.AuthToken = await host.Get<ITokenService>().GetAccessTokenAsync();
        var recordId = await ReferAsync(host, session.AuthToken, "9990001234");
        var queue = host.Get<IFilebackQueueService>();

        var before = await queue.GetFilebackQueueAsync(page: 1, perPage: 10);
        var acknowledged = await queue.AcknowledgeFilebackAsync(recordId, "filed", "Filed in SystmOne", personId: 1);
        var after = await queue.GetFilebackQueueAsync(page: 1, perPage: 10);

        var item = Assert.Single(before.FilebackQueue);
        Assert.Equal((recordId, "9990001234", "pending"), (item.ClientRecordId, item.NhsNumber, item.Status));
        Assert.Equal((1, 10, 1), (before.Page, before.PerPage, before.TotalPages));
        Assert.True(acknowledged);
        Assert.Empty(after.FilebackQueue);
    }

    [Fact]
    public async Task AcknowledgingAnUnknownRecord_IsRefused()
    {
        await using var host = new ServicesHost();

        Assert.False(await host.Get<IFilebackQueueService>().AcknowledgeFilebackAsync(424242, "filed"));
    }

    /// <summary>A referral made on the backend, which queues its record for filing back.</summary>
    private static async Task<int> ReferAsync(ServicesHost host, string token, string nhsNumber)
    {
        var client = host.Get<IHttpClientFactory>().CreateClient("MidaTo");
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        using var response = await client.PostAsJsonAsync("refer", new
        {
            listing_id = 101,
            questionnaire = new { nhs = nhsNumber, first_name = "Margaret", last_name = "Ellison" },
            answers = new { message = "Would enjoy group walks" },
            snomed_codes = new[] { "228524006" }
        });
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<System.Text.Json.Nodes.JsonObject>())!["id"]!.GetValue<int>();
    }
}
