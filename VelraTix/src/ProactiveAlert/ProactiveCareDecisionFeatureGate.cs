using System.Configuration;
using Microsoft.Extensions.Configuration;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// Fail-closed availability for the server-backed Proactive Care flow.
///
/// The normal value comes from server configuration. The local desktop
/// appSetting remains an explicit pilot/developer override.
/// </summary>
internal static class ProactiveCareDecisionFeatureGate
{
    public const string FlagKey = "FeatureFlags:UseProactiveCareDecision";

    /// <summary>
    /// The server value wins only when it parses as true; a server "false" does not stop the local
    /// override from switching the feature on.
    /// </summary>
    public static bool IsEnabled(IConfiguration configuration) =>
        ServerValue(configuration) == true || LocalOverride();

    /// <summary>
    /// Null means the key is absent or not a boolean, which IsEnabled treats as off.
    /// </summary>
    public static bool? ServerValue(IConfiguration configuration) =>
        bool.TryParse(configuration[FlagKey], out var enabled) ? enabled : null;

    /// <summary>
    /// A missing or unparsable appSetting counts as false.
    /// </summary>
    public static bool LocalOverride() =>
        bool.TryParse(System.Configuration.ConfigurationManager.AppSettings[FlagKey], out var enabled)
        && enabled;
}
