/*
 * Wraps calls to a remote API, made over _client through the _safeHttp helper: registering
 * organizations and people, signing in, looking up people and app details, and resolving the
 * NorriFen identifier. NorriFen is shared state. GetNorriFen writes it, and so does every cached
 * or fallback return of GetNorriFenWithCache. TriggerStartupSyncAsync reads it and refreshes
 * listings only when it is non-empty, so it must be resolved before a startup sync for that
 * refresh to run. Most API methods report failure by logging and returning null rather than
 * throwing, and several also send the error to Rollbar.
 */
using VelraTix.Core.Models;
using VelraTix.Models;
using VelraTix.Models.MidaTo;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Reflection.Metadata;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Rollbar;
using VelraTix.Core.Events;
using VelraTix.Core.Interfaces;
using VelraTix.Properties;
using VelraTix.Core.Models.OfflineReferral;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;

namespace VelraTix.PlatformServices
{
    public partial class MidaToService
    {
        /// <summary>
        /// Manually triggers the connectivity restored logic (pending syncs, cache refresh).
        /// Used on application startup to ensure data is synced.
        /// </summary>
        public async Task TriggerStartupSyncAsync()
        {
            _logger.LogInformationWithContext("Manual startup sync triggered");

            // Prevent duplicate sync operations
            lock (_connectivitySyncLock)
            {
                // The check and the set happen under one lock, so two callers arriving together
                // cannot both see false and both start. Any other code that sets
                // _isConnectivitySyncInProgress blocks this run in the same way.
                if (_isConnectivitySyncInProgress)
                {
                    _logger.LogInformationWithContext("Connectivity sync already in progress - skipping startup sync to avoid duplicates");
                    // This return comes before the try, so the finally below does not run and the
                    // flag owned by the sync already in progress stays untouched.
                    return;
                }
                _isConnectivitySyncInProgress = true;
            }

            // Everything after the flag is set sits in one try, so the finally always clears it.
            // Without that, an exception would leave the flag true and every later startup sync
            // would be skipped.
            try
            {
                // Sync all pending items
                if (_pendingReferralService != null)
                {
                    // The four pending queues are drained one after another in a fixed order, each
                    // awaited before the next starts, and a queue whose service is null is
                    // skipped. An exception from any of them jumps to the catch, so the remaining
                    // queues and the cache refresh are not attempted in this run.
                    _logger.LogInformationWithContext("Syncing pending referrals...");
                    int syncedReferrals = await SyncPendingReferralsToSystemsAsync();
                    if (syncedReferrals > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncedReferrals} pending referrals");
                    }
                }

                if (_pendingSignpostingService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending signpostings...");
                    int syncedSignpostings = await SyncPendingSignpostingsToSystemsAsync();
                    if (syncedSignpostings > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncedSignpostings} pending signpostings");
                    }
                }

                if (_pendingAmplitudeEventService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending Amplitude events...");
                    int syncedAnalytics = await SyncPendingAmplitudeEventsAsync();
                    if (syncedAnalytics > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncedAnalytics} pending Amplitude events");
                    }
                }

                if (_pendingHealthCheckService != null)
                {
                    _logger.LogInformationWithContext("Syncing pending Health Checks...");
                    int syncedHealthChecks = await SyncPendingHealthChecksAsync();
                    if (syncedHealthChecks > 0)
                    {
                        _logger.LogInformationWithContext($"Successfully synced {syncedHealthChecks} pending Health Checks");
                    }
                }

                // Refresh listings cache
                if (_connectivityService.IsMidaToAvailable && _listingsCacheService != null && !string.IsNullOrEmpty(NorriFen))
                {
                    // Reached only when connectivity reports the API available, a listings cache
                    // service exists and NorriFen is non-empty. If NorriFen was never set by
                    // GetNorriFen or GetNorriFenWithCache, the refresh is skipped without a log
                    // line.
                    _logger.LogInformationWithContext("Refreshing listings cache...");
                    await _listingsCacheService.RefreshCacheAsync(NorriFen);
                    _logger.LogInformationWithContext("Listings cache refreshed");
                }
                
