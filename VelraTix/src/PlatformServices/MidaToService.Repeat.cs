/*
 * Talks to the VelraTix API over HTTP for the MidaTo side of the service: it looks up a NorriFen
 * by ODS code with a cache in front, registers organizations and people, signs in, fetches person
 * details, and replays locally queued work in one guarded startup sync. Every HTTP call goes
 * through _safeHttp with the shared _client. A null response ends the method with null, and most
 * failures are logged and turned into a null result rather than rethrown. The NorriFen lookups
 * write the shared NorriFen property, which the startup sync later reads to refresh the listings
 * cache, so that refresh only runs after a lookup has stored a value. The startup sync uses
 * _connectivitySyncLock and _isConnectivitySyncInProgress so only one run proceeds at a time.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Models.MidaTo;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rollbar;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace VelraTix.PlatformServices
{
    public partial class MidaToService
    {
        /// <summary>
        /// Public method to manually trigger startup sync operations.
        /// </summary>
        public async Task TriggerStartupSyncAsync()
        {
            _logger.LogInformationWithContext("Manual startup sync triggered");

            // Prevent multiple concurrent operations to avoid duplicates from multiple triggers
            lock (_connectivitySyncLock)
            {
                // The flag is checked and set inside one lock, so two callers cannot both see it
                // clear. A flag is needed because the sync body awaits, and C# does not allow
                // await inside a lock block.
                if (_isConnectivitySyncInProgress)
                {
                    _logger.LogInformationWithContext("Connectivity sync already in progress - skipping startup sync to avoid duplicates");
                    // This return sits before the try, so the finally block does not run and the
                    // flag set by the other run stays set.
                    return;
                }
                _isConnectivitySyncInProgress = true;
            }
            
            // The steps run one after another in a single try. An exception in an early step skips
            // every later step, including the listings refresh, and is only logged as a warning.
            try
            {
                // Sync pending referrals
                if (_pendingReferralService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending referrals...");
                    // Each sync helper returns a count. Zero or less is not logged, so a quiet log
                    // means nothing was pending, not that the step was skipped.
                    var syncCount = await SyncPendingReferralsToSystemsAsync();
                    if (syncCount > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncCount} pending referrals");
                    }
                }

                // Sync pending signpostings
                if (_pendingSignpostingService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending signpostings...");
                    var syncCount = await SyncPendingSignpostingsToSystemsAsync();
                    if (syncCount > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncCount} pending signpostings");
                    }
                }

                // Sync pending Amplitude events
                if (_pendingAmplitudeEventService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending Amplitude events...");
                    var syncCount = await SyncPendingAmplitudeEventsAsync();
                    if (syncCount > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncCount} pending Amplitude events");
                    }
                }

                // Sync pending Health Checks
                if (_pendingHealthCheckService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending Health Checks...");
                    var syncCount = await SyncPendingHealthChecksAsync();
                    if (syncCount > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncCount} pending Health Checks");
                    }
                }

                // Refresh listings cache
                if (_connectivityService.IsMidaToAvailable && _listingsCacheService != null && !string.IsNullOrEmpty(NorriFen))
                {
                    // The refresh needs a NorriFen that was already set, for example by
                    // GetNorriFenWithCache. If no lookup has stored one yet, this step is silently
                    // skipped.
                    _logger.LogInformationWithContext("Refreshing listings cache...");
                    await _listingsCacheService.RefreshCacheAsync(NorriFen);
                    _logger.LogInformationWithContext("Listings cache refreshed");
                }

                _logger.LogInformationWithContext("Startup sync completed");
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so callers of TriggerStartupSyncAsync never see a
                // failure from any step.
                _logger.LogWarningWithContext("Error during startup sync", ex);
            }
            finally
            {
                // Clearing the flag in finally lets a later trigger run even after a failed sync.
                lock (_connectivitySyncLock)
                {
                    _isConnectivitySyncInProgress = false;
                }
            }
        }

        /// <summary>
        /// Only odsCode goes into the request URL. The system argument is used only in the log
        /// line.
        /// </summary>
        public async Task<string> GetNorriFen(ClinicalSystem system, string odsCode)
        {
            _logger.LogInformation("[MidaToService::GetNorriFen] Fetching Norrifen for clinical system {cs} with ODS code {ods}", system, odsCode);
            string joyRequestUrl = VelraTixApiUrl + "/norrifen?ods_code=" + odsCode;

            try
            {
                _logger.LogInformation("Sending Joy request: {url}", joyRequestUrl);

                // No retry is made here. A null response means the safe HTTP helper gave up, and
                // the method returns null without changing NorriFen.
                using var response = await _safeHttp.GetSafeAsync(_client, joyRequestUrl, "GetNorriFen", allowRetry: false);

                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("Response: {code}", response.StatusCode);
                // The status code is logged but not checked, so a non-2xx body is still parsed
                // below. If it is JSON without "id", NorriFen becomes null.
                var responseContent = await response.Content.ReadAsStringAsync();

                // An empty body returns null and leaves any earlier NorriFen in place.
                if (string.IsNullOrEmpty(responseContent))
                {
                    return null;
                }

                // Invalid JSON makes Parse throw. The catch below logs it, reports it to Rollbar
                // and the method returns null, leaving NorriFen unchanged.
                var json = JObject.Parse(responseContent);
                // This sets the shared NorriFen as a side effect of the lookup. A body without "id"
                // sets NorriFen to null and returns null.
                NorriFen = json["id"]?.ToString();

                return NorriFen;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error loading Norrifen: {ex}", ex);
                RollbarLocator.RollbarInstance.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Lookup order: reject a blank ODS code, try an unexpired cache entry unless forceRefresh
        /// is set, then call the API, then fall back to an expired cache entry. For example, with
        /// forceRefresh false, a fresh cache hit returns with no HTTP call. With forceRefresh true
        /// and an API failure, an expired entry can still be returned.
        /// </summary>
        public async Task<string> GetNorriFenWithCache(ClinicalSystem system, string odsCode, bool forceRefresh = false)
        {
            // The cache service field is read once, so the whole call uses the same instance even
            // if the field changes meanwhile. Null means every cache step is skipped and only the
            // API is used.
            var cacheService = _norriFenCacheService;

            _logger.LogInformationWithContext($"Fetching Norrifen for clinical system {system} with ODS code {odsCode}, forceRefresh: {forceRefresh}");

            // Whitespace-only codes are rejected here, before the cache or the API is touched, and
            // NorriFen is left as it was.
            if (string.IsNullOrWhiteSpace(odsCode))
            {
                _logger.LogWarningWithContext("Empty ODS code provided");
                return null;
            }

            try
            {
                // First, check cache if not forcing refresh
                string cachedNorriFen = null;
                if (cacheService != null && !forceRefresh)
                {
                    cachedNorriFen = await cacheService.GetNorriFenAsync(system, odsCode, allowExpired: false);
                    if (!string.IsNullOrEmpty(cachedNorriFen))
                    {
                        _logger.LogInformationWithContext($"Using cached NorriFen for {system}/{odsCode}: {cachedNorriFen}");
                        // A cache hit also sets NorriFen, so later calls see the same value as on an
                        // API hit.
                        NorriFen = cachedNorriFen;
                        return cachedNorriFen;
                    }
                }

                // Make API request
                var apiNorriFen = await GetNorriFen(system, odsCode);

                // GetNorriFen has already set NorriFen on this path, so it is not assigned again
                // here. Only non-empty values are written to the cache, tagged with the source
                // "API".
                if (!string.IsNullOrEmpty(apiNorriFen))
                {
                    // Cache the new NorriFen
                    if (cacheService != null)
                    {
                        await cacheService.CacheNorriFenAsync(system, odsCode, apiNorriFen, "API");
                        _logger.LogInformationWithContext($"Cached new NorriFen for {system}/{odsCode}: {apiNorriFen}");
                    }

                    return apiNorriFen;
                }

                // API failed, try to use cached NorriFen even if expired (graceful degradation)
                _logger.LogWarningWithContext($"API returned empty NorriFen for {system}/{odsCode}");

                // The API gave nothing, or GetNorriFen caught its own error. An entry past its
                // expiry is accepted as a last resort before giving up.
                if (cacheService != null)
                {
                    var expiredCachedNorriFen = await cacheService.GetNorriFenAsync(system, odsCode, allowExpired: true);
                    if (!string.IsNullOrEmpty(expiredCachedNorriFen))
                    {
                        _logger.LogWarningWithContext($"API failed, using expired cache for {system}/{odsCode}: {expiredCachedNorriFen}");
                        NorriFen = expiredCachedNorriFen;
                        return expiredCachedNorriFen;
                    }
                }

                // No API value and no cached value of any age. NorriFen may now be null, because
                // GetNorriFen overwrites it when a body lacks "id".
                return null;
            }
            catch (Exception ex)
            {
                // Reached when a cache call throws, since GetNorriFen catches its own errors. The
                // same expired-entry fallback is tried, in its own try so a second failure still
                // ends in null.
                _logger.LogErrorWithContext($"Error getting NorriFen for {system}/{odsCode}", ex);

                // Try cache fallback on any error
                if (cacheService != null)
                {
                    try
                    {
                        var fallbackNorriFen = await cacheService.GetNorriFenAsync(system, odsCode, allowExpired: true);
                        if (!string.IsNullOrEmpty(fallbackNorriFen))
                        {
                            _logger.LogWarningWithContext($"Exception occurred, using cache fallback for {system}/{odsCode}: {fallbackNorriFen}", ex);
                            NorriFen = fallbackNorriFen;
                            return fallbackNorriFen;
                        }
                    }
                    catch (Exception cacheEx)
                    {
                        _logger.LogErrorWithContext($"Cache fallback also failed for {system}/{odsCode}", cacheEx);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Same as GetNorriFenWithCache with forceRefresh, so the fresh cache entry is bypassed. On
        /// success, the API value replaces the cached one.
        /// </summary>
        public async Task<string> RefreshNorriFenCache(ClinicalSystem system, string odsCode)
        {
            _logger.LogInformationWithContext($"Force refreshing NorriFen cache for {system}/{odsCode}");
            return await GetNorriFenWithCache(system, odsCode, forceRefresh: true);
        }

        /// <summary>
        /// Returns false when no cache service is configured, so callers cannot tell "no cache"
        /// from "no valid entry".
        /// </summary>
        public async Task<bool> HasValidNorriFenCache(ClinicalSystem system, string odsCode)
        {
            var cacheService = _norriFenCacheService;

            if (cacheService == null)
            {
                return false;
            }

            return await cacheService.HasValidCacheAsync(system, odsCode);
        }

        /// <summary>
        /// Returns null, not empty statistics, when no cache service is configured.
        /// </summary>
        public async Task<NorriFenCacheStatistics> GetNorriFenCacheStatistics()
        {
            var cacheService = _norriFenCacheService;

            if (cacheService == null)
            {
                return null;
            }

            return await cacheService.GetCacheStatisticsAsync();
        }

        /// <summary>
        /// Returns the count reported by the cache service, or 0 when no cache service is
        /// configured.
        /// </summary>
        public async Task<int> ClearExpiredNorriFenCache()
        {
            var cacheService = _norriFenCacheService;

            if (cacheService == null)
            {
                return 0;
            }

            return await cacheService.ClearExpiredCacheAsync(168);
        }


        //Registering organization
        public async Task<string> RegisterOrganization(string title, string odsCode)
        {
            // Results are three-way: the new id on success, an empty string when the server
            // answers non-2xx, and null when there is no response or an exception.
            string joyRequestUrl = VelraTixApiUrl + "/register_organization";

            try
            {
                // The anonymous object serializes to
                // {"organization":{"title":...,"ods_code":...}}, and the property names become the
                // JSON keys.
                string requestBody = JsonConvert.SerializeObject(new
                {
                    organization = new
                    {
                        title = title,
                        ods_code = odsCode,
                    }
                });

                using var jsonContent = new StringContent(requestBody, Encoding.UTF8, "application/json");
                _logger.LogInformation("RegisterOrganization: Sending Joy request: {url}", joyRequestUrl);
                // allowRetry is false here, as in GetNorriFen. The person and sign-in calls pass
                // true.
                using var response = await _safeHttp.PostSafeAsync(_client, joyRequestUrl, jsonContent, "RegisterOrganization", allowRetry: false);

                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("RegisterOrganization: Response: {code}", response.StatusCode);

                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    var json = JObject.Parse(responseContent);
                    // A success body without "id" throws on ToString. The general catch logs it
                    // and the method returns null, not an empty string.
                    return json["id"].ToString();
                }

                // Non-2xx response: surface the body in logs so a rejection can be told
                // apart from a transport error.
                var errorBody = await response.Content.ReadAsStringAsync();
                _logger.LogWarning(
                    "RegisterOrganization: {Code} rejected ods_code='{Ods}', title='{Title}' — body: {Body}",
                    response.StatusCode, odsCode, title, errorBody);
                // An empty string, rather than null, marks a rejection by the server, as distinct
                // from no response.
                return string.Empty;
            }
            catch (HttpRequestException ex)
            {
                // Reached only for HttpRequestException, which is passed to
                // HandleUnsuccessfulResponse instead of being logged here.
                HandleUnsuccessfulResponse(ex);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error registering joy organization: {Message} {StackTrace}", ex.Message, ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns null on no response, a non-2xx status or an unparsable body, and a User
        /// otherwise.
        /// </summary>
        public async Task<User> FetchPersonDetails()
        {
            string joyRequestUrl = VelraTixApiUrl + "/person_details";

            try
            {
                _logger.LogInformation("FetchPersonDetails: Sending Joy request: {url}", joyRequestUrl);
                using var httpResponse = await _safeHttp.GetSafeAsync(_client, joyRequestUrl, "FetchPersonDetails", allowRetry: true);
                
                if (httpResponse == null)
                {
                    return null;
                }

                _logger.LogInformation("FetchPersonDetails: Response: {code}", httpResponse.StatusCode);
                var responseContent = await httpResponse.Content.ReadAsStringAsync();
                // The body is read before the status check. A non-2xx status then throws, the
                // catch logs and reports it, and the method returns null.
                httpResponse.EnsureSuccessStatusCode();

                // Log the body on success too, truncated to 600 characters.
                _logger.LogInformation("FetchPersonDetails: Body: {Body}", responseContent?.Length > 600 ? responseContent.Substring(0, 600) : responseContent);

                var responseJson = JObject.Parse(responseContent);
                // Missing keys fall back to defaults: an absent "email" gives an empty string and
                // an absent "generated_email" gives false.
                return new User()
                {
                    Email = responseJson["email"]?.ToString() ?? string.Empty,
                    GeneratedEmail = responseJson["generated_email"]?.Value<bool>() ?? false
                };
            }
            catch (Exception ex)
            {
                _logger.LogError("Error fetching person details: {ex}", ex);
                RollbarLocator.RollbarInstance.Error("Error fetching person details: " + ex.Message);
            }
            return null;
        }

        public async Task<string> RegisterPerson(PersonDetails personDetails, ClinicalSystem system, string organizationId, string csIdentifier)
        {
            string joyRequestUrl = VelraTixApiUrl + "/register_person";

            try
            {
                // The clinical system goes in by its enum name through ToString, and the record
                // number is the caller's csIdentifier. Both sit beside the person object, not
                // inside it.
                string requestBody = JsonConvert.SerializeObject(new
                {
                    person = new
                    {
                        given_name = personDetails.given_name,
                        family_name = personDetails.family_name,
                        email = personDetails.email,
                        password = personDetails.password,
                        password_confirmation = personDetails.password_confirmation,
                        organization_id = organizationId
                    },
                    clinical_system_name = system.ToString(),
                    record_number = csIdentifier
                });

                using var jsonContent = new StringContent(requestBody, Encoding.UTF8, "application/json");
                _logger.LogInformation("RegisterPerson: Sending Joy request: {url}", joyRequestUrl);
                using var response = await _safeHttp.PostSafeAsync(_client, joyRequestUrl, jsonContent, "RegisterPerson", allowRetry: true);
                
                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("RegisterPerson: Response: {code}", response.StatusCode);
                var responseContent = await response.Content.ReadAsStringAsync();
                // Any non-2xx status throws here and ends in null through the catch, so callers
                // cannot tell a rejection from a transport error.
                response.EnsureSuccessStatusCode();

                var responseJson = JObject.Parse(responseContent);
                // A success body without "token" throws on ToString and is reported in the catch.
                // The method then returns null.
                return responseJson["token"].ToString();
            }
            catch (Exception ex)
            {
                _logger.LogError("Error registering person: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error registering person: {ex}");
            }
            return null;
        }

        /// <summary>
        /// Sends no password. Instead it builds a login credential whose token comes from
        /// EncryptToken over the timestamp, system, organization id and csIdentifier, and returns
        /// the "token" from the response.
        /// </summary>
        public async Task<string> RegisterPersonWithToken(PersonDetails personDetails, ClinicalSystem system, string organizationId, string csIdentifier)
        {
            string joyRequestUrl = VelraTixApiUrl + "/register_person_with_token";
            // EpochTime.GetIntDate gives whole seconds since the Unix epoch in UTC. The same
            // string is passed to EncryptToken and sent as token_encrypted_at, so both carry one
            // instant.
            string timestampValue = Microsoft.IdentityModel.Tokens.EpochTime.GetIntDate(DateTime.UtcNow).ToString();
            // The token is built before the try, so an exception from EncryptToken is not caught
            // here and reaches the caller.
            string encryptedToken = EncryptToken(timestampValue, system, organizationId, csIdentifier);

            try
            {
                // system.ToString() is sent twice, as joy_platform_name in login_credential and as
                // clinical_system_name at the top level. The login credential name is
                // csIdentifier.
                string requestBody = JsonConvert.SerializeObject(new
                {
                    person = new
                    {
                        given_name = personDetails.given_name,
                        family_name = personDetails.family_name,
                        email = personDetails.email,
                        organization_id = organizationId
                    },
                    login_credential = new
                    {
                        name = csIdentifier,
                        organization_id = organizationId,
                        joy_platform_name = system.ToString(),
                        token = encryptedToken,
                        token_encrypted_at = timestampValue
                    },
                    clinical_system_name = system.ToString(),
                    record_number = csIdentifier
                });

                using var jsonContent = new StringContent(requestBody, Encoding.UTF8, "application/json");
                _logger.LogInformation("RegisterPersonWithToken: Sending Joy request: {url}", joyRequestUrl);
                using var response = await _safeHttp.PostSafeAsync(_client, joyRequestUrl, jsonContent, "RegisterPersonWithToken", allowRetry: true);
                
                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("RegisterPersonWithToken: Response: {code}", response.StatusCode);
                var responseContent = await response.Content.ReadAsStringAsync();
                response.EnsureSuccessStatusCode();

                var responseJson = JObject.Parse(responseContent);
                return responseJson["token"].ToString();
            }
            catch (Exception ex)
            {
                _logger.LogError("Error registering person with token: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error registering person with token: {ex}");
            }
            return null;
        }

        /// <summary>
        /// Posts the credential and returns the "token" from the response. It returns null on no
        /// response, a non-2xx status, an unparsable body or a missing token.
        /// </summary>
        public async Task<string> SignIn(ClinicalSystem system, string organizationId, string csIdentifier, string password)
        {
            string joyRequestUrl = VelraTixApiUrl + "/sign_in";

            try
            {
                string requestBody = JsonConvert.SerializeObject(new
                {
                    login_credential = new
                    {
                        organization_id = organizationId,
                        joy_platform_name = system.ToString(),
                        name = csIdentifier,
                        passphrase = password,
                    }
                });

                using var jsonContent = new StringContent(requestBody, Encoding.UTF8, "application/json");
                _logger.LogInformation("SignIn: Sending Joy request: {url}", joyRequestUrl);
                using var response = await _safeHttp.PostSafeAsync(_client, joyRequestUrl, jsonContent, "SignIn", allowRetry: true);
                
                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("SignIn: Response: {code}", response.StatusCode);
                // Unlike the registration calls, the status is checked before the body is read, so
                // a failed sign-in never reads its body.
                response.EnsureSuccessStatusCode();

                var responseContent = await response.Content.ReadAsStringAsync();
                var responseJson = JObject.Parse(responseContent);
                return responseJson["token"].ToString();
            }
            catch (Exception ex)
            {
                _logger.LogError("Error signing in: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error signing in: {ex}");
            }
            // Every failure path converges on null, so callers treat null as "not signed in"
            // without knowing the cause.
            return null;
        }

    }
}
