/*
 * Each helper wraps one VelraTix configuration source in builder.Add and returns the same builder
 * so calls chain. A source added later overrides earlier ones for the same key, so call order sets
 * precedence.
 */
using Microsoft.Extensions.Configuration;

namespace VelraTix.Configuration;

public static class ConfigurationBuilderExtensions
{
    public static IConfigurationBuilder AddVelraTixFeatureFlags(this IConfigurationBuilder builder, VelraTixFeatureFlagsConfigurationOptions options)
    {
        builder.Add(new VelraTixFeatureFlagsConfigurationSource(options));
        return builder;
    }

    public static IConfigurationBuilder AddAltatecApiVersion(this IConfigurationBuilder builder, string dllPath, string fallbackVersion)
    {
        builder.Add(new AltatecApiVersionConfigurationSource(dllPath, fallbackVersion));
        return builder;
    }

    public static IConfigurationBuilder AddRemoteConfiguration(this IConfigurationBuilder builder, RemoteConfigurationOptions options)
    {
        builder.Add(new RemoteConfigurationSource(options));
        return builder;
    }
}
