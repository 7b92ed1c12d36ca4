namespace VelraTix.SystmOne;

/// <summary>Build-time constants supplied by Build/gen-buildinfo.ps1. Do not edit manually.</summary>
internal static class BuildInfo
{
    public const string Environment = "Production";
}
