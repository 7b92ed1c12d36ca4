using VelraTix.Core.Enums;

namespace VelraTix.Core.Models;

/// <summary>
/// The switches VelraTix.exe is started with: --skip-update, --clinical-system &lt;name&gt;, and a
/// velratix:// deep link (the first argument with that scheme).
/// </summary>
public sealed class CommandLineArgs
{
    public bool SkipUpdate { get; private set; }
    public string DeepLinkUri { get; private set; }
    public ClinicalSystem? ClinicalSystem { get; private set; }

    public static CommandLineArgs Parse(string[] args)
    {
        var result = new CommandLineArgs();
        for (var i = 0; i < (args?.Length ?? 0); i++)
        {
            var arg = args[i];
            if (string.Equals(arg, "--skip-update", StringComparison.OrdinalIgnoreCase))
                result.SkipUpdate = true;
            else if (string.Equals(arg, "--clinical-system", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length
                     && Enum.TryParse<ClinicalSystem>(args[++i], true, out var system))
                result.ClinicalSystem = system;
            else if (result.DeepLinkUri == null && arg.StartsWith("velratix://", StringComparison.OrdinalIgnoreCase))
                result.DeepLinkUri = arg;
        }
        return result;
    }
}
