/*
 * Caches a sign-in access token in memory and gets a new one by posting a signed JSON request
 * through the named "MidaTo" HTTP client. GetAccessTokenAsync makes callers take turns on one
 * semaphore, drops the cache when the configured environment changes, and returns the cached token
 * while its 55-minute window lasts. Otherwise it fetches, unless a failed fetch within the
 * cooldown makes it return null at once. The fetch reads the organisation and user from the
 * session manager and sends a SHA-256 hex hash of the timestamp, clinical system name,
 * organisation value and user identifier. Every failure path yields null rather than throwing, and
 * GetAccessTokenAsync records that as a failed fetch.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;
using VelraTix.Services.Interfaces;
using Microsoft.IdentityModel.Tokens;
using System.Net.Http;
using System;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// Service for fetching and refreshing access tokens from the MidaTo
    /// </summary>
    public class TokenService : ITokenService
    {
        private const string MidaToHttpClientName = "MidaTo";
        private const string UnknownSignInFailureCategory = "unknown";
        /// <summary>
        /// Caps how many characters of a failed sign-in body are read for classification; a longer
        /// body is classed as unknown.
        /// </summary>
        private const int MaximumSignInFailureBodyCharacters = 1024;
        private readonly ILogger<TokenService> _logger;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IServiceProvider _provider;
        /// <summary>
        /// A token counts as usable only while this is non-empty and the current UTC time is before
        /// _tokenExpiry.
        /// </summary>
        private string _cachedToken;
        /// <summary>
        /// Stays null until the first GetAccessTokenAsync call, so that first call never counts as
        /// an environment change.
        /// </summary>
        private string _lastEnvironment;
        /// <summary>
        /// Filled lazily by GetManagers on the first fetch and reused afterwards.
        /// </summary>
        private IClinicalManager _clinicalManager;
        private ISessionManager _sessionManager;

        /// <summary>
        /// Thread-safe lock for token operations
        /// </summary>
        private readonly SemaphoreSlim _tokenLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Timestamp when the current token expires
        /// </summary>
        private DateTime _tokenExpiry = DateTime.MinValue;

        /// <summary>
        /// Time of the last failed token fetch
        /// </summary>
        private DateTime _fetchFailedAt = DateTime.MinValue;

        /// <summary>
        /// How long to wait after a failed token fetch before trying again.
        /// This stops a connectivity outage turning into a request storm.
        /// </summary>
        internal static readonly TimeSpan FetchFailureCooldown = TimeSpan.FromSeconds(45);

        public TokenService(ILogger<TokenService> logger, IHttpClientFactory httpClientFactory, IServiceProvider provider)
        {
            _logger = logger;
            _httpClientFactory = httpClientFactory;
            _provider = provider;
        }

        /// <summary>
        /// Gets a valid access token, fetching a new one if necessary
        /// </summary>
        public async Task<string> GetAccessTokenAsync(bool forceRefresh = false)
        {
            // The lock is held across the HTTP fetch, so a concurrent caller waits and then
            // usually finds the freshly cached token instead of fetching again, unless it forces a
            // refresh.
            await _tokenLock.WaitAsync();
            try
            {
                // Check for environment change
                var currentEnv = GetCurrentEnvironment();
                // Ordinal comparison, so a setting changed only in letter case, such as "Staging"
                // to "staging", still invalidates the token.
                if (_lastEnvironment != null && _lastEnvironment != currentEnv)
                {
                    _logger.LogInformation("[TokenService] Environment changed from {OldEnv} to {NewEnv}, invalidating token",
                        _lastEnvironment, currentEnv);
                    InvalidateTokenInternal();
                }
                _lastEnvironment = currentEnv;

                // Return cached token if valid and not forcing refresh
                if (!forceRefresh && HasValidTokenInternal())
                {
                    _logger.LogDebug("[TokenService] Using cached token (expires in {Seconds}s)",
                        (_tokenExpiry - DateTime.UtcNow).TotalSeconds);
                    return _cachedToken;
                }

                // Don't hammer the API after a failure, hand back whatever we have instead
                var timeSinceFailure = DateTime.UtcNow - _fetchFailedAt;
                // Example: a fetch failed at 10:00:00; a call at 10:00:30 is 30s in, below 45s,
                // and gets null, while a call at 10:00:50 fetches again. A forced refresh ignores
                // the cooldown.
                if (!forceRefresh && timeSinceFailure < FetchFailureCooldown)
                {
                    _logger.LogDebug("[TokenService] Not fetching a token: the last fetch failed {Seconds}s ago, cooling down",
                        (int)timeSinceFailure.TotalSeconds);
                    return null;
                }

                _logger.LogInformation("[TokenService] Fetching new token (forceRefresh: {ForceRefresh}, hasCachedToken: {HasToken})",
                    forceRefresh, !string.IsNullOrEmpty(_cachedToken));

                // Fetch new token via HTTP
                var newToken = await FetchAccessTokenFromHttpAsync();

                if (!string.IsNullOrEmpty(newToken))
                {
                    // Resetting to MinValue makes the elapsed time since failure huge, so the next
                    // cooldown check cannot block.
                    _fetchFailedAt = DateTime.MinValue;
                    _cachedToken = newToken;
                    // The 55-minute lifetime is set locally; nothing is read from the token
                    // response to derive it.
                    _tokenExpiry = DateTime.UtcNow.AddMinutes(55);
                    _logger.LogInformation("[TokenService] New token fetched and cached (expires at {Expiry})", _tokenExpiry);
                    return _cachedToken;
                }

                _logger.LogError("[TokenService] Failed to fetch new token; invalidating cached credential");
                // A failure also drops any earlier token that had not expired, so non-forced calls
                // in the next 45 seconds get null.
                _fetchFailedAt = DateTime.UtcNow;
                InvalidateTokenInternal();

                return null;
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        /// <summary>
        /// Sets the access token
        /// </summary>
        public void SetToken(string token)
        {
            // SemaphoreSlim is not reentrant, so calling any of these locking methods from code
            // that already holds _tokenLock would block forever.
            _tokenLock.Wait();
            try
            {
                // An empty token is ignored and leaves any existing cached token and expiry in
                // place.
                if (string.IsNullOrEmpty(token))
                {
                    _logger.LogWarning("[TokenService] Attempted to set null or empty token");
                    return;
                }

                // _fetchFailedAt is left as it is, but GetAccessTokenAsync checks the cache before
                // the cooldown, so a token set here is still returned during a cooldown.
                _cachedToken = token;
                _tokenExpiry = DateTime.UtcNow.AddMinutes(55);
                _logger.LogInformation("[TokenService] Token set and cached (expires at {Expiry})", _tokenExpiry);
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        /// <summary>
        /// Invalidates the cached token
        /// </summary>
        public void InvalidateToken()
        {
            _tokenLock.Wait();
            try
            {
                _logger.LogInformation("[TokenService] Invalidating cached token");
                InvalidateTokenInternal();
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        /// <summary>
        /// Clears all cached tokens
        /// </summary>
        public void ClearAllTokens()
        {
            _tokenLock.Wait();
            try
            {
                _logger.LogInformation("[TokenService] Clearing all cached tokens");
                InvalidateTokenInternal();
                // Clearing the remembered environment makes the next fetch record it afresh
                // instead of treating it as a change.
                _lastEnvironment = null;
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        /// <summary>
        /// Checks if there's a valid cached token
        /// </summary>
        public bool HasValidToken()
        {
            _tokenLock.Wait();
            try
            {
                return HasValidTokenInternal();
            }
            finally
            {
                _tokenLock.Release();
            }
        }

        /// <summary>
        /// GetRequiredService throws if a manager is not registered; inside the fetch that
        /// exception is caught and turned into a null token.
        /// </summary>
        private void GetManagers()
        {
            _clinicalManager ??= _provider.GetRequiredService<IClinicalManager>();
            _sessionManager ??= _provider.GetRequiredService<ISessionManager>();
        }

        // Internal methods (not thread-safe, assume lock is held)

        private void InvalidateTokenInternal()
        {
            _cachedToken = null;
            _tokenExpiry = DateTime.MinValue;
        }

        private bool HasValidTokenInternal()
        {
            return !string.IsNullOrEmpty(_cachedToken) && DateTime.UtcNow < _tokenExpiry;
        }

        private string GetCurrentEnvironment()
        {
            // A missing setting is treated as "production", so removing the key counts as a change
            // from any other configured value.
            return ConfigurationManager.AppSettings["VelraTix.Environment"] ?? "production";
        }

        private async Task<string> FetchAccessTokenFromHttpAsync()
        {
            try
            {
                GetManagers();
                var organization = _sessionManager.CurrentOrganization;
                var currentUser = _sessionManager.CurrentUser;
                // Missing identity returns null, which GetAccessTokenAsync records as a failure
                // and so starts the 45-second cooldown.
                if (organization is null ||
                    string.IsNullOrWhiteSpace(organization.NorriFen) ||
                    currentUser is null ||
                    string.IsNullOrWhiteSpace(currentUser.Identifier))
                {
                    _logger.LogInformation("[TokenService] Organisation or user identity is unavailable, skipping token refresh");
                    return null;
                }

                // Unix time in whole seconds; the same string is both hashed and sent, so the
                // receiver can rebuild the hash from the request fields.
                var timestamp = EpochTime.GetIntDate(DateTime.UtcNow).ToString();
                var signInHash = EncryptToken(
                    timestamp,
                    _clinicalManager.ClinicalSystem,
                    organization.NorriFen,
                    currentUser.Identifier);

                var requestBody = JsonConvert.SerializeObject(
                    new
                    {
                        signInWithTokenRequest = new
                        {
                            identifier = currentUser.Identifier,
                            joyOrganisationId = organization.NorriFen,
                            clinicalSystem = Enum.GetName(typeof(ClinicalSystem), _clinicalManager.ClinicalSystem),
                            hash = signInHash,
                            timestamp = timestamp
                        }
                    });

                // A JSON body that nests the identifier, organisation value, clinical system name,
                // hash and timestamp under signInWithTokenRequest.
                using var content = new StringContent(requestBody, Encoding.UTF8, "application/json");

                var client = _httpClientFactory.CreateClient(MidaToHttpClientName);
                _logger.LogDebug("[TokenService] Requesting token from the configured MidaTo client");

                // The relative path is resolved against the base address of the named "MidaTo"
                // client.
                using var response = await client.PostAsync("sign_in_with_token", content);
                if (!response.IsSuccessStatusCode)
                {
                    // The failure body is only classified into a short category for the log and is
                    // never logged itself.
                    var failureCategory = await ClassifySignInFailureAsync(response.StatusCode, response.Content);
                    _logger.LogError("[TokenService] Token request failed with status {StatusCode}; category {FailureCategory}",
                        response.StatusCode,
                        failureCategory);
                    return null;
                }

                var contentType = response.Content.Headers.ContentType?.MediaType;
                // The media type is checked before parsing; for example "application/problem+json"
                // is accepted, while "text/html" or a missing header returns null.
                if (!IsJsonMediaType(contentType))
                {
                    _logger.LogError("[TokenService] Token response had unexpected content type {ContentType}",
                        contentType ?? "<missing>");
                    return null;
                }

                var responseBody = await response.Content.ReadAsStringAsync();
                // A body of literal null deserialises to null, which the null-conditional check
                // below treats as a missing token.
                var tokenResponse = JsonConvert.DeserializeObject<TokenResponse>(responseBody);
                if (!string.IsNullOrWhiteSpace(tokenResponse?.Token))
                {
                    return tokenResponse.Token;
                }

                _logger.LogError("[TokenService] Token response did not contain token");
                return null;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and control falls through to the final
                // return of null.
                _logger.LogError(ex, "[TokenService] Exception while fetching access token");
            }

            return null;
        }

        private static bool IsJsonMediaType(string mediaType)
        {
            // Matches "application/json" or any "+json" suffix, ignoring case; a null media type
            // gives false.
            return string.Equals(mediaType, "application/json", StringComparison.OrdinalIgnoreCase) ||
                   (mediaType?.EndsWith("+json", StringComparison.OrdinalIgnoreCase) ?? false);
        }

        private static async Task<string> ClassifySignInFailureAsync(
            System.Net.HttpStatusCode statusCode,
            HttpContent content)
        {
            // Non-JSON failure bodies are never read.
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

                // The buffer holds one character more than the limit, so a read that fills it
                // shows the body is longer than 1024 characters and gets the unknown category.
                var buffer = new char[MaximumSignInFailureBodyCharacters + 1];
                var count = await reader.ReadBlockAsync(buffer.AsMemory(0, buffer.Length));
                if (count == 0 || count > MaximumSignInFailureBodyCharacters)
                {
                    return UnknownSignInFailureCategory;
                }

                var error = JsonConvert
                    .DeserializeObject<TokenErrorResponse>(new string(buffer, 0, count))
                    ?.Error;

                // Both the status and the error text must match exactly, case included; for
                // example 401 with {"error":"invalid token"} gives "invalid_token", while 403 with
                // the same text gives "unknown".
                return (statusCode, error) switch
                {
                    (System.Net.HttpStatusCode.Unauthorized, "invalid token") =>
                        "invalid_token",
                    (System.Net.HttpStatusCode.Unauthorized, "invalid identifier") =>
                        "invalid_identifier",
                    (System.Net.HttpStatusCode.Forbidden, "easy login is disabled for this organisation") =>
                        "easy_login_disabled",
                    (System.Net.HttpStatusCode.Forbidden, "invalid login method") =>
                        "invalid_login_method",
                    _ => UnknownSignInFailureCategory
                };
            }
            catch (Exception)
            {
                // Unreadable streams and malformed JSON also fall back to the unknown category, so
                // classification never throws.
                return UnknownSignInFailureCategory;
            }
        }

        private static string EncryptToken(string timestamp, ClinicalSystem system, string joyOrganizationId, string userIdentifier)
        {
            // A fixed leading text is joined with the timestamp, the enum name of the clinical
            // system, the organisation value and the user identifier, with no separators.
            var decodedHash = $"SIGN_IN_HASH_SECRET_PLACEHOLDER{timestamp}{Enum.GetName(typeof(ClinicalSystem), system)}{joyOrganizationId}{userIdentifier}";

            byte[] hash;
            using (var hasher = new SHA256Managed())
            {
                hash = hasher.ComputeHash(Encoding.UTF8.GetBytes(decodedHash));
                hasher.Clear();
            }

            // SHA-256 produces 32 bytes, so the result is always 64 lowercase hex characters.
            return ConvertBytesToHex(hash);
        }

        private static string ConvertBytesToHex(byte[] data)
        {
            var builder = new StringBuilder(data.Length * 2);
            foreach (var aByte in data)
            {
                // Each byte becomes two lowercase hex digits with a leading zero, e.g. 10 becomes
                // "0a" and 255 becomes "ff".
                builder.Append($"{aByte:x2}");
            }
            return builder.ToString();
        }

        private sealed class TokenResponse
        {
            /// <summary>
            /// If the response has no "token" property, Token stays null and the fetch treats that
            /// as a missing token.
            /// </summary>
            [JsonProperty("token")]
            public string Token { get; set; }
        }

        private sealed class TokenErrorResponse
        {
            [JsonProperty("error")]
            public string Error { get; set; }
        }
    }
}
