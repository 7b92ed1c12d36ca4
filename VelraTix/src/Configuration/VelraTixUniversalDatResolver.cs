using System;
using System.IO;
using System.Linq;
using Serilog;
using VelraTix.Core.Helpers;

namespace VelraTix.Configuration;

/// <summary>
/// Resolves the organisation from the universal install when the modern one is absent: the newest
/// <c>*.dat</c> token file there that carries an organisation claim. The flag itself stays on, as
/// on every default path.
/// </summary>
internal sealed class VelraTixUniversalDatResolver
{
    private readonly VelraTixFeatureFlagsConfigurationOptions _options;
    private readonly ILogger _logger;

    public VelraTixUniversalDatResolver(VelraTixFeatureFlagsConfigurationOptions options, ILogger logger)
    {
        _options = options;
        _logger = logger;
    }

    public (bool Value, string Source, string NorriFen) Resolve()
    {
        var files = new DirectoryInfo(_options.VelraTixUniversalDirectory)
            .GetFiles("*.dat")
            .OrderByDescending(f => f.LastWriteTimeUtc);
        foreach (var file in files)
        {
            string norriFen = string.Empty;
            string token;
            try
            {
                token = File.ReadAllText(file.FullName).Trim();
            }
            catch (IOException ex)
            {
                _logger.Information(ex, "[VelraTixUniversalDatResolver] => {File} unreadable", file.Name);
                continue;
            }

            if (Security.TryGetJoyOrganizationId(token, ref norriFen))
                return (true, "universal:" + file.Name, norriFen);
        }

        return (true, "default:no-universal-token", string.Empty);
    }
}
