/*
 * Feeds feature-flag, organization and user bootstrap values into .NET configuration by locating a
 * local install, choosing an access token file, reading a local SQLite cache and fetching the
 * organization's settings over HTTP. Load calls ResolveFlag, which picks the VelraTix install, the
 * universal install or a default and returns a Resolution record. Load then copies the fetched
 * settings and the resolved identity into the provider's Data under fixed keys. BootstrapHttp
 * holds the shared authenticated GET with its retry loop, and the client construction that the
 * runtime-status read also uses. Failures during resolution are logged and become a default
 * Resolution with a "default:..." source instead of an exception.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using Serilog;

namespace VelraTix.Configuration;

/// <summary>
/// Holds no state besides the options, so every Load and TryReadWebRuntimeFlags call repeats the
/// whole resolution, including file system, SQLite and network work.
/// </summary>
public sealed class VelraTixFeatureFlagsConfigurationProvider : ConfigurationProvider
{
  public const string ShowVelraTixWebKey = "FeatureFlags:ShowVelraTixWeb";
  /// <summary>
  /// The Bootstrap keys are written only when the resolved value is non-blank, so an unresolved
  /// identity leaves the key absent rather than set to an empty string.
  /// </summary>
  public const string JoyOrganizationIdKey = "Bootstrap:JoyOrganizationId";
  public const string JoyOrganizationCodeKey = "Bootstrap:JoyOrganizationCode";
  public const string JoyUserEmailKey = "Bootstrap:JoyUserEmail";
  // Organization behaviour settings, emitted under the OrganizationSettings: prefix.
  public const string ProactiveAlertScheduleKey = "OrganizationSettings:ProactiveAlertSchedule";
  public const string WidgetBehaviourKey = "OrganizationSettings:WidgetBehaviour";
  public const string DisableBehaviourSettingsKey = "OrganizationSettings:DisableBehaviourSettings";

  private readonly VelraTixFeatureFlagsConfigurationOptions _options;

  public VelraTixFeatureFlagsConfigurationProvider(VelraTixFeatureFlagsConfigurationOptions options)
  {
    _options = options;
  }

  public override void Load()
  {
    var logger = Log.ForContext<VelraTixFeatureFlagsConfigurationProvider>();
    // ResolveFlag catches every exception itself, so Load always reaches the Data writes below
    // even when the install, token or fetch fails.
    var resolution = ResolveFlag(logger);

    // Seed the fetched organization settings first so the ShowVelraTixWeb
    // entry written below wins that key.
    if (resolution.Settings is { } cached) SeedOrganizationSettings(cached);
    // Written after the seeding on purpose, so this key is always "true" whatever the fetched flag
    // or resolution.Value says. Moving it above the seeding would let the organization's
    // ShowVelraTixWeb value win.
    Data[ShowVelraTixWebKey] = "true";
    // The universal-install branch supplies only NorriFen; OrgCode and Email are filled only on
    // the VelraTix branch.
    if (!string.IsNullOrWhiteSpace(resolution.NorriFen))
      Data[JoyOrganizationIdKey] = resolution.NorriFen;
    if (!string.IsNullOrWhiteSpace(resolution.OrgCode))
      Data[JoyOrganizationCodeKey] = resolution.OrgCode;
    if (!string.IsNullOrWhiteSpace(resolution.Email))
      Data[JoyUserEmailKey] = resolution.Email;

    // The logged value is the literal true that was written, and the source gets a prefix, e.g.
    // "modern-only:api" or "modern-only:default:no-token-file".
    logger.Information(
        "[VelraTixFeatureFlagsConfigurationProvider:Load] => {Key}={Value} (source={Source}, joyOrganizationId={NorriFen}, joyOrganizationCode={OrgCode}, userEmail={Email})",
        ShowVelraTixWebKey,
        true,
        "modern-only:" + resolution.Source,
        string.IsNullOrWhiteSpace(resolution.NorriFen) ? "(unresolved)" : resolution.NorriFen,
        string.IsNullOrWhiteSpace(resolution.OrgCode) ? "(unresolved)" : resolution.OrgCode,
        string.IsNullOrWhiteSpace(resolution.Email) ? "(unresolved)" : resolution.Email
    );
  }

  /// <summary>
  /// Re-resolves the organization settings and reads the web runtime flags
  /// from them. Best-effort — on any failure returns <c>false</c>.
  /// </summary>
  public bool TryReadWebRuntimeFlags(out bool runtimeEnabled, out bool standDownEnabled)
  {
    // Both outputs are cleared first, so every false return leaves them false.
    runtimeEnabled = false;
    standDownEnabled = false;
    try
    {
      var logger = Log.ForContext<VelraTixFeatureFlagsConfigurationProvider>();
      var resolution = ResolveFlag(logger);
      // Settings is null for the universal install, for no install and for a failed fetch, so all
      // of those return false here.
      var flags = resolution.Settings?.FeatureFlags;
      if (flags == null)
        return false;

      runtimeEnabled = flags.EnableVelraTixWebRuntime;
      standDownEnabled = flags.EnableVelraTixWebStandDown;
      return true;
    }
    catch (System.Exception ex)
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
    // Example: "0042" parses to 42 and is sent as 42; "0", "-7" or "abc" return false without any
    // request.
    if (string.IsNullOrWhiteSpace(norriFen) || !long.TryParse(norriFen, out var orgId) || orgId <= 0)
      return false;

    try
    {
      var url = $"{_options.MidaToBaseUrl}/api/v1/velratix/web_runtime_status" +
          $"?joy_organization_id={orgId}";
      // No Authorization header is added here, unlike the organization settings fetch.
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
      // Both fields must be JSON booleans; a string "true" or a missing field returns false with
      // both outputs still false.
      if (obj["web_runtime_enabled"]?.Type != JTokenType.Boolean ||
          obj["web_runtime_stand_down_enabled"]?.Type != JTokenType.Boolean)
        return false;

      runtimeEnabled = obj.Value<bool>("web_runtime_enabled");
      // Stand-down is reported only while the runtime is on: runtime false with stand_down true
      // yields false for both.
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
  /// Writes the resolved organization settings into Data: every bool feature
  /// flag as FeatureFlags:&lt;Name&gt;, plus the org behaviour toggles under
  /// OrganizationSettings:.
  /// </summary>
  private void SeedOrganizationSettings(OrganizationSettings settings)
  {
    var flags = settings.FeatureFlags;
    if (flags != null)
    {
      // Only properties typed exactly bool are written, so nullable or non-bool properties are
      // skipped. Example: EnableVelraTixWebRuntime = true becomes
      // "FeatureFlags:EnableVelraTixWebRuntime" = "true".
      foreach (var prop in typeof(VelraTixFeatureFlags).GetProperties())
      {
        if (prop.PropertyType != typeof(bool))
          continue;
        if (prop.GetValue(flags) is not bool value)
          continue;
        Data[$"FeatureFlags:{prop.Name}"] = value ? "true" : "false";
      }
    }

    // Blank strings and a null DisableBehaviourSettings leave their keys unset in Data.
    if (!string.IsNullOrWhiteSpace(settings.ProactiveAlertSchedule))
      Data[ProactiveAlertScheduleKey] = settings.ProactiveAlertSchedule;
    if (!string.IsNullOrWhiteSpace(settings.WidgetBehaviour))
      Data[WidgetBehaviourKey] = settings.WidgetBehaviour;
    if (settings.DisableBehaviourSettings is { } disable)
      Data[DisableBehaviourSettingsKey] = disable ? "true" : "false";
  }

  /// <summary>
  /// Source labels where the result came from ("api", a "default:..." string or the universal
  /// resolver's value); Settings is non-null only after a successful fetch on the VelraTix branch.
  /// </summary>
  private sealed record Resolution(
      bool Value,
      string Source,
      string NorriFen,
      string OrgCode,
      string Email,
      OrganizationSettings Settings);

  private Resolution ResolveFlag(ILogger logger)
  {
    try
    {
      // The VelraTix install takes precedence. The universal install is consulted only when the
      // VelraTix directory is absent.
      if (Directory.Exists(_options.VelraTixDirectory))
      {
        // Exceptions from this branch, including SQLite and JSON deserialization failures,
        // propagate to the catch below and become "default:exception".
        return ResolveFromVelraTix(logger);
      }

      if (Directory.Exists(_options.VelraTixUniversalDirectory))
      {
        // The universal resolver's source passes through unchanged; with Settings null, Load seeds
        // no organization settings.
        VelraTixUniversalDatResolver resolver = new(_options, logger);
        var (show, source, norriFen) = resolver.Resolve();
        return new Resolution(show, source, norriFen, OrgCode: "", Email: "", Settings: null);
      }

      logger.Information(
          "[VelraTixFeatureFlagsConfigurationProvider:ResolveFlag] => Neither {JcDir} nor {JcuDir} present",
          _options.VelraTixDirectory,
          _options.VelraTixUniversalDirectory
      );
      // The defaulting branches set Value to true.
      return new Resolution(Value: true, Source: "default:no-install", NorriFen: "", OrgCode: "", Email: "", Settings: null);
    }
    catch (System.Exception ex)
    {
      logger.Warning(ex, "[VelraTixFeatureFlagsConfigurationProvider:ResolveFlag] => Unhandled failure");
      return new Resolution(Value: true, Source: "default:exception", NorriFen: "", OrgCode: "", Email: "", Settings: null);
    }
  }

  private Resolution ResolveFromVelraTix(ILogger logger)
  {
    // The loop below depends on the order of this list: the first path with a claim becomes the
    // fallback.
    var paths = EnvironmentTokenStore.EnumerateNewestFirst(_options.VelraTixDirectory, _options.Environment);
    if (paths.Count == 0)
    {
      logger.Information(
          "[VelraTixFeatureFlagsConfigurationProvider:ResolveFromVelraTix] => No env-scoped token file for env '{Env}' — defaulting to new web flow",
          _options.Environment
      );
      return new Resolution(Value: true, Source: "default:no-token-file", NorriFen: "", OrgCode: "", Email: "", Settings: null);
    }

    // Prefer a non-expired token whose claims carry the Joy organization id;
    // otherwise fall back to the newest token that carries one.
    string norriFen = string.Empty;
    string tokenPath = string.Empty;
    // Passed by ref and reused across iterations, so it holds the last claim read.
    string claimNorriFen = default;
    foreach (string path in paths)
    {
      // Trace: paths [A expired with claim X, B not expired with claim Y]. After A, norriFen = X
      // and tokenPath = A; at B both switch to Y and B and the loop stops. If every token is
      // expired, A's values remain.
      if (VelraTix.Core.Helpers.Security.TryGetJoyOrganizationId(path, ref claimNorriFen))
      {
        if (string.IsNullOrEmpty(norriFen))
        {
          norriFen = claimNorriFen;
          tokenPath = path;
        }

        if (!VelraTix.Core.Helpers.Security.IsTokenExpired(path, 5))
        {
          norriFen = claimNorriFen;
          tokenPath = path;
          break; // prefer non-expired token
        }
      }
    }

    // Reached when no file yielded a claim; no SQLite read or HTTP call happens then.
    if (string.IsNullOrWhiteSpace(norriFen))
    {
      logger.Information("[VelraTixFeatureFlagsConfigurationProvider:ResolveFromVelraTix] => No access_token carried a Joy organization claim");
      return new Resolution(Value: true, Source: "default:no-norrifen", NorriFen: "", OrgCode: "", Email: "", Settings: null);
    }

    // joy.connect is opened as a SQLite database; if the file is missing the org code stays empty
    // instead of failing.
    var velraTixPath = Path.Combine(_options.VelraTixDirectory, "joy.connect");
    var odsCode = File.Exists(velraTixPath)
        ? ReadOdsCodeForNorriFen(velraTixPath, norriFen)
        : string.Empty;

    string email = string.Empty;
    // The email comes from the same token file chosen above, so it matches the selected
    // organization id.
    if (VelraTix.Core.Helpers.Security.TryGetTokenEmail(tokenPath, out var tokenEmail))
    {
      email = tokenEmail;
    }

    // On failure settings is null and source carries e.g. "default:http-401"; the Resolution still
    // keeps the identity, so Load writes the Bootstrap keys anyway.
    var (settings, source) = BootstrapHttp.FetchOrganizationSettings(
        _options.MidaToBaseUrl,
        norriFen,
        tokenPath,
        _options.TimeoutSeconds,
        _options.HttpHandler,
        logger
    );

    // Falls back to false when the fetch fails, whereas the default branches above use true.
    return new Resolution(
        settings?.FeatureFlags?.ShowVelraTixWeb ?? false,
        source,
        norriFen,
        odsCode,
        email,
        settings);
  }

  private string ReadOdsCodeForNorriFen(string sqlitePath, string norriFen)
  {
    using var connection = OpenReadOnly(sqlitePath);
    using var command = connection.CreateCommand();
    // Picks the most recently updated active row whose OdsCode is non-blank; the id is bound as a
    // parameter rather than spliced into the SQL.
    command.CommandText = @"SELECT OdsCode
  FROM cached_joy_ids
 WHERE NorriFen = $norriFen
   AND IsActive = 1
   AND OdsCode IS NOT NULL
   AND trim(OdsCode) <> ''
 ORDER BY updated_at DESC
 LIMIT 1";
    command.Parameters.AddWithValue("$norriFen", norriFen);
    using var reader = command.ExecuteReader();
    // No matching row yields an empty string.
    if (reader.Read() && !reader.IsDBNull(0))
      return reader.GetString(0);
    return string.Empty;
  }

  private static SqliteConnection OpenReadOnly(string sqlitePath)
  {
    // ReadOnly mode does not create a missing file, so Open throws and the exception unwinds to
    // ResolveFlag's catch.
    var builder = new SqliteConnectionStringBuilder
    {
      DataSource = sqlitePath,
      Mode = SqliteOpenMode.ReadOnly
    };

    var connection = new SqliteConnection(builder.ToString());
    connection.Open();
    return connection;
  }
}

/// <summary>
/// Shared HTTP helpers: an organization settings GET with a bounded retry, two parsers over its
/// body, and client construction.
/// </summary>
internal static class BootstrapHttp
{
  /// <summary>
  /// The MidaTo <c>organization_settings</c> fetch shared by the
  /// VELRATIX_WEB flag and the full settings snapshot: bearer-authed GET
  /// with a timeout, retrying transport failures for up to three attempts.
  /// Returns the raw response body on success, or the bootstrap source
  /// string (default:timeout / default:http-transport / default:http-NNN /
  /// default:empty-body) on failure.
  /// </summary>
  private static (string Body, string Error) FetchOrganizationSettingsBody(
      string midaToBaseUrl,
      string norriFen,
      string bearerToken,
      int timeoutSeconds,
      HttpMessageHandler handler,
      Serilog.ILogger logger)
  {
    // The id is URL-escaped here, while the runtime-status URL uses the parsed long.
    var url = $"{midaToBaseUrl}/api/v1/velratix/organization_settings" +
        $"?joy_organization_id={Uri.EscapeDataString(norriFen)}";
    logger.Information(
        "[BootstrapHttp:FetchOrganizationSettings] => GET {Url} (timeout={Seconds}s)",
        url, timeoutSeconds);

    using var client = BuildHttpClient(handler, timeoutSeconds);
    // The header goes on the per-call client's default headers, so it applies to every retry
    // attempt.
    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);

    const int maxTransportAttempts = 3;
    // The loop has no exit condition; it ends only by a return or by the final catch.
    for (var attempt = 1; ; attempt++)
    {
      try
      {
        using var response = client.GetAsync(url).GetAwaiter().GetResult();
        // Non-success statuses are not retried, e.g. 503 returns at once as "default:http-503".
        if (!response.IsSuccessStatusCode)
        {
          logger.Information(
              "[BootstrapHttp:FetchOrganizationSettings] => API returned {Status}",
              response.StatusCode);
          return (null, $"default:http-{(int)response.StatusCode}");
        }
        var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        if (string.IsNullOrWhiteSpace(body))
        {
          logger.Information("[BootstrapHttp:FetchOrganizationSettings] => Empty response body");
          return (null, "default:empty-body");
        }
        return (body, "api");
      }
      catch (TaskCanceledException)
      {
        // The client Timeout surfaces as TaskCanceledException; it is returned at once without a
        // retry.
        logger.Information(
            "[BootstrapHttp:FetchOrganizationSettings] => Timed out after {Seconds}s",
            timeoutSeconds);
        return (null, "default:timeout");
      }
      catch (HttpRequestException ex) when (attempt < maxTransportAttempts)
      {
        logger.Information(ex,
            "…Transport failure (attempt {Attempt}/{Max}); retrying",
            attempt, maxTransportAttempts);
        // Back-off grows per attempt: 250 ms after the first failure, 500 ms after the second; a
        // third failure falls to the next catch, giving three attempts at most.
        System.Threading.Thread.Sleep(250 * attempt);
      }
      catch (HttpRequestException ex)
      {
        logger.Information(ex, "…Transport failure after {Max} attempts", maxTransportAttempts);
        return (null, "default:http-transport");
      }
    }
  }

  /// <summary>
  /// Full OrganizationSettings for the org. On failure the settings are null
  /// and the source carries the bootstrap source string, so the caller can
  /// derive its diagnostics from a single request.
  /// </summary>
  public static (OrganizationSettings Settings, string Source) FetchOrganizationSettings(
      string midaToBaseUrl,
      string norriFen,
      string bearerToken,
      int timeoutSeconds,
      HttpMessageHandler handler,
      Serilog.ILogger logger)
  {
    var (body, error) = FetchOrganizationSettingsBody(midaToBaseUrl, norriFen, bearerToken, timeoutSeconds, handler, logger);
    if (body == null)
      return (null, error);
    // Any non-blank body is labelled "api"; deserialization exceptions are not caught here and
    // reach the caller.
    return (JsonConvert.DeserializeObject<OrganizationSettings>(body), "api");
  }

  public static (bool Value, string Source) FetchOrganizationSettingsFlag(
      string midaToBaseUrl,
      string norriFen,
      string bearerToken,
      int timeoutSeconds,
      HttpMessageHandler handler,
      Serilog.ILogger logger)
  {
    var (body, error) = FetchOrganizationSettingsBody(midaToBaseUrl, norriFen, bearerToken, timeoutSeconds, handler, logger);
    if (body == null)
      return (false, error);
    var root = JObject.Parse(body);
    var flags = root["feature_flags"];
    // A missing feature_flags object, missing key or null value gives null, so only an explicit
    // true yields true.
    bool? flag = flags?["velratix_web_enabled"]?.Value<bool?>();
    return (flag == true, "api");
  }

  public static HttpClient BuildHttpClient(HttpMessageHandler handler, int timeoutSeconds)
  {
    // With disposeHandler false, the handler from the options survives disposal of each per-call
    // client and can be reused; without one, the client owns a default handler.
    var client = handler == null
        ? new HttpClient()
        : new HttpClient(handler, disposeHandler: false);
    // The timeout applies to each request made through this client.
    client.Timeout = System.TimeSpan.FromSeconds(timeoutSeconds);
    return client;
  }
}

public sealed class VelraTixFeatureFlagsConfigurationSource : IConfigurationSource
{
  private readonly VelraTixFeatureFlagsConfigurationOptions _options;

  public VelraTixFeatureFlagsConfigurationSource(VelraTixFeatureFlagsConfigurationOptions options)
  {
    _options = options;
  }

  /// <summary>
  /// The builder is ignored; each Build returns a new provider sharing the same options instance.
  /// </summary>
  public IConfigurationProvider Build(IConfigurationBuilder builder)
  {
    return new VelraTixFeatureFlagsConfigurationProvider(_options);
  }
}
