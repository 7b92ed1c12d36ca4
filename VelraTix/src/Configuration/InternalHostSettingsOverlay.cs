using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace VelraTix.Configuration;

/// <summary>
/// Lets an internal desktop install opt into the internal build at startup.
/// Selected appSettings from the installed host config are overlaid onto
/// <c>System.Configuration.ConfigurationManager.AppSettings</c>; URL values are only
/// taken when they start with the trusted prefix.
/// </summary>
public static class InternalHostSettingsOverlay
{
    /// <summary>
    /// The install config must carry this exact value, compared ordinally, for any overlay to
    /// happen; the built config must also carry it before the overlay to count as already internal.
    /// </summary>
    public const string InternalEnvironment = "production (internal)";
    private const string EnvironmentKey = "VelraTix.Environment";
    private const string TrustedUrlPrefix = "https://builds.vendor.example/";

    /// <summary>Keys copied from the install's config onto the running assembly when known.</summary>
    internal static readonly string[] OverlaidKeys =
    [
        "VelraTix.Environment",
        "Rollbar.Environment",
        "SystmOne.ApiKey",
        "Altatec.Address",
        "Altatec.SupplierId",
        "FeatureFlags:EnableHealthCheckMandatoryFields",
        "RemoteConfig.Url",
        "Updater.Url",
    ];

    /// <summary>Keys whose values are origins and must keep the trusted prefix.</summary>
    private static readonly HashSet<string> UrlKeys = new(StringComparer.Ordinal)
    {
        "RemoteConfig.Url",
        "Updater.Url",
    };

    /// <summary>Host config path.</summary>
    public static string HostConfigPath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
        "VelraTix", "VelraTix.dll.config");

    /// <summary>
    /// Applies internal overrides onto the running assembly. Returns a diagnostics
    /// line for the caller to log.
    /// </summary>
    public static IReadOnlyList<string> Apply()
    {
        // Any read or parse failure is reported as a diagnostics line rather than thrown, so
        // startup continues on the built settings.
        try
        {
            if (!File.Exists(HostConfigPath))
                return new[] { $"[InternalHostSettingsOverlay] No desktop install config found; using built settings" };

            return Apply(
                ReadAppSettings(File.ReadAllText(HostConfigPath)),
                ConfigurationManager.AppSettings);
        }
        catch (Exception ex)
        {
            return new[] { $"[InternalHostSettingsOverlay] Could not read desktop install config ({ex.GetType().Name}); using built settings" };
        }
    }

    /// <summary>
    /// Testable core: copies the gated overrides from <paramref name="host"/> into
    /// <paramref name="target"/>. No file or global access.
    /// </summary>
    internal static IReadOnlyList<string> Apply(
        IReadOnlyDictionary<string, string> host,
        NameValueCollection target)
    {
        // A missing key leaves hostEnvironment null, which fails the ordinal comparison below and
        // reports "(unset)".
        host.TryGetValue(EnvironmentKey, out var hostEnvironment);
        var builtEnvironment = target[EnvironmentKey];

        if (!string.Equals(hostEnvironment, InternalEnvironment, StringComparison.Ordinal))
            return new[] { $"[InternalHostSettingsOverlay] Desktop install is '{hostEnvironment ?? "(unset)"}'; using built settings" };

        // Only an assembly built for production is redirected.
        if (string.Equals(builtEnvironment, InternalEnvironment, StringComparison.Ordinal))
            return new[] { $"[InternalHostSettingsOverlay] Already an internal build; nothing to do" };
        // Only a build whose environment is exactly "production" is redirected; any other value,
        // or none, keeps its own settings.
        if (!string.Equals(builtEnvironment, "production", StringComparison.Ordinal))
            return new[] { $"[InternalHostSettingsOverlay] Built for '{builtEnvironment ?? "(unset)"}', not production; using built settings" };

        // Empty host values and values already equal to the target are dropped, and URL keys must
        // start with the trusted prefix. For example, an Updater.Url under another host is skipped
        // while the other keys still apply.
        var applied = OverlaidKeys
            .Select(key => (key, value: host.TryGetValue(key, out var v) ? v : null))
            .Where(e => !string.IsNullOrEmpty(e.value) && e.value != target[e.key])
            .Where(e => !UrlKeys.Contains(e.key) || e.value!.StartsWith(TrustedUrlPrefix, StringComparison.Ordinal))
            .ToList();
        // Nothing is written unless the environment key itself changes, so a partial overlay can
        // never leave a production-tagged build with internal values.
        if (!applied.Any(c => c.key == EnvironmentKey))
            return new[] { $"[InternalHostSettingsOverlay] Internal install but no environment change to apply; using built settings" };

        // Writes to the AppSettings collection would otherwise fail because it is read-only.
        if (!TryUnlock(target, out var relock))
            return new[] { $"[InternalHostSettingsOverlay] Could not unlock AppSettings; using built settings" };

        try
        {
            foreach (var (key, value) in applied)
                target[key] = value!;
        }
        finally
        {
            // The read-only flag is restored even when a write throws, so the collection never
            // stays writable.
            relock();
        }

        return new[] { $"[InternalHostSettingsOverlay] Internal desktop install found; running as '{InternalEnvironment}'. Applied: {string.Join(", ", applied.Select(c => c.key))}" };
    }

    /// <summary>
    /// Reads the <c>add</c> entries of the <c>appSettings</c> block directly from the
    /// config XML.
    /// </summary>
    internal static IReadOnlyDictionary<string, string> ReadAppSettings(string configXml)
    {
        var settings = new Dictionary<string, string>(StringComparer.Ordinal);
        // A missing root or a root without appSettings yields an empty dictionary, so no keys are
        // applied.
        var appSettings = XDocument.Parse(configXml).Root?.Element("appSettings");
        if (appSettings is null)
            return settings;

        foreach (var add in appSettings.Elements("add"))
        {
            var key = (string?)add.Attribute("key");
            var value = (string?)add.Attribute("value");
            // Entries without a key or a value attribute are skipped; for a repeated key the later
            // entry wins.
            if (!string.IsNullOrEmpty(key) && value is not null)
                settings[key] = value;
        }

        return settings;
    }

    /// <summary>
    /// <see cref="ConfigurationManager.AppSettings"/> is read-only; its <c>_readOnly</c>
    /// flag is flipped via reflection for the duration of the write and restored by
    /// <paramref name="relock"/>.
    /// </summary>
    private static bool TryUnlock(NameValueCollection settings, out Action relock)
    {
        relock = () => { };
        // A private field of the base class is looked up by name; when it is absent, false is
        // returned and nothing is written.
        var field = typeof(NameObjectCollectionBase).GetField("_readOnly", BindingFlags.Instance | BindingFlags.NonPublic);
        if (field is null)
            return false;

        // The prior value is captured so relock puts back whatever state the collection had, not
        // an assumed true.
        var original = field.GetValue(settings);
        field.SetValue(settings, false);
        relock = () => field.SetValue(settings, original);
        return true;
    }
}
