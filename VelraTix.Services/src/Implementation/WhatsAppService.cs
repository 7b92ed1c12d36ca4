/*
 * Fetches WhatsApp conversation lists and conversation details from two chat back ends, Signpost
 * and Pebble (the JoyChat region), and posts summary filed-back flags to either one. Each method
 * builds a URL from a static base address and creates a client from the factory under one name. It
 * sends one request and deserializes the body with System.Text.Json. Some failures are logged and
 * returned as a new, empty response object instead of being thrown: a non-success status in the
 * Signpost and file-back calls, an empty body, or a parse error. Conversations are stamped with a
 * ProductType, and that same enum selects the base address when a summary's filed-back status is
 * posted.
 */
using VelraTix.Core.Providers;
using VelraTix.Core.Responses;
using VelraTix.Services.Interfaces;
using Rollbar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace VelraTix.Services.Implementation;

public class WhatsAppService : IWhatsAppService
{
    private readonly IHttpClientFactory _httpClientFactory;
    private const string HttpClientName = "MidaTo";
    /// <summary>
    /// Both base addresses are read from AppSettings once, when the type is first used, with a
    /// built-in fallback when the key is absent, so later changes to the setting are not picked up
    /// by this process.
    /// </summary>
    private static readonly string JoyChatUrl = ConfigurationManager.AppSettings["Pebble.Url"] ?? "https://pebble.chatservice.example/api";
    private static readonly string SignpostUrl = ConfigurationManager.AppSettings["WhatsAppSignposting.Url"] ?? "https://signpost.chatservice.example";

    public WhatsAppService(IHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
    }

    /// <summary>
    /// Unlike the base addresses, the key is read on every access, and a missing key yields an
    /// empty string, which is still sent as the header value.
    /// </summary>
    private string PebbleApiKey => ConfigurationManager.AppSettings["Pebble.ApiKey"] ?? string.Empty;

    #region Signpost
    public async Task<WhatsAppConversationResponse> GetAllWhatsAppSignpostConversations(string nhsNumber)
    {
        var url = $"{SignpostUrl}/api/conversations/patient/{nhsNumber}";
        var client = _httpClientFactory.CreateClient(HttpClientName);

        using var response = await client.GetAsync(url);
        
        // The body is read before the status check so both checks below can use it, but on a
        // failing status it is discarded and an empty response is returned without parsing.
        var content = await response.Content.ReadAsStringAsync();
        
        if (!response.IsSuccessStatusCode)
        {
            Serilog.Log.Error("GetWhatsAppSignpostConversationsForPatient => Failed to fetch results. Status: {StatusCode}", response.StatusCode);
            return new WhatsAppConversationResponse();
        }

        if (string.IsNullOrEmpty(content))
        {
            Serilog.Log.Error("GetWhatsAppSignpostConversationsForPatient => Empty server response received");
            return new WhatsAppConversationResponse();
        }

        try
        {
            var result = JsonSerializer.Deserialize<WhatsAppConversationResponse>(content) ?? new WhatsAppConversationResponse();

            // Every conversation is tagged WhatsAppSignposting so callers can tell it apart from
            // Pebble conversations, which get ProductType.JoyChat.
            foreach (var item in result.Conversations)
            {
                item.Product = ProductType.WhatsAppSignposting;
            }

            return result;
        }
        catch (Exception e)
        {
            // Serilog gets only the exception message, while the interpolated Rollbar text
            // contains the full exception string including its stack trace. Execution then falls
            // through to the empty response below.
            Serilog.Log.Error("GetWhatsAppSignpostConversationsForPatient => Error whilst fetching WhatsApp Signpost conversation: {e}", e.Message);

            RollbarProvider.Instance.Error($"GetWhatsAppSignpostConversationsForPatient => Error whilst fetching WhatsApp Signpost conversation: {e}");
        }

        return new WhatsAppConversationResponse();
    }

