/*
 * Coordinates which of two parties, a UI action or a background triage, acts on one alert: the
 * first successful claim wins, and the lease cannot be claimed again. TerminalCompletion finishes
 * when the UI action completes, the context is cancelled or the lease is disposed, whichever comes
 * first. The registry keeps one current lease per analysis object. Begin cancels the previous
 * lease's context before installing a new one, and GetOrCreate reuses whatever lease is current.
 */
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Shared ownership and visibility state for one analysis-derived proactive alert.
/// Lifecycle transitions are atomic. Surface visibility is signalled cooperatively so a
/// background terminal decision can wait for an actually displayed toast without competing
/// with arbitrary delays against toast duration or shell activity.
/// </summary>
public sealed class ProactiveAlertPresentationLease : IDisposable
{
    private readonly object _stateGate = new();
    private readonly System.Threading.CancellationTokenSource _contextCancellation = new();
    /// <summary>
    /// Continuations run asynchronously because TrySetResult is called while _stateGate is held, so
    /// awaiting code does not run inline under the lock.
    /// </summary>
    private readonly System.Threading.Tasks.TaskCompletionSource _terminalCompletion =
        new(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);
    /// <summary>
    /// The token is captured once because CancellationTokenSource.Token throws after Dispose, and
    /// ContextToken must stay readable.
    /// </summary>
    private readonly System.Threading.CancellationToken _contextToken;
    /// <summary>
    /// Moves from Unclaimed to one owner at most once, always under _stateGate.
    /// </summary>
    private int _owner = (int)ProactiveAlertPresentationOwner.Unclaimed;
    private int _uiActionCompleted;
    private int _shown;
    private int? _savedTriageRecordId;
    private int _contextCancelled;
    private int _disposed;

    public ProactiveAlertPresentationLease(ProactiveAlertPresentationBinding? binding = null)
    {
        Binding = binding;
        _contextToken = _contextCancellation.Token;
    }

    public ProactiveAlertPresentationBinding? Binding { get; }

    public ProactiveAlertPresentationOwner Owner => (ProactiveAlertPresentationOwner)System.Threading.Volatile.Read(ref _owner);
    public System.Threading.CancellationToken ContextToken => _contextToken;
    public System.Threading.Tasks.Task TerminalCompletion => _terminalCompletion.Task;
    public bool UiActionCompleted => System.Threading.Volatile.Read(ref _uiActionCompleted) != 0;
    public bool WasShown => System.Threading.Volatile.Read(ref _shown) != 0;

    public void MarkShown()
    {
        System.Threading.Volatile.Write(ref _shown, 1);
    }

    public int? SavedTriageRecordId
    {
        get
        {
            lock (_stateGate)
            {
                return _savedTriageRecordId;
            }
        }
    }

    public void MarkTriageRecordSaved(int? recordId)
    {
        if (!recordId.HasValue)
        {
            return;
        }

        var id = recordId.Value;
        lock (_stateGate)
        {
            // The first non-null id wins. For example, saving 7 and then 9 leaves 7.
            _savedTriageRecordId ??= id;
        }
    }

    public bool TryClaimUiAction() => TryClaim(ProactiveAlertPresentationOwner.UiAction);
    public bool TryClaimBackgroundTriage() => TryClaim(ProactiveAlertPresentationOwner.BackgroundTriage);

    public bool TryMarkUiActionCompleted()
    {
        lock (_stateGate)
        {
            // Succeeds only for a UI-owned lease, so an unclaimed lease or one claimed by
            // background triage returns false.
            if (_owner != (int)ProactiveAlertPresentationOwner.UiAction
                || _contextCancelled != 0
                || _disposed != 0)
            {
                return false;
            }

            // The compare-exchange lets only the first call complete the lease; a repeated call
            // returns false.
            var completed = System.Threading.Interlocked.CompareExchange(ref _uiActionCompleted, 1, 0) == 0;
            if (completed)
            {
                _terminalCompletion.TrySetResult();
            }
            return completed;
        }
    }

    private bool TryClaim(ProactiveAlertPresentationOwner owner)
    {
        if (owner == ProactiveAlertPresentationOwner.Unclaimed)
        {
            throw new ArgumentOutOfRangeException(nameof(owner));
        }

        lock (_stateGate)
        {
            // Once either owner has claimed the lease, any later claim returns false, as it does
            // after cancellation or disposal.
            if (_contextCancelled != 0 || _disposed != 0 || _owner != (int)ProactiveAlertPresentationOwner.Unclaimed)
            {
                return false;
            }

            System.Threading.Volatile.Write(ref _owner, (int)owner);
            return true;
        }
    }

    public void CancelContext()
    {
        lock (_stateGate)
        {
            if (_contextCancelled != 0 || _disposed != 0)
            {
                return;
            }

            _contextCancelled = 1;
            try
            {
                _contextCancellation.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
            // Cancelling also finishes TerminalCompletion, so waiters are released without a UI
            // action having completed.
            _terminalCompletion.TrySetResult();
        }
    }

    public void Dispose()
    {
        lock (_stateGate)
        {
            if (_disposed != 0)
            {
                return;
            }
            // Once this flag is set, claims, completion and CancelContext all return early, so the
            // token is never cancelled after disposal.
            _disposed = 1;
        }

        _terminalCompletion.TrySetResult();
        _contextCancellation.Dispose();
    }
}

/// <summary>
/// Creates one lease per analysis instance. Multiple in-flight serialisations of the
/// same instance, including identical payloads, intentionally converge on one lease.
/// </summary>
public static class ProactiveAlertPresentationLeaseRegistry
{
    /// <summary>
    /// The table compares keys by reference, so each distinct analysis instance gets its own slot,
    /// and that slot goes away when the analysis is collected.
    /// </summary>
    private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<
        RisingRiskConfirmationResponse,
        LeaseSlot> Slots = new();

    /// <summary>
    /// Replaces the analysis's current lease with a fresh one for a new presentation
    /// attempt. A still-executing pre-show background automation for the superseded lease
    /// therefore cannot bind to the new attempt and post the earlier clinical outcome.
    /// </summary>
    public static ProactiveAlertPresentationLease Begin(
        RisingRiskConfirmationResponse analysis,
        ProactiveAlertPresentationBinding? binding = null)
    {
        ArgumentNullException.ThrowIfNull(analysis);
        var slot = Slots.GetOrCreateValue(analysis);
        lock (slot.Gate)
        {
            // The superseded lease is cancelled but not disposed; its claims then fail and its
            // ContextToken reports cancellation.
            slot.Current?.CancelContext();
            var lease = new ProactiveAlertPresentationLease(binding);
            slot.Current = lease;
            return lease;
        }
    }

    public static ProactiveAlertPresentationLease GetOrCreate(RisingRiskConfirmationResponse analysis)
    {
        ArgumentNullException.ThrowIfNull(analysis);
        var slot = Slots.GetOrCreateValue(analysis);
        lock (slot.Gate)
        {
            // Returns the current lease, including one created by Begin, and creates a lease
            // without a binding only when the slot is empty.
            return slot.Current ?? (slot.Current = new ProactiveAlertPresentationLease());
        }
    }

    private sealed class LeaseSlot
    {
        public object Gate { get; } = new();
        public ProactiveAlertPresentationLease? Current { get; set; }
    }
}
