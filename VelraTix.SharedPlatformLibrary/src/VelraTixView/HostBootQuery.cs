using VelraTix.Core.Enums;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>The query the page is booted with: which host it runs in and the host's version.</summary>
internal static class HostBootQuery
{
    internal static string HostToken(ClinicalSystemResolution resolution) => resolution.System switch
    {
        ClinicalSystem.ALTATEC => "altatec",
        ClinicalSystem.SystmOne => "systmone",
        _ => "none",
    };

    /// <summary>The version is expected already escaped.</summary>
    internal static string Build(string host, string escapedVersion)
        => "?host=" + Uri.EscapeDataString(host) + "&version=" + escapedVersion;
}
