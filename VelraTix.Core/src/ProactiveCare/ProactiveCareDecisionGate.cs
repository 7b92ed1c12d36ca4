/*
 * Decides whether proactive-care decisions are on, off or unresolved. It takes the first answer
 * from a fixed order of sources and names the source it used.
 */
namespace VelraTix.Core.ProactiveCare;

public readonly record struct ProactiveCareDecisionGateResolution(
    ProactiveCareDecisionGateState State,
    string Source)
{
    public bool IsOn => State == ProactiveCareDecisionGateState.On;
}

public static class ProactiveCareDecisionGate
{
    public const string AppConfigSource = "app_config";
    public const string OrganisationSettingsSource = "organisation_settings";
    public const string BootstrapSource = "bootstrap";
    public const string LastKnownSource = "last_known";
    public const string UnresolvedSource = "unresolved";

    /// <summary>
    /// Order is local override, then session setting, then bootstrap, then last known. A false
    /// override only falls through and never forces Off. Bootstrap applies only when the session
    /// organisation id is blank or matches the bootstrap id exactly, case included. Example:
    /// session setting null, session org "123", bootstrap org "456", last known false gives Off
    /// from last_known.
    /// </summary>
    public static ProactiveCareDecisionGateResolution Resolve(
        bool localOverride,
        bool? sessionSetting,
        string? sessionOrganizationId,
        bool? bootstrapSetting,
        string? bootstrapOrganizationId,
        bool? lastKnownSetting) =>
        localOverride
            ? new ProactiveCareDecisionGateResolution(
                ProactiveCareDecisionGateState.On,
                AppConfigSource)
            : sessionSetting is { } session
                ? new ProactiveCareDecisionGateResolution(
                    StateOf(session),
                    OrganisationSettingsSource)
                : bootstrapSetting is { } bootstrap
                  && (string.IsNullOrWhiteSpace(sessionOrganizationId)
                      || string.Equals(
                          sessionOrganizationId,
                          bootstrapOrganizationId,
                          StringComparison.Ordinal))
                    ? new ProactiveCareDecisionGateResolution(
                        StateOf(bootstrap),
                        BootstrapSource)
                    : lastKnownSetting is { } last
                        ? new ProactiveCareDecisionGateResolution(
                            StateOf(last),
                            LastKnownSource)
                        : new ProactiveCareDecisionGateResolution(
                            ProactiveCareDecisionGateState.Unresolved,
                            UnresolvedSource);

    /// <summary>
    /// Only session and bootstrap answers count as explicit. The app-config override, last-known
    /// fallback and unresolved state do not.
    /// </summary>
    public static bool IsExplicitAnswer(
        ProactiveCareDecisionGateResolution resolution) =>
        resolution.Source
            is OrganisationSettingsSource
            or BootstrapSource;

    private static ProactiveCareDecisionGateState StateOf(bool enabled) =>
        enabled
            ? ProactiveCareDecisionGateState.On
            : ProactiveCareDecisionGateState.Off;
}