                _logger.LogInformationWithContext("Startup sync completed");
            }
            catch (Exception ex)
            {
                // Errors are logged as warnings and swallowed, so a caller awaiting this method
                // never sees an exception from the sync steps.
                _logger.LogWarningWithContext("Error during startup sync", ex);
            }
            finally
            {
                // The reset takes the same lock as the check, so every read and write of the flag
                // happens under one lock.
                lock (_connectivitySyncLock)
                {
                    _isConnectivitySyncInProgress = false;
                }
            }
        }

        /// <summary>
        /// Returns null when no response comes back, when the body is empty, or on any exception,
        /// which is logged and sent to Rollbar. Every exit that returns an id also stores it in
        /// NorriFen, and an "id" missing from the body stores null there.
        /// </summary>
        public async Task<string> GetNorriFen(ClinicalSystem system, string odsCode)
        {
            _logger.LogInformation("[MidaToService::GetNorriFen] Fetching Norrifen for clinical system {cs} with ODS code {ods}", system, odsCode);

            // The system argument is used only in the log line above and is not sent with the
            // request.
            string url = VelraTixApiUrl + "/norrifen?ods_code=" + odsCode;

            try
            {
                _logger.LogInformation("Sending Joy request: {url}", url);
                // The response is disposed when the method's scope ends. A null from the helper
                // means no response came back, which is handled on the next line.
                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetNorriFen");

                if (response == null) return null;

                _logger.LogInformation("Response: {code}", response.StatusCode);

                var result = await response.Content.ReadAsStringAsync();
                // The status code is never checked, so the body of any status is parsed. A body
                // that is not a JSON object makes JObject.Parse throw, which lands in the catch
                // and yields null.
                if (string.IsNullOrEmpty(result))
                    return null;

                var jsonModel = JObject.Parse(result);
                // This overwrites the shared NorriFen even when the field is absent, so a successful
                // call with no "id" clears the value the listings refresh in
                // TriggerStartupSyncAsync depends on.
                NorriFen = jsonModel["id"]?.ToString();

                return NorriFen;

            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers such as GetNorriFenWithCache only ever
                // see the null return.
                _logger.LogError("Error loading Norrifen: {ex}", ex);
                RollbarLocator.RollbarInstance.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Gets NorriFen with offline caching support
        /// </summary>
        /// <param name="system">Clinical system</param>
        /// <param name="odsCode">Organization ODS code</param>
        /// <param name="forceRefresh">Force API call even if cache is valid</param>
        /// <returns>NorriFen or null if not found</returns>
        public async Task<string> GetNorriFenWithCache(ClinicalSystem system, string odsCode, bool forceRefresh = false)
        {
            _logger.LogInformationWithContext($"Fetching Norrifen for clinical system {system} with ODS code {odsCode}, forceRefresh: {forceRefresh}");

            // A blank or whitespace ODS code returns null before any cache or API access, and
            // NorriFen is left unchanged.
            if (string.IsNullOrWhiteSpace(odsCode))
            {
                _logger.LogWarningWithContext("Empty ODS code provided");
                return null;
            }

            try
            {
                string? cachedNorriFen = null;

                // Step 1: Try cached NorriFen first (performance optimization)
                if (_norriFenCacheService != null && !forceRefresh)
                {
                    // Passing ignoreExpiry false means only an entry still within its lifetime
                    // counts here. A forceRefresh of true skips this step entirely, which is how
                    // RefreshNorriFenCache bypasses the cache.
                    cachedNorriFen = await _norriFenCacheService.GetNorriFenAsync(system, odsCode, ignoreExpiry: false);
                    
                    if (!string.IsNullOrEmpty(cachedNorriFen))
                    {
                        _logger.LogInformationWithContext($"Using cached NorriFen for {system}/{odsCode}: {cachedNorriFen}");
                        // The cached value is copied into NorriFen so the listings refresh in
                        // TriggerStartupSyncAsync sees it, just as it would after an API call.
                        NorriFen = cachedNorriFen; // Update instance property
                        return cachedNorriFen;
                    }
                }

                // Step 2: Cache miss or forced refresh - call API
                var apiNorriFen = await GetNorriFen(system, odsCode);
                
                // On this path NorriFen was already set inside GetNorriFen, so only the cache
                // needs updating. The string "API" is passed to the cache service along with the
                // value.
                if (!string.IsNullOrEmpty(apiNorriFen))
                {
                    // API success - cache and return
                    if (_norriFenCacheService != null)
                    {
                        await _norriFenCacheService.CacheNorriFenAsync(system, odsCode, apiNorriFen, "API");
                        _logger.LogInformationWithContext($"Cached new NorriFen for {system}/{odsCode}: {apiNorriFen}");
                    }
                    return apiNorriFen;
                }
                else
                {
                    // API failure - try expired cache as absolute last resort
                    _logger.LogWarningWithContext($"API returned empty NorriFen for {system}/{odsCode}");
                    
                    if (_norriFenCacheService != null)
                    {
                        // Example: the cache holds only an expired entry and forceRefresh is
                        // false. Step 1 finds nothing valid and the API returns null, so this
                        // ignoreExpiry true read returns the expired value, which is then copied
                        // into NorriFen.
                        cachedNorriFen = await _norriFenCacheService.GetNorriFenAsync(system, odsCode, ignoreExpiry: true);
                        
                        if (!string.IsNullOrEmpty(cachedNorriFen))
                        {
                            _logger.LogWarningWithContext($"API failed, using expired cache for {system}/{odsCode}: {cachedNorriFen}");
                            NorriFen = cachedNorriFen; // Update instance property
                            return cachedNorriFen;
                        }
                    }
                    
                    // Reached when there is no cache service or no entry at all. NorriFen then
                    // keeps whatever GetNorriFen left in it, which may be null.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // GetNorriFen catches its own errors, so exceptions reaching here come from other
                // steps of this method, such as the cache service calls.
                _logger.LogErrorWithContext($"Error getting NorriFen for {system}/{odsCode}", ex);
                
                // Emergency fallback - try expired cache on any exception
                if (_norriFenCacheService != null)
                {
                    // The fallback read has its own try, so a second failure is only logged and
                    // the method still returns null instead of throwing.
                    try
                    {
                        string? emergencyNorriFen = await _norriFenCacheService.GetNorriFenAsync(system, odsCode, ignoreExpiry: true);
                        if (!string.IsNullOrEmpty(emergencyNorriFen))
                        {
                            _logger.LogWarningWithContext($"Exception occurred, using cache fallback for {system}/{odsCode}: {emergencyNorriFen}", ex);
                            NorriFen = emergencyNorriFen; // Update instance property
                            return emergencyNorriFen;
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
        /// Force refresh NorriFen cache for specific organization
        /// </summary>
        public async Task<string> RefreshNorriFenCache(ClinicalSystem system, string odsCode)
        {
            _logger.LogInformationWithContext($"Force refreshing NorriFen cache for {system}/{odsCode}");
            // The valid-cache read is skipped, but an expired entry can still be returned if the
            // API yields nothing.
            return await GetNorriFenWithCache(system, odsCode, forceRefresh: true);
        }

        /// <summary>
        /// Check if NorriFen is cached for offline use
        /// </summary>
        public async Task<bool> HasValidNorriFenCache(ClinicalSystem system, string odsCode)
        {
            // Without a cache service the answer is false rather than an error, matching the null
            // and 0 defaults of the statistics and cleanup methods below.
            if (_norriFenCacheService == null)
                return false;

            return await _norriFenCacheService.HasValidCacheAsync(system, odsCode);
        }

        /// <summary>
        /// Get NorriFen cache statistics
        /// </summary>
        public async Task<NorriFenCacheStatistics?> GetNorriFenCacheStatistics()
        {
            if (_norriFenCacheService == null)
                return null;

            return await _norriFenCacheService.GetCacheStatisticsAsync();
        }

        /// <summary>
        /// Clear expired NorriFen cache entries
        /// </summary>
        public async Task<int> ClearExpiredNorriFenCache()
        {
            if (_norriFenCacheService == null)
                return 0;

            return await _norriFenCacheService.ClearExpiredCacheAsync(168); // 7 days
        }

        /// <summary>
        /// Registers an organization by title and ODS code and has three kinds of result: the new
        /// id on a 2xx response, an empty string on a non-2xx response, and null when no response
        /// came back or an exception was thrown.
        /// </summary>
        public async Task<string> RegisterOrganization(string title, string odsCode)
        {
            string url = VelraTixApiUrl + "/register_organization";

            try
            {
                var jsonData = new
                {
                    organization = new
                    {
                        title = title,
                        ods_code = odsCode
                    }
                };
                var jsonString = JsonConvert.SerializeObject(jsonData);
                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("RegisterOrganization: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "RegisterOrganization");

                if (response == null) return null;

                _logger.LogInformation("RegisterOrganization: Response: {code}", response.StatusCode);
                // If a 2xx body has no "id", indexing gives null and ToString throws. The general
                // catch below turns that into null, not the empty string.
                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    var jsonModel = JObject.Parse(result);
                    return jsonModel["id"].ToString();
                }

                // Non-2xx responses fall through here.
                // Return empty string as the sentinel value expected by callers — null means
                // "request could not be sent" (e.g. network error); empty string means
                // "request reached the server but was rejected". Log the rejection explicitly
                // so support can see the exact ODS the server refused.
                var rejectedBody = await response.Content.ReadAsStringAsync();
                _logger.LogWarning("RegisterOrganization: {Code} rejected ods_code='{Ods}', title='{Title}' — body: {Body}",
                    response.StatusCode, odsCode, title, rejectedBody);
                return string.Empty;
                
            }
            catch (HttpRequestException ex)
            {
                // Request exceptions go to HandleUnsuccessfulResponse and other exceptions are
                // only logged. Unlike most methods here, neither branch reports to Rollbar, and
                // both fall through to return null.
                HandleUnsuccessfulResponse(ex);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error registering joy organization: {Message} {StackTrace}", ex.Message, ex.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Looks up a person by clinical system, organization id and clinical-system uid and
        /// returns the "id" from the response. Unlike GetNorriFen it leaves the NorriFen property
        /// untouched, but like it, it parses the body whatever the status code.
        /// </summary>
        public async Task<string> FindPerson(ClinicalSystem system, string organizationId, string csIdentifier)
        {
            string url = VelraTixApiUrl + "/find_person";
            try
            {
                var jsonData = new
                {
                    person = new
                    {
                        clinical_system = system.ToString(),
                        organization_id = organizationId,
                        clinical_system_uid = csIdentifier
                    }
                };
                var jsonString = JsonConvert.SerializeObject(jsonData);
                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("FindPerson: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "FindPerson");

                if (response == null) return null;

                _logger.LogInformation("FindPerson: Response: {code}", response.StatusCode);
                var result = await response.Content.ReadAsStringAsync();

                if (string.IsNullOrEmpty(result))
                    return null;

                // A body without "id" gives null through the null-conditional. A body that is not
                // JSON throws and is caught, which also gives null.
                var jsonModel = JObject.Parse(result);
                var norriFen = jsonModel["id"]?.ToString();

                return norriFen;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error finding person in Joy: {ex}", ex);
                RollbarLocator.RollbarInstance.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns a User built from the person_details response, or null on no response, a
        /// non-success status or any parsing error.
        /// </summary>
        public async Task<User> FetchPersonDetails()
        {
            string url = VelraTixApiUrl + "/person_details";
            try
            {
                _logger.LogInformation("FetchPersonDetails: Sending Joy request: {url}", url);
                using var response = await _safeHttp.GetSafeAsync(_client, url, "FetchPersonDetails");

                if (response == null) return null;

                _logger.LogInformation("FetchPersonDetails: Response: {code}", response.StatusCode);
                var result = await response.Content.ReadAsStringAsync();

                // The body is read before the status check, but a non-2xx status throws here, so
                // the method returns null from the catch without logging that body.
                response.EnsureSuccessStatusCode();

                // Logs at most the first 600 characters. For a null body, Length is null, the
                // comparison is false, and null is logged as is.
                _logger.LogInformation("FetchPersonDetails: Body: {Body}", result?.Length > 600 ? result.Substring(0, 600) : result);

                var jsonModel = JObject.Parse(result);

                // A missing "email" becomes an empty string and a missing "generated_email"
                // becomes false. A "generated_email" value that cannot convert to bool throws and
                // ends in the catch.
                var user = new User
                {
                    Email = jsonModel["email"]?.ToString() ?? string.Empty,
                    GeneratedEmail = jsonModel["generated_email"]?.Value<bool>() ?? false
                };
                return user;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error fetching person details: {ex}", ex);
                RollbarLocator.RollbarInstance.Error("Error fetching person details: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// An app's catalogue details, read from service_details, which answers an app listing's
        /// details as it does a service's. Null on no connectivity, a non-success status or any other
        /// error.
        /// </summary>
        public async Task<AppDetails> GetAppDetails(int appId)
        {
            string url = $"{VelraTixApiUrl}/service_details?id={appId}";
            try
            {
                _logger.LogInformation("GetAppDetails: Sending Joy request: {url}", url);
                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetAppDetails");

                if (response == null) return null;

                _logger.LogInformation("GetAppDetails: Response: {code}", response.StatusCode);
                response.EnsureSuccessStatusCode();
                // A body holding the JSON literal null deserializes to null, so a success status
                // can also produce a null result.
                return JsonConvert.DeserializeObject<AppDetails>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                _logger.LogError("Error fetching app details: {ex}", ex);
                RollbarLocator.RollbarInstance.Error("Error fetching app details: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends the person's names, email, password and confirmation with the organization and
        /// clinical-system identifiers. Returns the "token" from the response, or null on any
        /// failure.
        /// </summary>
        public async Task<string> RegisterPerson(PersonDetails personDetails, ClinicalSystem system, string organizationId, string csIdentifier)
        {
            string url = VelraTixApiUrl + "/register_person";

            try
            {
                // Names, email and passwords are nested under person, while clinical_system and
                // clinical_system_uid sit at the top level beside it.
                var jsonData = new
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
                    clinical_system = system.ToString(),
                    clinical_system_uid = csIdentifier
                };
                var jsonString = JsonConvert.SerializeObject(jsonData);
                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("RegisterPerson: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "RegisterPerson");

                if (response == null) return null;

                _logger.LogInformation("RegisterPerson: Response: {code}", response.StatusCode);

                var result = await response.Content.ReadAsStringAsync();
                // Any non-2xx status throws and is caught. The caller therefore gets null for a
                // rejected registration exactly as for a network failure.
                response.EnsureSuccessStatusCode();

                var jsonModel = JObject.Parse(result);
                // Without a "token" field the indexer gives null, ToString throws, and the catch
                // returns null.
                var joyToken = jsonModel["token"].ToString();
                return joyToken;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error registering person: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error registering person: {ex}");
            }
            return null;
        }

        /// <summary>
        /// Follows the same flow as RegisterPerson but sends no password. Instead it sends an
        /// encrypted token built from the current time and the clinical-system identifiers.
        /// </summary>
        public async Task<string> RegisterPersonWithToken(PersonDetails personDetails, ClinicalSystem system, string organizationId, string csIdentifier)
        {
            string url = VelraTixApiUrl + "/register_person_with_token";

            // EpochTime.GetIntDate gives whole seconds since the Unix epoch. The resulting string
            // is both passed to EncryptToken and sent as the timestamp field, so the two always
            // carry the same value.
            var unixDateTime = EpochTime.GetIntDate(DateTime.UtcNow).ToString();
            // Both of these lines run before the try, so an exception from EncryptToken reaches
            // the caller instead of becoming a null return.
            var encryptedToken = EncryptToken(unixDateTime, system, organizationId, csIdentifier);

            try
            {

                // The clinical system name is sent twice, inside clinical_system_detail and at the
                // top level, and the detail also carries the timestamp that was encrypted.
                var jsonData = new
                {
                    person = new
                    {
                        given_name = personDetails.given_name,
                        family_name = personDetails.family_name,
                        email = personDetails.email,
                        organization_id = organizationId
                    },
                    clinical_system_detail = new {
                        organization_id = csIdentifier,
                        external_organization_uid = organizationId,
                        clinical_system = system.ToString(),
                        token = encryptedToken,
                        timestamp = unixDateTime
                    },
                    clinical_system = system.ToString(),
                    clinical_system_uid = csIdentifier
                };
                var jsonString = JsonConvert.SerializeObject(jsonData);
                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("RegisterPersonWithToken: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "RegisterPersonWithToken");

                if (response == null) return null;

                _logger.LogInformation("RegisterPersonWithToken: Response: {code}", response.StatusCode);

                var result = await response.Content.ReadAsStringAsync();
                response.EnsureSuccessStatusCode();

                var jsonModel = JObject.Parse(result);
                var joyToken = jsonModel["token"].ToString();
                return joyToken;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error registering person with token: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error registering person with token: {ex}");
            }
            return null;
        }

        /// <summary>
        /// Signs in with the clinical-system identifiers and a password, returning the "token" from
        /// the response or null.
        /// </summary>
        public async Task<string> SignIn(ClinicalSystem system, string organizationId, string csIdentifier, string password)
        {
            string url = VelraTixApiUrl + "/sign_in";

            try
            {
                var jsonData = new
                {
                    person = new
                    {
                        organization_id = organizationId,
                        clinical_system = system.ToString(),
                        clinical_system_uid = csIdentifier,
                        password = password
                    }
                };
                var jsonString = JsonConvert.SerializeObject(jsonData);
                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("SignIn: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "SignIn");

                if (response == null) return null;

                _logger.LogInformation("SignIn: Response: {code}", response.StatusCode);
                // Here the status is checked before the body is read, so a rejected sign-in throws
                // at once and ends as null without its body being read.
                response.EnsureSuccessStatusCode();

                var result = await response.Content.ReadAsStringAsync();

                var jsonModel = JObject.Parse(result);
                // A success body lacking "token" also ends as null, through the exception from
                // ToString.
                var joyToken = jsonModel["token"].ToString();
                return joyToken;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error signing in: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error signing in: {ex}");
            }
            // Every failure gives the caller null: no response, a rejected status, malformed JSON
            // or a missing token.
            return null;
        }
    }
}
