using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Coalesces the ordinary-record triage preflight by patient-load identity.
///
/// Several notifications can arrive for one load. Exactly one search runs per
/// trace identity; every duplicate notification awaits the same operation and
/// observes the same outcome.
/// </summary>
public sealed class ProactiveCareTriagePreflightCoordinator
{
    private readonly object _sync = new();
    private readonly Dictionary<string, Entry> _entries = new(StringComparer.Ordinal);

    /// <summary>
    /// Bounding by entry count prevents long-lived sessions with many
    /// loaded/closed records from growing the in-memory collection without limit.
    /// </summary>
    private const int MaxRetainedLoads = 256;

    /// <summary>
    /// Runs the supplied search at most once for <paramref name="load"/>.
    /// Returns <c>true</c> once the load is terminal, either because the
    /// existing open record was found or because another path already
    /// completed this same load.
    /// </summary>
    public Task<bool> RunOnceAsync(PatientLoadTrace load,
        Func<CancellationToken, Task<bool>> searchAsync,
        Action onOpenRecord)
    {
        ArgumentNullException.ThrowIfNull(load);
        ArgumentNullException.ThrowIfNull(searchAsync);
        ArgumentNullException.ThrowIfNull(onOpenRecord);

        Entry entry;
        lock (_sync)
        {
            // Entries are keyed by LoadId; a new entry is created only for a LoadId not yet
            // present.
            if (!_entries.TryGetValue(load.LoadId, out entry!))
            {
                PruneCompletedEntries();
                // The search is wrapped in a Lazy and started outside the lock, so callers for the
                // same load share one task.
                entry = new Entry(token => ExecuteAsync(load, searchAsync, onOpenRecord, token));
                _entries.Add(load.LoadId, entry);
            }
        }

        // The first caller to read Value starts the search; ExecutionAndPublication makes sure it
        // runs once.
        return entry.Task.Value;
    }

    public void CancelAll()
    {
        Entry[] entries;
        lock (_sync)
        {
            entries = _entries.Values.ToArray();
            _entries.Clear();
        }

        foreach (var entry in entries)
        {
            // Cancels and disposes every entry, including running ones; their callers may see
            // cancellation.
            entry.Cancel();
            entry.Dispose();
        }
    }

    /// <summary>
    /// Removes a completed preflight entry. Forgetting only completed entries
    /// bounds memory without cancelling any still-active load attempt.
    /// </summary>
    public void Forget(PatientLoadTrace load)
    {
        ArgumentNullException.ThrowIfNull(load);

        Entry? entry = null;
        lock (_sync)
        {
            if (_entries.TryGetValue(load.LoadId, out var current) &&
                current.Task.IsValueCreated &&
                current.Task.Value.IsCompleted)
            {
                _entries.Remove(load.LoadId);
                entry = current;
            }
        }

        entry?.Dispose();
    }

    private sealed class Entry : IDisposable
    {
        private readonly CancellationTokenSource _cancellation = new();
        private readonly CancellationToken _token;

        public Entry(Func<CancellationToken, Task<bool>> operation)
        {
            _token = _cancellation.Token;
            Task = new Lazy<Task<bool>>(() => operation(_token),
                LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public Lazy<Task<bool>> Task { get; }

        public void Cancel()
        {
            try { _cancellation.Cancel(); }
            catch (ObjectDisposedException) { }
        }

        public void Dispose() => _cancellation.Dispose();
    }

    private static async Task<bool> ExecuteAsync(PatientLoadTrace load,
        Func<CancellationToken, Task<bool>> searchAsync,
        Action onOpenRecord,
        CancellationToken cancellationToken)
    {
        if (load.IsTerminal)
        {
            return true;
        }

        var hasOpenRecord = await searchAsync(cancellationToken);
        // A search that finished after cancellation is not acted on.
        cancellationToken.ThrowIfCancellationRequested();

        // The load may have reached a terminal state while the search ran.
        // A positive search after that terminal state must not open the triage
        // surface a second time.
        if (load.IsTerminal)
        {
            return true;
        }

        if (!hasOpenRecord)
        {
            return false;
        }

        // Audit lifecycle invariant: every terminal path writes exactly one
        // durable outcome. Callers intentionally do not guess/repair an
        // unexpected terminal reason.
        load.Complete("skipped", "open_triage_exists");
        // onOpenRecord runs only when this call's Complete set the reason; if another path set a
        // different terminal reason first, the triage surface is not opened.
        if (string.Equals(load.TerminalReason, "open_triage_exists", StringComparison.Ordinal))
        {
            onOpenRecord();
        }

        return true;
    }

    private void PruneCompletedEntries()
    {
        // Pruning starts only at 256 entries and removes only completed ones, so running searches
        // can push the count above the limit.
        if (_entries.Count < MaxRetainedLoads)
        {
            return;
        }

        foreach (var completed in _entries
            .Where(pair => pair.Value.Task.IsValueCreated && pair.Value.Task.Value.IsCompleted)
            .Take(_entries.Count - MaxRetainedLoads + 1)
            .ToArray())
        {
            _entries.Remove(completed.Key);
            completed.Value.Dispose();
        }
    }
}
