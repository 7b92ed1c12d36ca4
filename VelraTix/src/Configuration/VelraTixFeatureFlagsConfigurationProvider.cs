using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;

namespace VelraTix.Configuration;

/// <summary>
/// Optional configuration inputs the provider needs to read the local installs and
/// call the API. All paths can be empty; the provider then falls back to
/// "flag = true".
/// </summary>
public sealed class VelraTixFeatureFlagsConfigurationOptions
{
    /// <summary>
    /// Modern install root. When the directory exists the provider resolves from
    /// its token files and its <c>joy.connect</c> database.
    /// </summary>
    public string VelraTixDirectory { get; init; } = string.Empty;

    /// <summary>
    /// Universal install root. Used when the modern install is absent; see
    /// <see cref="VelraTixUniversalDatResolver"/>.
    /// </summary>
    public string VelraTixUniversalDirectory { get; init; } = string.Empty;

    /// <summary>
    /// Appended without a separator before the API path, so a value ending in "/" produces a double
    /// slash.
    /// </summary>
    public string MidaToBaseUrl { get; init; } = string.Empty;
    public string Environment { get; init; } = string.Empty;

    /// <summary>
    /// Optional injected <see cref="HttpMessageHandler"/> for the
    /// GET /organization_settings call. When null a default handler is used.
    /// </summary>
    public HttpMessageHandler? HttpHandler { get; init; }

    /// <summary>
    /// HTTP timeout (in seconds) for the /organization_settings refresh. Default 3s.
    /// </summary>
    public int TimeoutSeconds { get; init; } = 3;
}

/// <summary>
/// Configuration provider that pins <see cref="ShowVelraTixWebKey"/> to <c>true</c>
/// and contributes the organization id, organization code and user email resolved
/// from the local install, plus the organization's feature flags and settings when
/// they could be fetched from the API.
///
/// <para>Resolution order: the modern install when its directory exists, otherwise
/// the universal install, otherwise a default. Any failure while resolving falls
/// back to a default result.</para>
/// </summary>
public sealed class VelraTixFeatureFlagsConfigurationProvider : ConfigurationProvider
{
    public const string ShowVelraTixWebKey = "FeatureFlags:ShowVelraTixWeb";

    /// <summary>Joy organization id taken from the access token.</summary>
    public const string JoyOrganizationIdKey = "Bootstrap:JoyOrganizationId";

    /// <summary>Joy organization code.</summary>
    public const string JoyOrganizationCodeKey = "Bootstrap:JoyOrganizationCode";

    /// <summary>Joy user email taken from the access token.</summary>
    public const string JoyUserEmailKey = "Bootstrap:JoyUserEmail";

    /// <summary>
    /// Organization settings keys the provider seeds from the API response.
    /// </summary>
    public const string ProactiveAlertScheduleKey = "OrganizationSettings:ProactiveAlertSchedule";
    /// <summary>
    /// Written only when the API returns a non-blank value; otherwise lower-priority configuration
    /// sources supply these keys.
    /// </summary>
    public const string WidgetBehaviourKey = "OrganizationSettings:WidgetBehaviour";
    public const string DisableBehaviourSettingsKey = "OrganizationSettings:DisableBehaviourSettings";

    private readonly VelraTixFeatureFlagsConfigurationOptions _options;

    public VelraTixFeatureFlagsConfigurationProvider(VelraTixFeatureFlagsConfigurationOptions options)
    {
        _options = options;
    }

    public override void Load()
    {
        ILogger logger = Log.ForContext<VelraTixFeatureFlagsConfigurationProvider>();

        // The flag is pinned true; the resolution still supplies the organization
        // context, the seeded settings and the source shown in the log line.
        Resolution resolution = ResolveFlag(logger);
        // Settings is non-null only on the modern-install path after a successful API call and
        // parse.
        OrganizationSettings? settings = resolution.Settings;

        if (settings is not null)
        {
            // Seed the FeatureFlags + OrganizationSettings sections into
            // this provider's own Data dictionary.
            SeedOrganizationSettings(settings);
        }

        // Written after seeding, so this overrides any ShowVelraTixWeb value that came from the
        // API's feature flags.
        this.Data[ShowVelraTixWebKey] = "true";
        // Blank values are left unset rather than written as empty strings, so readers can tell
        // unresolved from empty.
        if (!string.IsNullOrWhiteSpace(resolution.NorriFen))
            this.Data[JoyOrganizationIdKey] = resolution.NorriFen;
        if (!string.IsNullOrWhiteSpace(resolution.OrgCode))
            this.Data[JoyOrganizationCodeKey] = resolution.OrgCode;
        if (!string.IsNullOrWhiteSpace(resolution.Email))
            this.Data[JoyUserEmailKey] = resolution.Email;

        // Always emit the flag resolution line.
        string source = "modern-only:" + resolution.Source;
        string norriFenForLog = resolution.NorriFen;
        string orgCodeForLog = resolution.OrgCode;
        bool resolved = true;
        string logSource = source, logJoy = norriFenForLog, logOrg = orgCodeForLog, logEmail = resolution.Email;
        logger.Information(
            "[VelraTixFeatureFlagsConfigurationProvider:Load] => {Key}={Value} (source={Source}, joyOrganizationId={NorriFen}, joyOrganizationCode={OrgCode}, userEmail={Email})",
            ShowVelraTixWebKey,
            resolved,
            logSource,
            string.IsNullOrWhiteSpace(logJoy) ? "(unresolved)" : logJoy,
            string.IsNullOrWhiteSpace(logOrg) ? "(unresolved)" : logOrg,
            string.IsNullOrWhiteSpace(logEmail) ? "(unresolved)" : logEmail);
    }

