namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Immutable contract between model evaluation and the patient-scoped UI.
/// The decider returns a decision; it never presents UI or waits on a UI task.
/// </summary>
public sealed record ProactiveAlertDecision
{
    /// <summary>
    /// Shared instance; neither ShouldShow nor a failure reason is set, so it is neither a show nor
    /// a failure.
    /// </summary>
    public static ProactiveAlertDecision NoShow { get; } = new(false, null, null);

    public bool ShouldShow { get; }
    public object? Payload { get; }
    public string? FailureReason { get; }
    /// <summary>
    /// A decision is a failure exactly when a reason code is present; Failure rejects null or blank
    /// reasons, so IsFailure is never true with an empty code.
    /// </summary>
    public bool IsFailure => FailureReason is not null;

    /// <summary>
    /// Optional root-cause detail for a model failure. The reason remains a
    /// stable UI code; this extra field must not alter presentation behaviour.
    /// </summary>
    public string? FailureDetail { get; init; }

    /// <summary>
    /// Per-stage wall-clock time for the model request, populated only by
    /// VelraTix.AddOns.PreventiveCare.model-test. Null on every other path,
    /// so production code that ignores the property is unaffected.
    /// </summary>
    public long? DurationMs { get; init; }

    private ProactiveAlertDecision(bool shouldShow, object? payload, string? failureReason)
    {
        ShouldShow = shouldShow;
        Payload = payload;
        FailureReason = failureReason;
    }

    /// <summary>
    /// A shown decision always carries a non-null payload.
    /// </summary>
    public static ProactiveAlertDecision Show(object payload)
        => new(true, payload ?? throw new ArgumentNullException(nameof(payload)), null);

    public static ProactiveAlertDecision Failure(string reason, string? detail = null)
    {
        if (string.IsNullOrWhiteSpace(reason))
            throw new ArgumentException("A failure reason code is required.", nameof(reason));

        return new(false, null, reason) { FailureDetail = detail };
    }
}
