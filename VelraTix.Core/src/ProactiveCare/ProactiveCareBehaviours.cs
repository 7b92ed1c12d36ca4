using VelraTix.Core.Enums;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// The one place the wire spelling of the R.2 behaviour is owned. The server stores it as
/// text and prints it back verbatim into <c>system_version_settings.behaviour</c>, so both
/// ends must agree on exactly these two strings.
/// </summary>
public static class ProactiveCareBehaviours
{
    /// <summary>
    /// Wire spelling of "Normal". Must stay identical to
    /// <c>velratix_server.api.dto.sync.attached_proactive_care_behaviour_value</c>.
    /// </summary>
    public const string NormalWire = "Normal";

    /// <summary>
    /// Wire spelling of "Quiet". Deliberately not "QuietBatch"/"Quietbatch" — an admin
    /// typing Quiet into the saved searches has no reason to know the C# enum member name.
    /// </summary>
    public const string QuietWire = "Quiet";

    /// <summary>
    /// Parses a behaviour name. Unlike <see cref="SystemSettingsBehaviourExtensions.ToSystemSettingsBehaviour"/>
    /// (which defaults to Quiet), an unknown value here returns null — the caller has to be
    /// able to tell "not set" apart from "set to something" to fall through to its own default.
    /// </summary>
    public static ProactiveCareBehaviour? Parse(string? value)
    {
        // Null, empty and whitespace-only values all count as "not set".
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        // The match ignores surrounding spaces and case, so " normal " is read as Normal.
        if (string.Equals(value.Trim(), NormalWire, StringComparison.OrdinalIgnoreCase))
        {
            return ProactiveCareBehaviour.Normal;
        }

        if (string.Equals(value.Trim(), QuietWire, StringComparison.OrdinalIgnoreCase))
        {
            return ProactiveCareBehaviour.Quiet;
        }

        // Anything else that is not blank is a word we do not recognise, so it counts as
        // "not set" and the caller falls through to its own default.
        return null;
    }

    /// <summary>Maps the device-local enum onto the shared decision's enum.</summary>
    public static ProactiveCareBehaviour FromSetting(SystemSettingsBehaviour setting) =>
        setting == SystemSettingsBehaviour.Normal
            ? ProactiveCareBehaviour.Normal
            : ProactiveCareBehaviour.Quiet;
}