    /// <summary>
    /// Re-runs the resolver and reads the web runtime and stand-down feature flags.
    /// Returns <c>false</c> when no feature flags could be resolved.
    /// </summary>
    public bool TryReadWebRuntimeFlags(out bool runtimeEnabled, out bool standDownEnabled)
    {
        runtimeEnabled = false;
        standDownEnabled = false;

        try
        {
            // This runs the whole resolution again, including file reads and the HTTP call, on
            // every invocation.
            OrganizationSettings? settings = ResolveFlag(Log.ForContext<VelraTixFeatureFlagsConfigurationProvider>()).Settings;
            VelraTixFeatureFlags? featureFlags = settings?.FeatureFlags;
            if (featureFlags is null)
                return false;

            // Defaults only apply to the false return; a successful read reports the API values as
            // they are.
            runtimeEnabled = featureFlags.EnableVelraTixWebRuntime;
            standDownEnabled = featureFlags.EnableVelraTixWebStandDown;
            return true;
        }
        catch (Exception ex)
        {
            Log.ForContext<VelraTixFeatureFlagsConfigurationProvider>().Information(
                ex,
                "[VelraTixFeatureFlagsConfigurationProvider:TryReadWebRuntimeFlags] => Refresh failed");
            return false;
        }
    }

    /// <summary>
    /// Lightweight status read for a single organization id, without an
    /// access token or the settings resolver.
    /// </summary>
    public bool TryReadWebRuntimeFlagsForOrganization(string norriFen, out bool runtimeEnabled, out bool standDownEnabled)
    {
        runtimeEnabled = false;
        standDownEnabled = false;
        var logger = Log.ForContext<VelraTixFeatureFlagsConfigurationProvider>();
        // Rejects blank, non-numeric, zero and negative ids before any request is made. The URL uses
        // the parsed number, so "007" is sent as 7.
        if (string.IsNullOrWhiteSpace(norriFen) || !long.TryParse(norriFen, out var orgId) || orgId <= 0)
            return false;

        try
        {
            var url = $"{_options.MidaToBaseUrl}/api/v1/velratix/web_runtime_status" +
                    $"?joy_organization_id={orgId}";
            using var client = BootstrapHttp.BuildHttpClient(_options.HttpHandler, _options.TimeoutSeconds);
            using var response = client.GetAsync(url).GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
            {
                logger.Information("[VelraTixFeatureFlagsConfigurationProvider:TryReadWebRuntimeFlagsForOrganization] => {Status}",
                                                        (int)response.StatusCode);
                return false;
            }
            var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            var obj = JObject.Parse(body);
            // Both fields must be real JSON booleans. A missing field, a null, or a string such as
            // "true" makes the read fail instead of defaulting.
            if (obj["web_runtime_enabled"]?.Type != JTokenType.Boolean ||
                    obj["web_runtime_stand_down_enabled"]?.Type != JTokenType.Boolean)
                return false;

            runtimeEnabled = obj.Value<bool>("web_runtime_enabled");
            // Stand-down is reported only when the runtime is enabled. A response of runtime=false with
            // stand_down=true yields (false, false).
            standDownEnabled = runtimeEnabled && obj.Value<bool>("web_runtime_stand_down_enabled");
            logger.Information(
                    "[VelraTixFeatureFlagsConfigurationProvider:TryReadWebRuntimeFlagsForOrganization] => runtime={Runtime} org={NorriFen}",
                    runtimeEnabled, orgId);
            return true;
        }
        catch (System.Exception ex)
        {
            logger.Information(ex,
                    "[VelraTixFeatureFlagsConfigurationProvider:TryReadWebRuntimeFlagsForOrganization] => failed");
            return false;
        }
    }