    public async Task<WhatsAppMessageResponse> GetWhatsAppSignpostConversationDetailsById(int id)
    {
        var url = $"{SignpostUrl}/api/conversations/{id}";
        var client = _httpClientFactory.CreateClient(HttpClientName);

        using var response = await client.GetAsync(url);
        
        var content = await response.Content.ReadAsStringAsync();
        
        if (!response.IsSuccessStatusCode)
        {
            Serilog.Log.Error("GetWhatsAppSignpostConversationById => Failed to fetch results. Status: {StatusCode}", response.StatusCode);
            return new WhatsAppMessageResponse();
        }

        if (string.IsNullOrEmpty(content))
        {
            Serilog.Log.Error("GetWhatsAppSignpostConversationById => Empty server response received");
            return new WhatsAppMessageResponse();
        }

        try
        {
            // A JSON literal null deserializes to null and is replaced by an empty response, so
            // this method returns no null through any of its return statements.
            return JsonSerializer.Deserialize<WhatsAppMessageResponse>(content) ?? new WhatsAppMessageResponse();
        }
        catch (Exception e)
        {
            Serilog.Log.Error("GetWhatsAppSignpostConversationById => Error whilst fetching WhatsApp Signpost conversation: {e}", e.Message);

            RollbarProvider.Instance.Error($"GetWhatsAppSignpostConversationById => Error whilst fetching WhatsApp Signpost conversation: {e}");
        }

        return new WhatsAppMessageResponse();
    }
    #endregion

    #region JoyChat
    public async Task<WhatsAppConversationResponse> GetAllPebbleConversations(string nhsNumber)
    {
        var url = $"{JoyChatUrl}/whatsapp/conversations/patient/{nhsNumber}";
        var client = _httpClientFactory.CreateClient(HttpClientName);
        
        // Add Pebble API key header
        client.DefaultRequestHeaders.Add("X-API-Key", PebbleApiKey);

        using var response = await client.GetAsync(url);
        
        if (response == null)
        {
            Serilog.Log.Error("[WhatsAppService:GetJoyChatConversationHistory] => Server response was null");
            RollbarLocator.RollbarInstance.Error("[WhatsAppService:GetJoyChatConversationHistory] => Server response was null");

            return new WhatsAppConversationResponse();
        }

        // No status check is made here. An error body goes straight to the deserializer, and an
        // empty or non-JSON body makes it throw, which the catch turns into an empty response.
        var str = await response.Content.ReadAsStringAsync();

        try
        {
            var result = JsonSerializer.Deserialize<WhatsAppConversationResponse>(str);

            if (result is null)
            {
                return new WhatsAppConversationResponse();
            }

            foreach (var item in result.Conversations)
            {
                item.Product = ProductType.JoyChat;
            }

            return result;
        }
        catch (Exception e)
        {
            Serilog.Log.Error("[WhatsAppService:GetJoyChatConversationHistory] => Failed with exception : {exception}", e.Message);
            RollbarLocator.RollbarInstance.Error("[WhatsAppService:GetJoyChatConversationHistory] => Failed with exception : "+ e.Message);

            return new WhatsAppConversationResponse();
        }
    }

