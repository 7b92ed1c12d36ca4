/*
 * Wraps the remote API calls for patient insights, activities, chat history and categories,
 * presigned upload URLs and health-check assessments. Each method builds a URL from
 * VelraTixApiUrl, JoyChatUrl or an app setting, sends it through _safeHttp over the shared
 * _client, then checks the status and deserializes the body. Failures are logged, sent to Rollbar
 * where shown, and turned into a fallback value such as null, false, an empty list or a default
 * object, so callers never see an exception. GetInsights returns nothing and leaves its result in
 * the CurrentInsights field. The token helpers hash LegacySignInToken joined with request fields
 * into a lowercase hex SHA-256 digest.
 */
using Newtonsoft.Json;
using Rollbar;
using VelraTix.Core.Models;
using VelraTix.Models;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Enums;

namespace VelraTix.PlatformServices;

public partial class MidaToService
{
    public async Task GetInsights(Patient patient, bool risingRisk = false)
    {
        // A null patient returns before CurrentInsights is reset, so any insights from an earlier
        // call are left in place.
        if (patient == null)
        {
            _logger.LogWarning("[MidaToService::GetInsights] Patient is null");
            RollbarLocator.RollbarInstance.Warning("[MidaToService::GetInsights] Patient entered method as 'null'");
            return;
        }
        _logger.LogInformation("Fetching Insights For Patient");
        var url = VelraTixApiUrl + "/insights";
        // Cleared before the request so that every later failure path leaves CurrentInsights null
        // rather than holding a previous patient's data.
        this.CurrentInsights = null;
        try
        {
            var body = BuildInsightsPayload(patient, risingRisk);

            var json = JsonConvert.SerializeObject(body);
            using var jsonContent = new StringContent(json, Encoding.UTF8, "application/json");
            _logger.LogInformation("Sending Joy request: {url}", url);
            // A null response from the safe wrapper ends the call quietly, and CurrentInsights
            // stays null.
            using (var response = await _safeHttp.PostSafeAsync(
                _client, url, jsonContent, "GetInsights"))
            {
                if (response == null) return;

                _logger.LogInformation("Response: {code}", response.StatusCode);
                // Only exactly 200 counts as success here. Any other code, including other 2xx
                // codes, is logged and leaves CurrentInsights null.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    _logger.LogInformation("Patient Insights error: Server responded with error. StatusCode: {code}", response.StatusCode);
                    return;
                }

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                _logger.LogInformation("[MidaToService::GetInsights] Response length: {Length}", content?.Length ?? 0);

                if (string.IsNullOrWhiteSpace(content))
                {
                    _logger.LogWarning("Empty response received from insights API.");
                    return;
                }

                // The inner try gives deserialization failures their own log and Rollbar message.
                // Transport and other errors fall through to the outer catch.
                try
                {
                    // This assigns the field directly. A body of JSON null yields null, which the
                    // next check catches.
                    CurrentInsights = JsonConvert.DeserializeObject<PatientInsights>(content);
                    if (CurrentInsights == null)
                    {
                        _logger.LogWarning("Deserialization of PatientInsights returned null.");
                        return;
                    }
                    _logger.LogInformation("Patient Insights loaded successfully");
                }
                catch (Exception ex)
                {
                    _logger.LogError("Error deserializing PatientInsights: {ex}", ex);
                    RollbarLocator.RollbarInstance.Error($"Error deserializing PatientInsights: {ex}");
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("Error loading insights: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error loading insights: {ex}");
        }
    }

    /// <summary>
    /// Returns an empty list on every failure path, never null. The NHS number is appended to the
    /// query string as given, without encoding.
    /// </summary>
    public async Task<List<Activity>> GetActivities(string nhsNumber)
    {
        _logger.LogInformation("MidaToService:GetActivities => Fetching activities for patient with NHS number {nhsNumber}", nhsNumber);

        var url = VelraTixApiUrl + "/activities?nhs_number=" + nhsNumber;
        try
        {
            _logger.LogInformation("MidaToService:GetActivities => Sending Joy request: {url}", url);
            using (var response = await _safeHttp.GetSafeAsync(_client, url, "GetActivities"))
            {
                if (response == null) return [];

                // The status code is only logged, not checked. Whatever body comes back is parsed
                // as a list, and a body that is not a JSON array throws into the general catch,
                // which returns an empty list.
                _logger.LogInformation("MidaToService:GetActivities => Response: {code}", response.StatusCode);
                var content = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrEmpty(content))
                {
                    _logger.LogInformation("MidaToService:GetActivities => Server response was null or empty");
                    RollbarLocator.RollbarInstance.Warning("MidaToService:GetActivities => Server response was null or empty");
                    return [];
                }
                var activities = JsonConvert.DeserializeObject<List<Activity>>(content);
                if (activities == null)
                {
                    _logger.LogInformation("MidaToService:GetActivities => Failed to deserialize server response: {response}", content);
                    RollbarLocator.RollbarInstance.Warning("MidaToService:GetActivities => Failed to deserialize server response: " + content);
                    return [];
                }
                return activities;

            }
        }
        catch (HttpRequestException ex)
        {
            // HttpRequestException goes to HandleUnsuccessfulResponse instead of the generic error
            // logging below.
            HandleUnsuccessfulResponse(ex);
            return [];
        }
        catch (Exception ex)
        {
            _logger.LogError("MidaToService:GetActivities => Error loading activities: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"MidaToService:GetActivities => Error loading activities: {ex}");
            return [];
        }
    }

    /// <summary>
    /// Starts from a new JoyChatActivity, so callers always get a non-null object, which is empty
    /// when anything fails. Both identifiers go into the query unencoded.
    /// </summary>
    public async Task<JoyChatActivity> GetJoyChatActivity(string indentifier, string nhsNumber)
    {
        _logger.LogInformation("[MidaToService:GetJoyChatActivity] => Fetching JoyChat Activity For Patient");

        var activity = new JoyChatActivity();
        var url = $"{JoyChatUrl}/history?practitioner_identifier={indentifier}&patient_nhs_number={nhsNumber}";

        try
        {
            _logger.LogInformation("[MidaToService:GetJoyChatActivity] => Sending JoyChat request: {url}", url);
            // The key is set on this request only, so the shared _client's default headers are
            // left untouched.
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-API-Key", PebbleApiKey);
            // The lambda captures the prepared request so SendSafeAsync decides when to call
            // SendAsync.
            using (var response = await _safeHttp.SendSafeAsync(() => _client.SendAsync(request), "GetJoyChatActivity"))
            {
                if (response == null) return activity;

                _logger.LogInformation("[MidaToService:GetJoyChatActivity] => Recieved response with code {code}", response.StatusCode);
                var content = await response.Content.ReadAsStringAsync();
                // The body is read before the status check, but a non-success code throws
                // HttpRequestException here. That catch is deliberately silent, so the default
                // activity is returned.
                response.EnsureSuccessStatusCode();
                // Only the first history entry is kept. An empty array or a null result also falls
                // back to a fresh default object.
                activity = JsonConvert.DeserializeObject<List<JoyChatActivity>>(content)?.FirstOrDefault() ?? new JoyChatActivity();
            }
        }
        catch (HttpRequestException)
        {
            // Handled gracefully below. We dont log here or we would dog food our logs
        }
        catch (Exception ex)
        {
            _logger.LogError("[MidaToService:GetJoyChatActivity] => Error loading JoyChat activities: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error loading JoyChat activities: {ex}");
        }

        return activity;
    }

    /// <summary>
    /// Returns null on every failure, which callers can tell apart from an empty list sent by the
    /// server.
    /// </summary>
    public async Task<List<JoyChatCategory>?> GetJoyChatCategories()
    {
        _logger.LogInformation("[MidaToService:GetJoyChatCategories] => Fetching JoyChat Categories");

        // The URL comes from the JoyChat.CategoriesUrl app setting. When that key is absent, the
        // built-in fallback address is used.
        var url = (System.Configuration.ConfigurationManager.AppSettings["JoyChat.CategoriesUrl"] ?? "https://chat-api.example/api/categories");
        try
        {
            // The key is set on this request only, as in GetJoyChatActivity.
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-API-Key", PebbleApiKey);
            using (var response = await _safeHttp.SendSafeAsync(() => _client.SendAsync(request), "GetJoyChatCategories"))
            {
                if (response == null) return null;

                _logger.LogInformation("[MidaToService:GetJoyChatCategories] => Response: {code}", response.StatusCode);
                var content = await response.Content.ReadAsStringAsync();
                // A non-success code throws HttpRequestException, which is passed to
                // HandleUnsuccessfulResponse, and the method then returns null.
                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<List<JoyChatCategory>>(content);
            }
        }
        catch (HttpRequestException ex)
        {
            HandleUnsuccessfulResponse(ex);
        }
        catch (Exception ex)
        {
            _logger.LogError("[MidaToService:GetJoyChatCategories] => Error loading joychat categories: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error loading joychat categories: {ex}");
        }
        return null;
    }

    /// <summary>
    /// Has three outcomes. It returns the body text on 200, null on a null response or any other
    /// status, and an empty string if an exception is thrown, because presigned_url starts as "".
    /// </summary>
    public async Task<string?> GetPresignedUrl(ClinicalSystem clinicalSystem, string filename)
    {
        _logger.LogInformation("Get presigned url");

        // Seconds since the Unix epoch, as a string. The same string is both hashed into the token
        // and sent as timeStamp, so the two always match.
        var timestamp = EpochTime.GetIntDate(DateTime.UtcNow).ToString();
        var machineId = MachineId;
        // The clinical system's enum name and the machine id are hashed into the token and also
        // sent in plain form in the body.
        var token = EncryptAnonymousToken(timestamp, clinicalSystem.ToString(), machineId);
        var presigned_url = "";
        var url = VelraTixApiUrl + "/presigned_url";
        try
        {
            var body = new
            {
                machineId = machineId,
                clinicalSystem = clinicalSystem.ToString(),
                appVersion = Assembly.GetEntryAssembly()?.GetName().Version.ToString(),
                token = token,
                timeStamp = timestamp,
                filename = filename
            };

            var jsonBody = JsonConvert.SerializeObject(body);
            using var jsonContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            using (var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "GetPresignedUrl"))
            {
                if (response == null) return null;

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    return null;
                }
                // The whole raw body is taken as the URL, without any JSON parsing.
                presigned_url = await response.Content.ReadAsStringAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("Error getting presigned url: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error getting presigned url: {ex}");
        }
        return presigned_url;
    }