    /// <summary>
    /// Stashes an <see cref="OrganizationSettings"/> payload's bool feature flags
    /// under <c>FeatureFlags:</c> and its organization settings under
    /// <c>OrganizationSettings:</c> in this provider's own <c>Data</c> dictionary.
    /// Bools are written as <c>"true"</c>/<c>"false"</c>.
    /// </summary>
    private void SeedOrganizationSettings(OrganizationSettings settings)
    {
        VelraTixFeatureFlags? flags = settings.FeatureFlags;
        if (flags is not null)
        {
            // Only bool properties are projected under the "FeatureFlags:" prefix.
            foreach (PropertyInfo property in typeof(VelraTixFeatureFlags).GetProperties())
            {
                // Non-bool properties would have no single "true"/"false" form, so only bool
                // properties are projected under the prefix.
                if (property.PropertyType != typeof(bool))
                    continue;

                if (property.GetValue(flags) is bool value)
                    this.Data["FeatureFlags:" + property.Name] = value ? "true" : "false";
            }
        }

        if (!string.IsNullOrWhiteSpace(settings.ProactiveAlertSchedule))
            this.Data[ProactiveAlertScheduleKey] = settings.ProactiveAlertSchedule!;
        if (!string.IsNullOrWhiteSpace(settings.WidgetBehaviour))
            this.Data[WidgetBehaviourKey] = settings.WidgetBehaviour!;
        // A null flag writes nothing; only an explicit true or false from the API is written.
        if (settings.DisableBehaviourSettings is { } disabled)
            this.Data[DisableBehaviourSettingsKey] = disabled ? "true" : "false";
    }

    /// <summary>
    /// Resolves from the modern install when present, else from the universal
    /// install, else returns a default-tagged result. Any failure also returns a
    /// default-tagged result.
    /// </summary>
    private Resolution ResolveFlag(ILogger logger)
    {
        try
        {
            // The modern install wins whenever its directory exists, even if no token or
            // organization id is found there later.
            if (Directory.Exists(_options.VelraTixDirectory))
                return ResolveFromVelraTix(logger);

            if (Directory.Exists(_options.VelraTixUniversalDirectory))
            {
                var jcuResolver = new VelraTixUniversalDatResolver(_options, logger);
                (bool jcuValue, string jcuSource, string jcuId) = jcuResolver.Resolve();
                // The universal path supplies only an id; organization code, email and settings
                // stay empty.
                return new Resolution(jcuValue, jcuSource, jcuId, OrgCode: string.Empty, Email: string.Empty, Settings: null);
            }

            logger.Information(
                "[VelraTixFeatureFlagsConfigurationProvider:ResolveFlag] => Neither {JcDir} nor {JcuDir} present",
                _options.VelraTixDirectory,
                _options.VelraTixUniversalDirectory);
            // Every default path reports Value true, matching the flag that Load pins.
            return new Resolution(true, "default:no-install", string.Empty, string.Empty, string.Empty, Settings: null);
        }
        catch (Exception ex)
        {
            logger.Warning(ex, "[VelraTixFeatureFlagsConfigurationProvider:ResolveFlag] => Unhandled failure");
            return new Resolution(true, "default:exception", string.Empty, string.Empty, string.Empty, Settings: null);
        }
    }

