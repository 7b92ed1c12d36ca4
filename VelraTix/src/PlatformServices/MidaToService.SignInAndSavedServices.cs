/*
 * Signs a user in against the remote API with a timestamped token, and fetches an organisation's
 * saved listings and per-listing referral forms while keeping local caches filled for offline use.
 * Sign-in tries up to three times, and only a 401 leads to another attempt.
 * GetSavedServicesWithCache chooses between the API and the listings cache by connectivity and
 * cache availability, caches non-empty API results and schedules a delayed background pass that
 * fills the form and SNOMED caches. GetReferralFormWithCache reads the form cache before the API
 * only when offline, and caches each form it fetches. The fetch methods log failures and hand back
 * null or an empty list, so callers must expect those results.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using VelraTix.Core.Extensions;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Extensions;
using VelraTix.Models.MidaTo;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using VelraTix.Services.Result;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rollbar;
using Microsoft.IdentityModel.Tokens;
using SessionData = VelraTix.Core.Models.MidaTo.SessionData;
using Listing = VelraTix.Core.Models.Listing;

namespace VelraTix.PlatformServices;

public partial class MidaToService
    {
        /// <summary>
        /// Sign in using a system specific auth token
        /// </summary>
        public async Task<string> SignInWithToken(ClinicalSystem system, string joyOrganizationId, string userIdentifier)
        {
            var url = VelraTixApiUrl + "/sign_in_with_token";

            // Attempts are numbered 0 to 2; only attempts 0 and 1 may retry, so a third 401 ends
            // the loop with a null return.
            const int maxAttempts = 3;
            for (int attempt = 0; attempt < maxAttempts; attempt++)
                try
                {
                    // The timestamp is taken inside the loop, so each retry sends a new value
                    // rather than repeating a rejected one.
                    var timestamp = EpochTime.GetIntDate(DateTime.UtcNow);
                    var timestampString = timestamp.ToString();

                    // The same timestampString goes into EncryptToken and into the request's
                    // timestamp field; producing them separately could let the two differ.
                    var message = EncryptToken(timestampString, system, joyOrganizationId, userIdentifier);
                    // The body is one nested object, {"message": {uid, org_code, login_method,
                    // message, timestamp}}, where login_method is the enum member's name from
                    // system.ToString().
                    var request = new
                    {
                        message = new
                        {
                            uid = userIdentifier,
                            org_code = joyOrganizationId,
                            login_method = system.ToString(),
                            message,
                            timestamp = timestampString
                        }
                    };
                    var requestJson = JsonConvert.SerializeObject(request);

                    // Both the content and the response are declared per attempt, so they are
                    // disposed at the end of each iteration, including before a continue.
                    using var jsonContent = new StringContent(requestJson, Encoding.UTF8, "application/json");

                    _logger?.LogInformation("[MidaToService:SignInWithToken] => Sending Joy request (attempt {Attempt}): {Url}", attempt + 1, url);
                    // A null response from the HTTP wrapper ends sign-in at once with null; it is
                    // not retried.
                    using var responseMessage = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "SignInWithToken");
                    if (responseMessage == null) return null;
                    _logger?.LogInformation("[MidaToService:SignInWithToken] => Response (attempt {Attempt}): {Code}", attempt + 1, responseMessage.StatusCode);
                    if (!responseMessage.IsSuccessStatusCode)
                    {
                        // The category only feeds the log lines below; it never changes whether
                        // the method retries or what it returns.
                        var failureCategory = await ClassifySignInFailureAsync(
                            responseMessage.StatusCode,
                            responseMessage.Content);

                        // Retry with a fresh timestamp while attempts remain on a token rejection.
                        if (responseMessage.StatusCode == HttpStatusCode.Unauthorized && attempt < maxAttempts - 1)
                        {
                            _logger?.LogWarning("SignInWithToken: Attempt {Attempt} failed with status {StatusCode}; category {FailureCategory}; retrying with a fresh timestamp", attempt + 1, responseMessage.StatusCode, failureCategory);
                            // A fixed 500 ms pause between attempts, with no growth from one retry
                            // to the next.
                            await Task.Delay(500);
                            continue;
                        }

                        // Any non-401 failure, and a 401 on the last attempt, returns null rather
                        // than throwing.
                        _logger?.LogWarning("SignInWithToken failed closed after {Attempts} attempt(s) with status {StatusCode}; category {FailureCategory}", attempt + 1, responseMessage.StatusCode, failureCategory);
                        return null;
                    }
                    
                    var responseBody = await responseMessage.Content.ReadAsStringAsync();
                    // The body is parsed twice, once with System.Text.Json for the session details
                    // and once with Newtonsoft for the token; organisation details reach the
                    // session manager before the token is read.
                    var sessionData = System.Text.Json.JsonSerializer.Deserialize<SessionData>(responseBody);
                    if (sessionData != null)
                        _sessionManager.UpdateOrganizationJoyDetails(sessionData.OrgDetails.PlaceName, sessionData.OrgDetails.PcnName, sessionData.OrgDetails.IcbName);
                    var responseJson = JObject.Parse(responseBody);

                    // A body without a token property makes this throw, which the general catch
                    // turns into a null return with no retry.
                    return responseJson["token"].ToString();
                }
                catch (HttpRequestException e) when (e.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Handles a 401 raised as an exception instead of returned as a response; it
                    // retries on the same schedule, but logs the unknown category because no body
                    // is read here.
                    if (attempt < maxAttempts - 1)
                    {
                        _logger?.LogWarning("SignInWithToken: HTTP 401 on attempt {Attempt}; category {FailureCategory}; retrying", attempt + 1, UnknownSignInFailureCategory);
                        await Task.Delay(500);
                        continue;
                    }
                    _logger?.LogWarning("SignInWithToken failed closed after {Attempts} attempt(s) with status Unauthorized; category {FailureCategory}", attempt + 1, UnknownSignInFailureCategory);
                    return null;
                }
                catch (Exception)
                {
                    // Every other exception, including JSON parse errors, returns null at once
                    // without retrying, and the exception itself is not logged.
                    _logger?.LogWarning("SignInWithToken failed closed on attempt {Attempt}; category {FailureCategory}", attempt + 1, UnknownSignInFailureCategory);
                    return null;
                }
            return null;
        }

        /// <summary>
        /// Matches application/json and any +json suffix type such as application/problem+json,
        /// ignoring case; a null media type fails both tests and yields false.
        /// </summary>
        private static bool IsJsonMediaType(string mediaType)
        {
            return string.Equals(mediaType, "application/json", StringComparison.OrdinalIgnoreCase)
                || mediaType?.EndsWith("+json", StringComparison.OrdinalIgnoreCase) == true;
        }

        /// <summary>
        /// Turns a failed sign-in response into a short category for logs; only four exact status
        /// and error-text pairs are recognised, and a non-JSON, empty, too-long or unparseable body
        /// gives UnknownSignInFailureCategory.
        /// </summary>
        internal static async Task<string> ClassifySignInFailureAsync(HttpStatusCode statusCode, HttpContent content)
        {
            if (!IsJsonMediaType(content.Headers.ContentType?.MediaType))
            {
                return UnknownSignInFailureCategory;
            }

            try
            {
                await using var stream = await content.ReadAsStreamAsync();
                using var reader = new StreamReader(
                    stream,
                    Encoding.UTF8,
                    detectEncodingFromByteOrderMarks: true,
                    bufferSize: MaximumSignInFailureBodyCharacters,
                    leaveOpen: false);

                // The buffer holds one character more than the limit, so a body that fills it is
                // known to be too long and is classified as unknown instead of being parsed after
                // truncation.
                var buffer = new char[MaximumSignInFailureBodyCharacters + 1];
                // ReadBlockAsync keeps reading until the buffer is full or the stream ends, so
                // read is the whole body length up to limit plus one.
                var read = await reader.ReadBlockAsync(buffer, 0, buffer.Length);
                if (read == 0 || read > MaximumSignInFailureBodyCharacters)
                {
                    return UnknownSignInFailureCategory;
                }

                // JObject.Parse throws on an array or invalid text; the catch below maps that to
                // the unknown category.
                var payload = JObject.Parse(new string(buffer, 0, read));
                var errorMessage = payload["error"]?.Value<string>();

                // Matching is exact and case-sensitive on both status and text; for example a 403
                // carrying "invalid token" falls to the default arm.
                return statusCode switch
                {
                    HttpStatusCode.Unauthorized when errorMessage == "invalid token" => "invalid_token",
                    HttpStatusCode.Unauthorized when errorMessage == "invalid identifier" => "invalid_identifier",
                    HttpStatusCode.Forbidden when errorMessage == "easy login is disabled for this organisation" => "easy_login_disabled",
                    HttpStatusCode.Forbidden when errorMessage == "invalid login method" => "invalid_login_method",
                    _ => UnknownSignInFailureCategory
                };
            }
            catch (Exception)
            {
                return UnknownSignInFailureCategory;
            }
        }

        /// <summary>
        /// Gets saved services with intelligent caching fallback
        /// </summary>
        public async Task<List<Listing>> GetSavedServicesWithCache(string norriFen)
        {
            // The fetch is logged before the empty-input check, so an empty norriFen still
            // produces this log line.
            _logger.LogInformationWithContext($"Fetching saved services for organisation {norriFen}");
            var localListings = new List<Listing>();
            
            // An empty or null norriFen returns an empty list without touching the API, the cache or
            // tracking.
            if (string.IsNullOrEmpty(norriFen))
                return localListings;

            try
            {
                if (_listingsCacheService == null)
                {
                    _logger.LogWarning("Cache service not available, using API only");
                    // This early return skips both tracking events further down, so without a
                    // cache service nothing is tracked.
                    localListings = await GetSavedServices(norriFen);
                    return localListings;
                }

                // Check connectivity for cache-first strategy
                if (!_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable)
                {
                    // Offline reads come only from the cache, and this return also skips the
                    // returned-count tracking event.
                    localListings = await LoadListingFromCache(norriFen, "offline");
                    return localListings;
                }

                // Online: Always fetch from API to ensure fresh data (source of truth)
                _logger.LogInformationWithContext($"Online connection available - fetching from API as source of truth");
                
                // GetSavedServices returns an empty list on its own failures, and an empty result
                // is never written to the cache, so a failed or empty fetch leaves earlier cached
                // listings in place.
                localListings = await GetSavedServices(norriFen);
                
                // Track API retrievals for diagnostics
                TrackEvent(new AmplitudeItem("listings_pulled_count", _clinicalManager?.ClinicalSystem.ToString(), "") { CustomEvent = $"Pulled from MidaTo {localListings.Count}" });

                // Cache API results for future offline use
                if (localListings.Any())
                {
                    // The returned result supplies both the checksum logged next and the listings
                    // the background sync later walks.
                    var cachedResult = await _listingsCacheService.CacheListingsAsync(norriFen, localListings);
                    // Math.Min guards the slice, so a checksum shorter than eight characters is
                    // logged whole instead of throwing.
                    _logger.LogInformationWithContext($"Cached {localListings.Count} API listings for offline use, checksum: {cachedResult.Checksum[..Math.Min(8, cachedResult.Checksum.Length)]}");
                    
                    // Schedule background delta sync for forms and SNOMED codes (deferred, not blocking)
                    // This prevents rate limit cascade when SignInWithToken fires immediately after
                    ScheduleBackgroundDeltaSync(norriFen, cachedResult);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the online path, including one from the cache write or sync
                // scheduling, calls the API again, so one request can hit the API twice.
                _logger.LogErrorWithContext("Error with cache-enabled fetch, falling back to API only", ex);
                
                // Fallback to original API method
                try
                {
                    // Because GetSavedServices catches its own errors, an API failure here yields
                    // an empty list rather than the cache result below.
                    localListings = await GetSavedServices(norriFen);
                }
                catch (Exception fallbackEx)
                {
                    _logger.LogErrorWithContext("Fallback also failed, trying cache", fallbackEx);
                    localListings = await LoadListingFromCache(norriFen, "fallback");
                }
            }
            
            // This runs on every path except the empty-norriFen return, so the returned count covers
            // cached and fallback results as well as API results.
            TrackEvent(new AmplitudeItem("listings_returned_count", _clinicalManager?.ClinicalSystem.ToString(), "") { CustomEvent = $"Returned from MidaTo {localListings.Count}" });

            return localListings;
        }

        /// <summary>
        /// Schedules background delta sync for forms and SNOMED codes after a deferred delay.
        /// Applies a randomised delay to prevent synchronized background sync spikes.
        /// </summary>
        private void ScheduleBackgroundDeltaSync(string norriFen, CachedListingsResult cachedResult)
        {
            // The task is discarded, so the caller neither waits for nor observes it; each call
            // with a non-empty API result starts its own independent delayed sync.
            _ = Task.Run(async () =>
            {
                try
                {
                    // Randomised delay: base 5 minutes + up to 2 minutes jitter
                    var baseDelayMs = 5 * 60 * 1000; // 5 minutes
                    // Next's upper bound is exclusive, so the total delay falls between 300000 and
                    // 419999 ms; the spread keeps many clients from syncing at the same moment.
                    var jitterMs = System.Random.Shared.Next(0, 2 * 60 * 1000); // 0-2 minutes
                    var totalDelayMs = baseDelayMs + jitterMs;
                    
                    _logger.LogInformationWithContext(
                        $"Background delta sync scheduled in {totalDelayMs / 1000 / 60:F1} minutes for org {norriFen}");
                    
                    await Task.Delay(totalDelayMs);

                    // Connectivity is checked again after the wait, since the online state seen
                    // when the sync was scheduled may no longer hold.
                    if (!_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable)
                    {
                        _logger.LogInformationWithContext(
                            "Background delta sync skipped - offline");
                        return;
                    }

                    _logger.LogInformationWithContext($"Starting deferred background delta sync for org {norriFen}");

                    // Uses the listings captured when the cache was written, not a fresh read of
                    // the cache after the delay.
                    var cachedListings = cachedResult.Listings;
                    // Forms are cached before SNOMED codes, one pass after the other; with a 1000
                    // ms gap, ten listings needing a fetch add about nine seconds of pauses to the
                    // forms pass.
                    if (cachedListings.Any())
                    {
                        // Forms: 1000ms delay between each (rate limit protection)
                        var formsCount = await CacheReferralFormsForListingsAsync(cachedListings, delayMs: 1000);
                        _logger.LogInformationWithContext($"Deferred sync: {formsCount} forms cached");

                        // SNOMED: 1000ms delay between each
                        var snomedCount = await CacheSnomedCodesForListingsAsync(cachedListings, delayMs: 1000);
                        _logger.LogInformationWithContext($"Deferred sync: {snomedCount} SNOMED code sets cached");
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so the discarded task ends
                    // normally.
                    _logger.LogWarningWithContext("Deferred background delta sync failed", ex);
                }
            });
        }

        /// <summary>
        /// Load listings from cache (offline fallback)
        /// </summary>
        private async Task<List<Listing>> LoadListingFromCache(string norriFen, string context)
        {
            // An empty list is returned when there is no cache service or the cache holds no
            // listings for the organisation.
            var localListings = new List<Listing>();
            if (_listingsCacheService == null)
            {
                _logger.LogWarningWithContext($"Cache service not available for {context}");
                return localListings;
            }

            var cachedResult = await _listingsCacheService.GetCachedListingsAsync(norriFen);
            
            if (cachedResult.Listings.Any())
            {
                // Cached entries are converted back to the API listing model with the cache
                // service's help before they are returned.
                localListings = cachedResult.ToApiListings(_listingsCacheService);
                _logger.LogInformationWithContext($"Using {localListings.Count} cached listings ({context})");
            }
            else
            {
                _logger.LogWarningWithContext($"No cached listings available ({context})");
            }

            return localListings;
        }

        /// <summary>
        /// Proactively warms the cache by pre-loading all listings for offline access
        /// </summary>
        public async Task WarmCacheAsync(string norriFen)
        {
            // An empty norriFen returns before connectivity or the cache is touched.
            if (string.IsNullOrEmpty(norriFen))
            {
                _logger.LogWarning("[MidaToService::WarmCacheAsync] Cannot warm cache - missing NorriFen");
                return;
            }

            _logger.LogInformation("[MidaToService::WarmCacheAsync] Starting proactive cache warming for organization {NorriFen}", norriFen);

            try
            {
                // Check connectivity before attempting to warm cache
                if (!_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable)
                {
                    // Warming needs the API, so being offline ends the call with nothing cached.
                    _logger.LogWarning("[MidaToService::WarmCacheAsync] Offline - cannot warm cache for organization {NorriFen}", norriFen);
                    return;
                }

                if (_listingsCacheService == null)
                {
                    _logger.LogWarning("[MidaToService::WarmCacheAsync] Cache services not available - cannot warm cache");
                    return;
                }

                // Check if cache was recently updated (avoid redundant warming)
                var cachedResult = await _listingsCacheService.GetCachedListingsAsync(norriFen);
                // At least one cached listing counts as warm; the age of the cached data is not
                // checked.
                if (cachedResult.Listings.Any())
                {
                    _logger.LogInformation("[MidaToService::WarmCacheAsync] Cache already warmed for organization {NorriFen} - {Count} listings cached", 
                        norriFen, cachedResult.Listings.Count);
                    return; // Cache already populated
                }

                // The fetch below caches only a non-empty API result, so if the API returns
                // nothing the cache stays empty and the next call tries again.
                _logger.LogInformation("[MidaToService::WarmCacheAsync] Cache empty - fetching and caching listings for organization {NorriFen}", norriFen);

                // Trigger full cache warm-up
                await GetSavedServicesWithCache(norriFen);

                _logger.LogInformation("[MidaToService::WarmCacheAsync] Cache warming completed for organization {NorriFen}", norriFen);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller continues whether or not warming
                // succeeded.
                _logger.LogError(ex, "[MidaToService::WarmCacheAsync] Error warming cache for organization {NorriFen}", norriFen);
                // Don't throw - cache warming is best-effort, shouldn't block sync
            }
        }

        /// <summary>
        /// Returns the organisation's listings from the API, or an empty list on a null response, a
        /// failed request or an unparseable body; it never returns null.
        /// </summary>
        public async Task<List<Listing>> GetSavedServices(string norriFen)
        {
            var listings = new List<Listing>();
            var url = VelraTixApiUrl + $"/listings/{norriFen}";

            try
            {
                _logger.LogInformation($"GetSavedServices: => Sending Joy request: {url}");
                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetSavedServices");
                // A null response from the HTTP wrapper yields the empty list without reading any
                // body.
                if (response == null) return listings;
                _logger.LogInformation($"GetSavedServices: => Response: {response.StatusCode}");

                // The status code is logged but not checked, so any body is deserialised; an error
                // body that is not a JSON array throws and ends in the catch, which returns an
                // empty list.
                var responseBody = await response.Content.ReadAsStringAsync();
                
                // Deserialize directly to List<Listing> - the JSON uses camelCase field names 
                // which matches the Listing model converters
                var listingsFromApi = JsonConvert.DeserializeObject<List<Listing>>(responseBody);
                
                // Ensure we return a valid list (could be null if JSON deserialization fails)
                return listingsFromApi ?? new List<Listing>();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading saved services");
                return listings;
            }
        }

        /// <summary>
        /// Gets a referral form by listing ID
        /// </summary>
        /// <param name="listingId">The listing ID to get the form for</param>
        /// <returns>Referral form or null if not found</returns>
        public async Task<ReferralForm> GetReferralForm(int? listingId)
        {
            // The request is logged before the null check, so a null id still produces this log
            // line.
            _logger.LogInformation("Fetching referral form for listing {id}", listingId);
            if (listingId == null)
                return null;

            var url = $"{VelraTixApiUrl}/referral_form?id={listingId}";

            try
            {
                _logger.LogInformation("GetReferralForm: Sending Joy request: {url}", url);
                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetReferralForm");
                // A null response from the HTTP wrapper returns null without reporting an error.
                if (response == null) return null;
                _logger.LogInformation("GetReferralForm: Response: {code}", response.StatusCode);
                // A non-success status throws HttpRequestException here, which the catch below
                // turns into a null return plus an error report.
                response.EnsureSuccessStatusCode();

                var responseBody = await response.Content.ReadAsStringAsync();
                var form = JsonConvert.DeserializeObject<ReferralForm>(responseBody);
                // A non-success status throws above, so an error body is never returned or
                // cached as a form; a success body may still deserialise to null.
                return form;
            }
            catch (Exception ex)
            {
                _logger.LogError("Error loading referral form: {ex}", ex);
                // Failures go to the Rollbar error tracker as well as the log, each carrying the
                // full exception text.
                RollbarLocator.RollbarInstance.Error($"Error loading referral form: {ex}");
                return null;
            }
        }

        /// <summary>
        /// Gets a referral form with offline cache support (cache-first strategy)
        /// </summary>
        /// <param name="listingId">The listing ID to get the form for</param>
        /// <returns>Cached or fetched referral form, null if unavailable</returns>
        public async Task<ReferralForm> GetReferralFormWithCache(int? listingId)
        {
            if (listingId == null)
            {
                _logger.LogWarning($"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Null listing ID provided");
                return null;
            }

            _logger.LogInformation($"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Getting referral form for listing {{ListingId}}", listingId);

            // Offline with a cached form returns that form; on a cache miss, or with no form
            // cache, the code still calls GetReferralForm. When online the cache is not read
            // before the API call.
            try
            {
                // Check connectivity
                if (!_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable)
                {
                    // Try cache first when offline (check if service is available)
                    if (_referralFormCacheService != null)
                    {
                        var cachedForm = await _referralFormCacheService.GetCachedFormAsync(listingId.Value);
                        if (cachedForm != null)
                        {
                            _logger.LogInformation($"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Offline — using cached form for listing {{ListingId}}", listingId);
                            return cachedForm.ToApiModel();
                        }
                    }
                }

                // Fetch from API (either online or cache miss)
                var apiForm = await GetReferralForm(listingId);
                
                // Cache the API response for future offline use (if cache is available)
                if (apiForm != null && _referralFormCacheService != null)
                {
                    // Each successful fetch overwrites the cached form for that listing, so the
                    // cache follows the latest API result.
                    await _referralFormCacheService.CacheFormAsync(listingId.Value, apiForm.ToSharedModel());
                    _logger.LogInformation($"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Cached form for listing {{ListingId}}", listingId);
                }
                
                // GetReferralForm catches its own errors and returns null, so a failed fetch
                // returns null here; the catch below handles exceptions from the cache calls and
                // model conversions.
                return apiForm;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Error getting form for listing {{ListingId}}", listingId);
                
                // Fallback to cache on any error (if cache service is available)
                if (_referralFormCacheService != null)
                {
                    try
                    {
                        // This fallback reads the cache whether or not the device is online.
                        var cachedForm = await _referralFormCacheService.GetCachedFormAsync(listingId.Value);
                        if (cachedForm != null)
                        {
                            _logger.LogWarning($"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Using cached form as fallback for listing {{ListingId}}", listingId);
                            return cachedForm.ToApiModel();
                        }
                    }
                    catch (Exception cacheEx)
                    {
                        _logger.LogError(cacheEx, $"[{nameof(MidaToService)}::{nameof(GetReferralFormWithCache)}] Cache fallback also failed for listing {{ListingId}}", listingId);
                    }
                }

                // Null means no form could be fetched or found in the cache; cache errors are
                // logged, not thrown.
                return null;
            }
        }

        /// <summary>
        /// Proactively caches referral forms for all provided listings (background sync)
        /// </summary>
        /// <param name="listings">Listings to cache forms for</param>
        /// <param name="delayMs">Delay between requests to avoid rate limiting</param>
        /// <returns>Count of successfully cached forms</returns>
        public async Task<int> CacheReferralFormsForListingsAsync(List<CachedListing> listings, int delayMs = 100)
        {
            // Without a form cache nothing can be stored, so the method returns 0 before making
            // any API call.
            if (_referralFormCacheService == null)
            {
                _logger.LogWarning($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] Cache service not available");
                return 0;
            }

            if (!listings.Any())
            {
                _logger.LogDebug($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] No listings provided");
                return 0;
            }

            _logger.LogInformation($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] Starting background sync for {{Count}} forms", listings.Count);

            var successCount = 0;
            foreach (var listing in listings)
            {
                // Errors are caught per listing, so one failing listing does not stop the rest.
                try
                {
                    // Check if form is already cached before making API call
                    if (await _referralFormCacheService.IsFormCachedAsync(listing.ListingId))
                    {
                        // A form already in the cache counts as a success and skips both the API
                        // call and the pause below.
                        _logger.LogDebug($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] Form already cached for listing {{ListingId}}", listing.ListingId);
                        successCount++;
                        continue;
                    }

                    // GetReferralForm returns null on any fetch error, so failed fetches reach the
                    // else branch rather than the catch.
                    var form = await GetReferralForm(listing.ListingId);
                    if (form != null)
                    {
                        await _referralFormCacheService.CacheFormAsync(listing.ListingId, form.ToSharedModel());
                        successCount++;
                        _logger.LogDebug($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] Cached form for listing {{ListingId}}", listing.ListingId);
                    }
                    else
                    {
                        _logger.LogWarning($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] API returned null form for listing {{ListingId}}", listing.ListingId);
                    }
                    
                    // Rate limiting protection - don't overwhelm the API
                    if (delayMs > 0 && listing != listings.Last())
                    {
                        // No pause follows the last listing, and a delayMs of zero or less turns
                        // spacing off.
                        await Task.Delay(delayMs);
                    }
                }
                catch (Exception ex)
                {
                    // A listing that throws is logged and skipped, and its pause is skipped too.
                    _logger.LogWarning(ex, $"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] Failed to cache form for listing {{ListingId}}", listing.ListingId);
                }
            }

            // The success count includes forms that were already cached; for example ten listings
            // with four already cached and five fetched logs 9/10.
            _logger.LogInformation($"[{nameof(MidaToService)}::{nameof(CacheReferralFormsForListingsAsync)}] Completed: {{Success}}/{{Total}} forms cached", successCount, listings.Count);
            return successCount;
        }
    }
