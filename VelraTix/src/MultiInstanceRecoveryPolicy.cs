namespace VelraTix;

/// <summary>
/// What the widget does when the number of running clinical system instances changes: several
/// instances pause the service, and a return to one instance recovers it.
/// </summary>
internal static class MultiInstanceRecoveryPolicy
{
    internal enum Action
    {
        None,
        Pause,
        Recover
    }

    internal static Action Decide(int instanceCount, bool paused)
    {
        if (instanceCount > 1)
            return paused ? Action.None : Action.Pause;

        return paused && instanceCount == 1 ? Action.Recover : Action.None;
    }
}
