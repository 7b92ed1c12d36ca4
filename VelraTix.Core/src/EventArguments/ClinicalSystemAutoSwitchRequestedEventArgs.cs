using VelraTix.Core.Enums;

namespace VelraTix.Core.EventArguments;

/// <summary>
/// Raised when a switch to a different clinical system is proposed after
/// repeated startup failures of the active one.
/// </summary>
public sealed class ClinicalSystemAutoSwitchRequestedEventArgs : EventArgs
{
    /// <summary>
    /// System that kept failing at startup.
    /// </summary>
    public ClinicalSystem FromSystem { get; init; }

    /// <summary>
    /// System proposed as the replacement.
    /// </summary>
    public ClinicalSystem ToSystem { get; init; }

    /// <summary>
    /// Operator-facing reason string.
    /// </summary>
    public string Reason { get; init; } = string.Empty;

    /// <summary>
    /// Count of startup failures in a row that led to this proposal.
    /// </summary>
    public int ConsecutiveStartupFailures { get; init; }
}
