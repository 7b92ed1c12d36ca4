using System;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;
using Serilog;

namespace VelraTix.Configuration;

/// <summary>Where the remote configuration document is fetched from.</summary>
public sealed class RemoteConfigurationOptions
{
    /// <summary>URL of a JSON object; nested objects become "Section:Key" keys.</summary>
    public string Url { get; init; } = string.Empty;

    public HttpMessageHandler? HttpHandler { get; init; }

    public int TimeoutSeconds { get; init; } = 3;
}

/// <summary>
/// Configuration read once from a JSON document at a URL. A failed fetch or parse leaves the
/// provider empty, so lower sources keep their values.
/// </summary>
public sealed class RemoteConfigurationProvider : ConfigurationProvider
{
    private readonly RemoteConfigurationOptions _options;

    public RemoteConfigurationProvider(RemoteConfigurationOptions options) => _options = options;

    public override void Load()
    {
        if (string.IsNullOrWhiteSpace(_options.Url))
            return;

        try
        {
            using var client = BootstrapHttp.BuildHttpClient(_options.HttpHandler, _options.TimeoutSeconds);
            var body = client.GetStringAsync(_options.Url).GetAwaiter().GetResult();
            var data = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);
            Flatten(JObject.Parse(body), null, data);
            Data = data;
        }
        catch (Exception ex)
        {
            Log.ForContext<RemoteConfigurationProvider>().Information(ex, "[RemoteConfiguration] {Url} could not be read", _options.Url);
        }
    }

    private static void Flatten(JToken token, string? prefix, IDictionary<string, string?> data)
    {
        if (token is JObject obj)
        {
            foreach (var property in obj.Properties())
                Flatten(property.Value, prefix is null ? property.Name : prefix + ":" + property.Name, data);
        }
        else if (prefix is not null && token is JValue value)
        {
            data[prefix] = value.Type == JTokenType.Boolean ? value.ToString().ToLowerInvariant() : value.ToString();
        }
    }
}

public sealed class RemoteConfigurationSource : IConfigurationSource
{
    private readonly RemoteConfigurationOptions _options;

    public RemoteConfigurationSource(RemoteConfigurationOptions options) => _options = options;

    public IConfigurationProvider Build(IConfigurationBuilder builder) => new RemoteConfigurationProvider(_options);
}
