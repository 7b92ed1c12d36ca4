/*
 * Publishes the API version as configuration: when the configuration is built, the provider asks
 * AltatecApiVersionResolver for a version from the DLL path and stores it under
 * Altatec:ApiVersion. It also stores where the value came from under Altatec:ApiVersionSource. The
 * source below only carries the path and fallback into each provider that Build creates.
 */
using Microsoft.Extensions.Configuration;
using VelraTix.Altatec.Utils;
using Serilog;

namespace VelraTix.Configuration;

/// <summary>
/// Provides the ALTATEC API version read from BelnoRa_WEB.dll, falling back to
/// the given default when the DLL cannot be inspected.
/// </summary>
public sealed class AltatecApiVersionConfigurationProvider : ConfigurationProvider
{
    public const string ApiVersionKey = "Altatec:ApiVersion";
    public const string ApiVersionSourceKey = "Altatec:ApiVersionSource";

    private readonly string _dllPath;
    private readonly string _fallbackVersion;

    public AltatecApiVersionConfigurationProvider(string dllPath, string fallbackVersion)
    {
        _dllPath = dllPath;
        _fallbackVersion = fallbackVersion;
    }

    public override void Load()
    {
        var (version, inspected) = AltatecApiVersionResolver.Resolve(_dllPath, _fallbackVersion);
        // The resolver's flag picks the label, either the DLL name or fallback-default, so
        // consumers can tell an inspected value from the default.
        var source = inspected ? "BelnoRa_WEB.dll" : "fallback-default";

        Data[ApiVersionKey] = version;
        Data[ApiVersionSourceKey] = source;

        // The fallback case logs at Warning and includes the path, so a missing or unreadable DLL
        // is visible in the logs.
        if (inspected)
        {
            Log.Information(
                "[AltatecApiVersion] APIVersion={Version} (source={Source})",
                version, source);
        }
        else
        {
            Log.Warning(
                "[AltatecApiVersion] APIVersion={Version} (source={Source}) — " +
                "BelnoRa_WEB.dll not found/readable at '{DllPath}'",
                version, source, _dllPath);
        }
    }
}

public sealed class AltatecApiVersionConfigurationSource : IConfigurationSource
{
    private readonly string _dllPath;
    private readonly string _fallbackVersion;

    public AltatecApiVersionConfigurationSource(string dllPath, string fallbackVersion)
    {
        _dllPath = dllPath;
        _fallbackVersion = fallbackVersion;
    }

    public IConfigurationProvider Build(IConfigurationBuilder builder) =>
        new AltatecApiVersionConfigurationProvider(_dllPath, _fallbackVersion);
}