    /// <summary>
    /// Writes two lowercase hex digits per byte, so bytes 0x0A and 0xFF become "0aff". A 32-byte
    /// SHA-256 digest becomes 64 characters.
    /// </summary>
    static string ConvertBytesToHex(byte[] data)
    {
        var hexString = new StringBuilder(data.Length * 2);
        foreach (var b in data)
            hexString.AppendFormat("{0:x2}", b);
        return hexString.ToString();
    }

    /// <summary>
    /// This is the sign-in token that is used when signing in as a real user
    /// </summary>
    internal static string EncryptToken(string timestamp, ClinicalSystem system, string joyOrganizationId, string userIdentifier)
    {
        // The parts are joined with no separators, so their order fixes the digest. Enum.GetName
        // returns null for an undefined value, which interpolates as an empty string.
        var toBeEncrypted = $"{LegacySignInToken}{timestamp}{Enum.GetName(system)}{joyOrganizationId}{userIdentifier}";

        byte[] hashBytes;
        // Clear wipes the hash object's internal state. The using block then disposes it.
        using (var sha256Hash = new SHA256Managed())
        {
            hashBytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(toBeEncrypted));
            sha256Hash.Clear();
        }
        return ConvertBytesToHex(hashBytes);
    }

    /// <summary>
    /// Uses the same scheme as EncryptToken, with the machine id in place of the organization and
    /// user identifiers. The system arrives already converted to a string by the caller.
    /// </summary>
    private string EncryptAnonymousToken(string timestamp, string system, string machineId)
    {
        var toBeEncrypted = $"{LegacySignInToken}{timestamp}{system}{machineId}";

        byte[] hashBytes;
        using (var sha256Hash = new SHA256Managed())
        {
            hashBytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(toBeEncrypted));
            sha256Hash.Clear();
        }
        return ConvertBytesToHex(hashBytes);
    }

    /// <summary>
    /// Checks connectivity before performing API operations
    /// </summary>
    private async Task<bool> EnsureConnectivityAsync(string operationName = "")
    {
        // Both checks must pass. Being online is not enough if the MidaTo itself is reported as
        // unavailable.
        if (_connectivityService?.IsOnline == true && _connectivityService.IsMidaToAvailable)
        {
            // The method contains no await, so it always completes synchronously.
            return true;
        }

        // The connectivity message is fetched twice, once for the log and once for
        // ShowConnectivityError.
        _logger.LogWarning("[MidaToService::EnsureConnectivityAsync] Operation blocked due to connectivity: {OperationName}, Error: {Error}",
            operationName, _connectivityService.GetConnectivityMessage());

        ShowConnectivityError(_connectivityService.GetConnectivityMessage());

        return false;
    }

    /// <summary>
    /// Only writes a debug log entry. Nothing is shown to the user from here.
    /// </summary>
    private void ShowConnectivityError(string message)
    {
        _logger.LogDebug("[MidaToService::ShowConnectivityError] {Message}", message);
    }

    #region HealthCheck

    /// <summary>
    /// The response is an envelope whose Data.Attributes holds the item and whose Data.ID holds the
    /// server id. Returns null for a null response, a non-success status, missing attributes or any
    /// exception.
    /// </summary>
    public async Task<HealthCheckItem?> GetHealthCheck(string nhsNumber)
    {
        _logger.LogInformation("[MidaToService:GetHealthCheck] => Fetching HealthCheck for Patient");
        HealthCheckItem? healthCheckItem = null;
        // Reads from the singular "health-check-assessment" path, while the list, save and delete
        // calls use the plural path.
        var url = VelraTixApiUrl + "/health-check-assessment/" + nhsNumber;
        try
        {
            _logger.LogInformation("[MidaToService:GetHealthCheck] => Sending GetHealthCheck request: {url}", url);
            using (var response = await _safeHttp.GetSafeAsync(_client, url, "GetHealthCheck"))
            {
                if (response == null) return null;

                _logger.LogInformation("[MidaToService:GetHealthCheck] => Recieved response with code {code}", response.StatusCode);
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    // Health-check payloads use System.Text.Json with healthcheck_options, unlike
                    // the Newtonsoft calls elsewhere in this class.
                    var jsonApiData = System.Text.Json.JsonSerializer.Deserialize<MidaToResponse<HealthCheckItem>>(content, healthcheck_options);
                    if (jsonApiData?.Data?.Attributes != null)
                    {
                        healthCheckItem = jsonApiData?.Data?.Attributes;
                        // Copying the server id into DBId is what makes SaveHealthCheck send a
                        // PATCH instead of a POST when this item is saved again.
                        healthCheckItem.DBId = jsonApiData?.Data?.ID ?? "";
                    };
                }
            }
        }
        catch (HttpRequestException ex)
        {
            // Only the status code is logged here, and nothing is sent to Rollbar on this path.
            _logger.LogError("[MidaToService:GetHealthCheck] => Could not get HealthCheck because repsonse from server was: {ex}", ex.StatusCode);
        }
        catch (Exception ex)
        {
            _logger.LogError("[MidaToService:GetHealthCheck] => Error getting HealthCheck: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error getting HealthCheck: {ex}");
        }
        return healthCheckItem;
    }

    /// <summary>
    /// Maps each list entry that has attributes to one activity and skips entries whose attributes
    /// are null. For example, three entries with one null gives two activities. Returns an empty
    /// list on failure.
    /// </summary>
    public async Task<List<HealthCheckActivity>> GetHealthCheckActivity(string nhsNumber)
    {
        _logger.LogInformation("[MidaToService:GetHealthCheckActivity] => Fetching HealthCheck activity for Patient");
        var result = new List<HealthCheckActivity>();
        var url = VelraTixApiUrl + "/health-check-assessments/" + nhsNumber;
        try
        {
            _logger.LogInformation("[MidaToService:GetHealthCheckActivity] => Sending GetHealthCheckActivity request: {url}", url);
            using (var response = await _safeHttp.GetSafeAsync(_client, url, "GetHealthCheckActivity"))
            {
                if (response == null) return result;

                _logger.LogInformation("[MidaToService:GetHealthCheckActivity] => Received response with code {code}", response.StatusCode);
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    var jsonApiData = System.Text.Json.JsonSerializer.Deserialize<MidaToListResponse<HealthCheckItem>>(content, healthcheck_options);
                    if (jsonApiData?.Data != null)
                    {
                        foreach (var checkData in jsonApiData.Data)
                        {
                            if (checkData.Attributes != null)
                            {
                                // DBId is set so the wrapped item can later be saved or deleted
                                // against the server record.
                                checkData.Attributes.DBId = checkData.ID ?? "";
                                var hc_activity = new HealthCheckActivity { HealthCheckItem = checkData.Attributes };
                                hc_activity.Type = "Health Check";
                                hc_activity.ServiceTitle = "NHS Health Check";
                                // When DateCompleted is null, the activity is dated by
                                // DateStarted.
                                hc_activity.Date = checkData.Attributes.DateCompleted ?? checkData.Attributes.DateStarted;
                                result.Add(hc_activity);
                            }
                        }
                    };
                }
            }
        }
        catch (HttpRequestException ex)
        {
            _logger.LogError("[MidaToService:GetHealthCheckActivity] => Could not get HealthCheck activity because repsonse from server was: {ex}", ex.StatusCode);
        }
        catch (Exception ex)
        {
            _logger.LogError("[MidaToService:GetHealthCheckActivity] => Error getting HealthCheck activity: {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error getting HealthCheck activity: {ex}");
        }
        return result;
    }

    /// <summary>
    /// An empty DBId means a new record, which is POSTed to the collection. Otherwise the item is
    /// PATCHed at a path keyed by PatientNHSNumber, not by DBId. Returns the server's record id, or
    /// null on any failure.
    /// </summary>
    public async Task<string?> SaveHealthCheck(HealthCheckItem healthcheck)
    {
        _logger.LogInformation("[MidaToService:SaveHealthCheck] => Saving HealthCheck for Patient");
        string url = VelraTixApiUrl + "/health-check-assessments";
        try
        {
            bool New = string.IsNullOrEmpty(healthcheck.DBId);
            if (!New) url += "/" + healthcheck.PatientNHSNumber;
            // The body is produced by the item's own ToJson serializer.
            var json = healthcheck.ToJson();
            using var jsonContent = new StringContent(json, Encoding.UTF8, "application/json");
            _logger.LogInformation("[MidaToService:SaveHealthCheck] => Sending SaveHealthCheck request: {Url}", url);
            // The lambda picks POST or PATCH each time SendSafeAsync invokes it, using the New
            // flag computed above.
            using (var response = await _safeHttp.SendSafeAsync(() =>
                New
                    ? _client.PostAsync(url, jsonContent)
                    : _client.PatchAsync(url, jsonContent),
                operationName: "SaveHealthCheck"))
            {
                if (response == null) return null;

                _logger.LogInformation("[MidaToService:SaveHealthCheck] => Response: {code}", response.StatusCode);
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    var jsonApiData = System.Text.Json.JsonSerializer.Deserialize<MidaToResponse>(content, healthcheck_options);
                    // Only the id is taken from the reply. Callers store it as DBId so the next
                    // save becomes a PATCH.
                    return jsonApiData?.Data?.ID;
                }
            }
        }
        catch (HttpRequestException ex)
        {
            _logger.LogError("[MidaToService:SaveHealthCheck] => Could not save HealthCheck because repsonse from server was: {ex}", ex.StatusCode);
            // Unlike the other health-check calls, this one also passes the exception to
            // HandleUnsuccessfulResponse after logging it.
            HandleUnsuccessfulResponse(ex);
        }
        catch (Exception ex)
        {
            _logger.LogError("[MidaToService:SaveHealthCheck] => Error saving HealthCheck : {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error saving HealthCheck : {ex}");
        }
        return null;
    }

    /// <summary>
    /// Returns true only for a success status. A null response, a failure status or any exception
    /// gives false.
    /// </summary>
    public async Task<bool> DeleteHealthCheck(string nhsNumber, string id = "")
    {
        _logger.LogInformation("[MidaToService:DeleteHealthCheck] => Deleting HealthCheck for Patient");
        var url = VelraTixApiUrl + "/health-check-assessments/" + nhsNumber;
        try
        {
            // The optional id narrows the delete. With nhsNumber "N1" and id "42" the URL ends
            // "/health-check-assessments/N1?id=42", and with no id it ends at the NHS number.
            if (!string.IsNullOrEmpty(id)) url += "?id=" + id;
            _logger.LogInformation("[MidaToService:DeleteHealthCheck] => Sending DeleteHealthCheck request: {Url}", url);
            using (var response = await _safeHttp.DeleteSafeAsync(_client, url, "DeleteHealthCheck"))
            {
                if (response == null) return false;

                _logger.LogInformation("[MidaToService:DeleteHealthCheck] => Response: {code}", response.StatusCode);
                if (response.IsSuccessStatusCode)
                {
                    return true;
                };
            }
        }
        catch (HttpRequestException ex)
        {
            _logger.LogError("[MidaToService:DeleteHealthCheck] => Could not delete HealthCheck because repsonse from server was: {ex}", ex.StatusCode);
        }
        catch (Exception ex)
        {
            _logger.LogError("[MidaToService:DeleteHealthCheck] => Error deleting HealthCheck : {ex}", ex);
            RollbarLocator.RollbarInstance.Error($"Error deleting HealthCheck : {ex}");
        }
        return false;
    }

    #endregion HealthCheck
}
