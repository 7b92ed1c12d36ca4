namespace VelraTix.PlatformServices;

/// <summary>
/// How starting the web runtime's bootstrapper went: it started, Windows application control
/// refused it, or its executable was not there.
/// </summary>
internal enum BootstrapLaunchOutcome
{
    Launched,
    BlockedByPolicy,
    Missing
}
