using System.Configuration;
using System.Net.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.Services.Interfaces;
using VelraTix.Stubs.Backend;

namespace VelraTix.Tests.Services;

[Collection("AppSettings")]
public class WhatsAppServiceTests
{
    [Fact]
    public async Task AWhatsAppSignpostAndAPebbleReferral_AreReadBackAsConversations_AndASummaryIsFiledBack()
    {
        await using var host = new ServicesHost();
        // WhatsAppService reads its bases once, from appSettings, as App.config gives them.
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        foreach (var (key, value) in new[] { ("WhatsAppSignposting.Url", host.BackendUrl), ("Pebble.Url", host.BackendUrl + "/api"), ("Pebble.ApiKey", "PEBBLE_API_KEY_PLACEHOLDER") })
        {
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
        }
        config.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");

        var midaTo = host.Get<IHttpClientFactory>().CreateClient("MidaTo");
        (await midaTo.PostAsJsonAsync("signpost", new
        {
            Record = new { nhs_number = "9990005678", listing_ids = new[] { 101 }, whatsapp_number = "+447700900123", message = "Walks start on Tuesdays" }
        })).EnsureSuccessStatusCode();
        (await midaTo.PostAsJsonAsync("pebble/referrals", new
        {
            referred_by_user = new { first_name = "Amira", last_name = "Khan", organization = "Riverside Medical Practice" },
            patient = new { first_name = "Ada", last_name = "Byron", nhs_number = "9990005678", mobile = "+447700900123" }
        })).EnsureSuccessStatusCode();
        var whatsApp = host.Get<IWhatsAppService>();

        var signpost = Assert.Single((await whatsApp.GetAllWhatsAppSignpostConversations("9990005678")).Conversations);
        var details = await whatsApp.GetWhatsAppSignpostConversationDetailsById(signpost.Id);
        await whatsApp.UpdateSummaryFileBackStatusById(details.Summary.Id, true, signpost.Product);
        var chat = Assert.Single((await whatsApp.GetAllPebbleConversations("9990005678")).Conversations);
        var chatDetails = await whatsApp.GetPebbleConversationDetailsById(chat.Id);

        Assert.Contains("Walking for Health", details.Summary.FreeText);
        Assert.Contains("Walks start on Tuesdays", details.Summary.FreeText);
        Assert.True(host.Backend.Services.GetRequiredService<StubStore>().FiledBackSummaries[$"signpost/{details.Summary.Id}"]);
        Assert.Contains("Amira Khan", Assert.Single(chatDetails.Summaries).FreeText);
        Assert.Empty((await whatsApp.GetAllWhatsAppSignpostConversations("9990000000")).Conversations);
    }
}