    /// <summary>
    /// Picks the organization id and token from the env-scoped token files, reads the
    /// organization code from the local database, reads the user email from the token
    /// and fetches the organization settings from the API.
    /// </summary>
    private Resolution ResolveFromVelraTix(ILogger logger)
    {
        List<string> jclEnvPaths = EnvironmentTokenStore.EnumerateNewestFirst(_options.VelraTixDirectory, _options.Environment);
        if (jclEnvPaths.Count == 0)
        {
            logger.Information(
                "[VelraTixFeatureFlagsConfigurationProvider:ResolveFromVelraTix] => No env-scoped token file for env '{Env}' — defaulting to new web flow",
                _options.Environment);
            return new Resolution(true, "default:no-token-file", string.Empty, string.Empty, string.Empty, Settings: null);
        }

        string norriFen = string.Empty;
        string bearerToken = string.Empty;
        string parsedNorriFen = default!;
        foreach (string path in jclEnvPaths)
        {
            // Files without an organization claim are skipped entirely and do not count as a
            // fallback.
            if (!Security.TryGetJoyOrganizationId(path, ref parsedNorriFen))
                continue;

            // The first file with a claim is kept as a fallback, so an expired token is still used
            // when every token is expired.
            if (string.IsNullOrEmpty(norriFen))
            {
                norriFen = parsedNorriFen;
                bearerToken = path;
            }

            // Prefer the first token that is not expired within a five-minute margin.
            if (Security.IsTokenExpired(path, 5))
                continue;

            norriFen = parsedNorriFen;
            bearerToken = path;
            break;
        }

        if (string.IsNullOrWhiteSpace(norriFen))
        {
            logger.Information(
                "[VelraTixFeatureFlagsConfigurationProvider:ResolveFromVelraTix] => No access_token carried a Joy organization claim");
            return new Resolution(true, "default:no-norrifen", string.Empty, string.Empty, string.Empty, Settings: null);
        }

        // Read the organization code from the local database.
        string sqlitePath = Path.Combine(_options.VelraTixDirectory, "joy.connect");
        // A missing database leaves the organization code empty; a query failure propagates up to
        // ResolveFlag's default result.
        string odsCode = File.Exists(sqlitePath)
            ? ReadOdsCodeForNorriFen(sqlitePath, norriFen)
            : string.Empty;

        // The user email is read from the access token.
        string joyEmail = Security.TryGetTokenEmail(bearerToken, out string email) ? email : string.Empty;

        (OrganizationSettings? settings, string src) = BootstrapHttp.FetchOrganizationSettings(
            _options.MidaToBaseUrl,
            norriFen,
            bearerToken,
            _options.TimeoutSeconds,
            _options.HttpHandler,
            logger);

        // Here Value follows the API flag and is false when the call failed, unlike the default
        // paths, which use true.
        return new Resolution(
            Value: settings?.FeatureFlags?.ShowVelraTixWeb ?? false,
            src,
            norriFen,
            odsCode,
            joyEmail,
            settings);
    }

    private string ReadOdsCodeForNorriFen(string sqlitePath, string norriFen)
    {
        using SqliteConnection connection = OpenReadOnly(sqlitePath);
        using SqliteCommand command = connection.CreateCommand();
        // Returns the most recently updated active row with a non-blank code; no match yields an
        // empty string.
        command.CommandText = @"SELECT OdsCode
  FROM cached_joy_ids
 WHERE NorriFen = $norriFen
   AND IsActive = 1
   AND OdsCode IS NOT NULL
   AND trim(OdsCode) <> ''
 ORDER BY updated_at DESC
 LIMIT 1";
        command.Parameters.AddWithValue("$norriFen", norriFen);

        using SqliteDataReader reader = command.ExecuteReader();
        return reader.Read() && !reader.IsDBNull(0)
            ? reader.GetString(0)
            : string.Empty;
    }

    /// <summary>
    /// Opened read-only so reading the shared database cannot change it.
    /// </summary>
    private static SqliteConnection OpenReadOnly(string sqlitePath)
    {
        var builder = new SqliteConnectionStringBuilder
        {
            DataSource = sqlitePath,
            Mode = SqliteOpenMode.ReadOnly,
        };
        var connection = new SqliteConnection(builder.ToString());
        connection.Open();
        return connection;
    }

    private sealed record Resolution(
        bool Value,
        string Source,
        string NorriFen,
        string OrgCode,
        string Email,
        OrganizationSettings? Settings);
}

