/*
 * Mutable session-change event data: NHS number and change type default to empty strings,
 * LastUpdated to default DateTime.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.EventArguments;

public class SessionChangeEventArgs : EventArgs
{
    public string NHSNumber { get; set; } = string.Empty;

    public string ChangeType { get; set; } = string.Empty;

    public DateTime LastUpdated { get; set; }

    public SessionChangeReason ChangeReason { get; set; }
}