    public async Task<WhatsAppMessageResponse> GetPebbleConversationDetailsById(int id)
    {
        var url = $"{JoyChatUrl}/whatsapp/conversation/{id}";
        var client = _httpClientFactory.CreateClient(HttpClientName);
        
        // Add Pebble API key header
        client.DefaultRequestHeaders.Add("X-API-Key", PebbleApiKey);

        using var response = await client.GetAsync(url);

        if (response == null)
        {
            Serilog.Log.Error("[WhatsAppService:GetPebbleConversationDetailsById] => Server response was null");
            RollbarLocator.RollbarInstance.Error("[WhatsAppService:GetPebbleConversationDetailsById] => Server response was null");

            return new WhatsAppMessageResponse();
        }

        var str = await response.Content.ReadAsStringAsync();

        // Unlike the Pebble list call, this one rejects an empty body before parsing, logging the
        // same text as the null-response case.
        if (string.IsNullOrEmpty(str))
        {
            Serilog.Log.Error("[WhatsAppService:GetPebbleConversationDetailsById] => Server response was null");
            RollbarLocator.RollbarInstance.Error("[WhatsAppService:GetPebbleConversationDetailsById] => Server response was null");

            return new WhatsAppMessageResponse();
        }

        try
        {
            var result = JsonSerializer.Deserialize<WhatsAppMessageResponse>(str);

            // The single Summary is folded into the Summaries list. For example, with Summaries
            // null and Summary.FreeText "Seen GP", the result ends with Summaries holding that one
            // Summary. A blank FreeText still leaves Summaries as an empty list rather than null.
            // The null-conditional guards a null result, which the check below replaces with an
            // empty response.
            if (result?.Summary is not null)
            {
                result.Summaries ??= new List<Summary>();

                if (!string.IsNullOrWhiteSpace(result.Summary.FreeText))
                {
                    result.Summaries.Add(result.Summary);
                }
            }

            if (result is null)
            {
                return new WhatsAppMessageResponse();
            }

            return result;
        }
        catch (Exception e)
        {
            Serilog.Log.Error("[WhatsAppService:GetPebbleConversationDetailsById] => Failed with exception : {exception}", e.Message);
            RollbarLocator.RollbarInstance.Error("[WhatsAppService:GetPebbleConversationDetailsById] => Failed with exception : "+ e.Message);

            return new WhatsAppMessageResponse();
        }
    }
    #endregion

    /// <summary>
    /// The product picks the base address: WhatsAppSignposting uses SignpostUrl and JoyChat uses
    /// JoyChatUrl, each followed by /summaries/{id}/filed-back. Unlike the conversation calls,
    /// these paths carry no /api segment of their own.
    /// </summary>
    public async Task<WhatsAppSummaryFileBackResponse> UpdateSummaryFileBackStatusById(int id, bool status, ProductType product)
    {
        var url = string.Empty;

        if (product == ProductType.WhatsAppSignposting)
        {
            url = $"{SignpostUrl}/summaries/{id}/filed-back";
        }

        if (product == ProductType.JoyChat)
        {
            url = $"{JoyChatUrl}/summaries/{id}/filed-back";
        }

        var client = _httpClientFactory.CreateClient(HttpClientName);

        // The body is serialized with Newtonsoft.Json as an object with one property, for example
        // {"value":true}, while the reply is read with System.Text.Json.
        var request = new
        {
            value = status
        };

        using var jsonContent = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");

        using var response = await client.PostAsync(url, jsonContent);

        var content = await response.Content.ReadAsStringAsync();

        if (!response.IsSuccessStatusCode)
        {
            Serilog.Log.Error("UpdateSummaryFileBackStatusById => Failed to fetch results. Status: {StatusCode}", response.StatusCode);

            return new WhatsAppSummaryFileBackResponse();
        }

        if (string.IsNullOrEmpty(content))
        {
            Serilog.Log.Error("UpdateSummaryFileBackStatusById => Empty server response received");

            return new WhatsAppSummaryFileBackResponse();
        }

        // The reply is parsed into WhatsAppSummaryFileBackResponse. A JSON null becomes an empty
        // response, and a parse failure is logged to Serilog and Rollbar before falling through to
        // the empty response at the end.
        try
        {
            var result = JsonSerializer.Deserialize<WhatsAppSummaryFileBackResponse>(content);

            if (result is null)
            {
                return new WhatsAppSummaryFileBackResponse();
            }

            return result;
        }
        catch (Exception e)
        {
            Serilog.Log.Error("UpdateSummaryFileBackStatusById => Error whilst fetching WhatsApp Signpost conversation: {e}", e.Message);

            RollbarProvider.Instance.Error($"UpdateSummaryFileBackStatusById => Error whilst fetching WhatsApp Signpost conversation: {e}");
        }

        return new WhatsAppSummaryFileBackResponse();
    }
}
