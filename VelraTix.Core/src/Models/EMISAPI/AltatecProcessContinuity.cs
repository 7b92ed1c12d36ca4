namespace VelraTix.Core.Models.EMISAPI;

/// <summary>
/// Tracks which ALTATEC process the connector is attached to and whether that
/// process has been observed exiting.
/// </summary>
public sealed class AltatecProcessContinuity
{
    /// <summary>
    /// 0 is the "none attached" marker, so process id 0 can never be attached in a meaningful way.
    /// </summary>
    private int _attachedProcessId;
    /// <summary>
    /// Volatile because the exit signal can be set from a different thread than the one polling.
    /// </summary>
    private volatile bool _exitObserved;

    /// <summary>The connector's currently attached ALTATEC process Id, or 0 if none.</summary>
    public int AttachedProcessId => _attachedProcessId;

    /// <summary>True when the connector is anchored to an ALTATEC process.</summary>
    public bool IsAttached => _attachedProcessId != 0;

    /// <summary>
    /// True when the anchored process was observed exiting.
    /// </summary>
    public bool ExitObserved => _exitObserved;

    /// <summary>
    /// Attaches the connector to <paramref name="processId"/>. Clears any
    /// previously observed exit.
    /// </summary>
    public void Attach(int processId)
    {
        // The exit flag is cleared before the new id is set, so an exit seen for the old process
        // is never carried over to the new one.
        _exitObserved = false;
        _attachedProcessId = processId;
    }

    /// <summary>Detaches the connector from ALTATEC entirely, clearing all state.</summary>
    public void Detach()
    {
        _attachedProcessId = 0;
        _exitObserved = false;
    }

    /// <summary>
    /// Records the process-exited signal. Returns false when the process is not
    /// the attached one or no process is attached.
    /// </summary>
    public bool MarkExited(int processId)
    {
        // Late exit events for a previously attached process are ignored, so a switch is not
        // undone by a stale signal.
        if (processId == 0 || processId != _attachedProcessId)
        {
            return false;
        }

        _exitObserved = true;
        return true;
    }

    /// <summary>
    /// True when nothing is attached and <paramref name="selectedProcessId"/> was
    /// selected by the organisation.
    /// </summary>
    public bool ShouldAdopt(int selectedProcessId, bool selectedByOrganisation)
    {
        return _attachedProcessId == 0 && selectedByOrganisation && selectedProcessId != 0;
    }

    /// <summary>
    /// True when the connector is attached, the session was reopened and the
    /// organisation selected a different process.
    /// </summary>
    public bool ShouldFollow(int selectedProcessId, bool selectedByOrganisation, bool sessionReopened)
    {
        // The field is read once so every check below compares against the same value even if it
        // changes concurrently.
        var attached = _attachedProcessId;
        return attached != 0
            && selectedByOrganisation
            && sessionReopened
            && selectedProcessId != 0
            && selectedProcessId != attached;
    }

    /// <summary>
    /// True when the attached process was observed exiting or is no longer in
    /// <paramref name="runningProcessIds"/>.
    /// </summary>
    public bool HasAttachedProcessGone(IEnumerable<int> runningProcessIds)
    {
        // Snapshot for the same reason; if the process is detached after this read, the result
        // reflects the earlier state.
        var attached = _attachedProcessId;
        if (attached == 0)
        {
            return false;
        }

        // Either signal is enough; the running-process list covers exits whose event was missed.
        return _exitObserved || !runningProcessIds.Contains(attached);
    }
}
