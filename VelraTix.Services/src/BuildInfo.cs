namespace VelraTix.Services;

/// <summary>
/// Build-time constants.
/// </summary>
internal static class BuildInfo
{
    /// <summary>
    /// Environment suffix for the current build. Empty in production.
    /// </summary>
    public const string Environment = "";
}