/// <summary>
/// Shared HTTP helper for the MidaTo's GET /organization_settings call.
/// </summary>
internal static class BootstrapHttp
{
    /// <summary>
    /// Hits <c>GET /organization_settings?joy_organization_id=&lt;id&gt;</c>
    /// with the supplied bearer token. On success returns the raw response body and
    /// <c>"api"</c>; on failure returns <c>null</c> and a short reason tag.
    /// </summary>
    private static (string? body, string reason) FetchOrganizationSettingsBody(
        string midaToBaseUrl,
        string norriFen,
        string bearerToken,
        int timeoutSeconds,
        HttpMessageHandler? handler,
        ILogger logger)
    {
        // The id is URL-escaped, so ids with reserved characters still form a single query value.
        string url = midaToBaseUrl + "/api/v1/velratix/organization_settings?joy_organization_id=" + Uri.EscapeDataString(norriFen);
        logger.Information(
            "[BootstrapHttp:FetchOrganizationSettings] => GET {Url} (timeout={Seconds}s)",
            url,
            timeoutSeconds);

        // Transport-level faults (HttpRequestException) are retried; a timeout or an
        // HTTP error status is returned after a single pass.
        const int maxAttempts = 3;
        using HttpClient http = BuildHttpClient(handler, timeoutSeconds);
        http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", bearerToken);

        // The loop ends only through a return; the final attempt takes the unfiltered catch and
        // returns.
        for (int attempt = 1; ; attempt++)
        {
            try
            {
                using HttpResponseMessage response = http.GetAsync(url).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    logger.Information(
                        "[BootstrapHttp:FetchOrganizationSettings] => API returned {Status}",
                        response.StatusCode);
                    // For example, a 401 gives the tag "default:http-401", which then shows as the
                    // source in the Load log line.
                    return (null, $"default:http-{(int)response.StatusCode}");
                }

                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (string.IsNullOrWhiteSpace(body))
                {
                    logger.Information("[BootstrapHttp:FetchOrganizationSettings] => Empty response body");
                    return (null, "default:empty-body");
                }

                return (body, "api");
            }
            catch (TaskCanceledException)
            {
                logger.Information(
                    "[BootstrapHttp:FetchOrganizationSettings] => Timed out after {Seconds}s",
                    timeoutSeconds);
                return (null, "default:timeout");
            }
            catch (HttpRequestException ex) when (attempt < maxAttempts)
            {
                logger.Information(
                    ex,
                    "…Transport failure (attempt {Attempt}/{Max}); retrying",
                    attempt,
                    maxAttempts);
                // The backoff grows linearly, 250 ms and then 500 ms, which can add up to 750 ms
                // beyond the per-request timeouts.
                Thread.Sleep(250 * attempt);
            }
            catch (HttpRequestException ex)
            {
                logger.Information(
                    ex,
                    "…Transport failure after {Max} attempts",
                    maxAttempts);
                return (null, "default:http-transport");
            }
        }
    }

    /// <summary>
    /// Typed projection over <see cref="FetchOrganizationSettingsBody"/>: the body is
    /// deserialized into <see cref="OrganizationSettings"/>.
    /// </summary>
    public static (OrganizationSettings? Settings, string Source) FetchOrganizationSettings(
        string midaToBaseUrl,
        string norriFen,
        string bearerToken,
        int timeoutSeconds,
        HttpMessageHandler? handler,
        ILogger logger)
    {
        (string? body, string src) = FetchOrganizationSettingsBody(
            midaToBaseUrl,
            norriFen,
            bearerToken,
            timeoutSeconds,
            handler,
            logger);
        if (body is null)
            return (null, src);

        // A body that parses to JSON null gives null settings, though the source is still "api".
        return (JsonConvert.DeserializeObject<OrganizationSettings>(body), "api");
    }

    /// <summary>
    /// Lightweight projection of the `feature_flags` block that reads only the
    /// <c>velratix_web_enabled</c> flag from the raw JSON body. A missing flag or
    /// a failed call yields <c>false</c>.
    /// </summary>
    public static (bool Value, string Source) FetchOrganizationSettingsFlag(
        string midaToBaseUrl,
        string norriFen,
        string bearerToken,
        int timeoutSeconds,
        HttpMessageHandler? handler,
        ILogger logger)
    {
        (string? body, string reason) = FetchOrganizationSettingsBody(
            midaToBaseUrl,
            norriFen,
            bearerToken,
            timeoutSeconds,
            handler,
            logger);

        if (body is null)
            return (false, reason);

        JObject rootObj = JObject.Parse(body);
        JToken? flagsToken = rootObj["feature_flags"];
        // Missing keys, or a non-object feature_flags value, give null, which becomes false.
        bool? value = flagsToken?["velratix_web_enabled"]?.Value<bool?>();
        return (value ?? false, "api");
    }

    /// <summary>
    /// Builds an <see cref="HttpClient"/> that uses the supplied handler when one
    /// is provided (without disposing it) and otherwise a default handler.
    /// </summary>
    public static HttpClient BuildHttpClient(HttpMessageHandler? handler, int timeoutSeconds)
    {
        // An injected handler is not disposed with the client, so the caller keeps ownership and
        // can reuse it across attempts and calls.
        HttpClient http = handler is null ? new HttpClient() : new HttpClient(handler, disposeHandler: false);
        http.Timeout = TimeSpan.FromSeconds(timeoutSeconds);
        return http;
    }
}

/// <summary>
/// Source for <see cref="VelraTixFeatureFlagsConfigurationProvider"/>.
/// </summary>
public sealed class VelraTixFeatureFlagsConfigurationSource : IConfigurationSource
{
    private readonly VelraTixFeatureFlagsConfigurationOptions _options;

    public VelraTixFeatureFlagsConfigurationSource(VelraTixFeatureFlagsConfigurationOptions options)
    {
        _options = options;
    }

    public IConfigurationProvider Build(IConfigurationBuilder builder)
    {
        return new VelraTixFeatureFlagsConfigurationProvider(_options);
    }
}
