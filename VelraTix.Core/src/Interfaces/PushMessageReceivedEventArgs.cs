using System;

namespace VelraTix.Core.Interfaces;

public class PushMessageReceivedEventArgs : EventArgs
{
    public string MessageId { get; }
    public string Title { get; }
    public string Body { get; }
    public string Severity { get; }
    public string EventType { get; }

    /// <summary>The EHR batch, link and link text a message may carry; null when it has none.</summary>
    public string BatchId { get; init; }
    public string Link { get; init; }
    public string LinkText { get; init; }

    public PushMessageReceivedEventArgs(string messageId, string title, string body, string severity, string eventType)
    {
        MessageId = messageId;
        Title = title;
        Body = body;
        Severity = severity;
        // Only the event type is normalised: a null becomes an empty string, so handlers can
        // compare it without a null check. The other values are stored as passed.
        EventType = eventType ?? string.Empty;
    }
}
