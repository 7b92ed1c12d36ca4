/*
 * Records keyed writes so that a repeated key gets the first write's ack instead of writing again.
 * A caller claims a key, and the first claimant becomes owner and must later call Complete or
 * Release. Later claimants share the owner's pending ack task. Entries confirmed as filed stay in
 * the ledger, while failed ones are dropped so a retry can own the key. All dictionary access
 * happens under one lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// De-duplication ledger for keyed writes. Keys are scoped by
///   {method}|{patientId}|{idempotencyKey}
/// so a caller reusing the same idempotency key across methods or
/// patients does not get a false-positive dedup hit.
/// </summary>
internal sealed class AltatecWriteLedger
{
    internal static string? ScopedKey(string method, int? patientId, string? idempotencyKey)
    {
        // A blank key yields null, meaning the write is not deduplicated.
        if (string.IsNullOrWhiteSpace(idempotencyKey)) return null;
        var m = (method ?? string.Empty).Trim().ToUpperInvariant();
        // For example, (" post ", null, "k1") becomes "POST|-|k1".
        var p = patientId?.ToString(CultureInfo.InvariantCulture) ?? "-";
        return $"{m}|{p}|{idempotencyKey}";
    }

    internal const int DefaultMaxFinished = 500;

    private readonly Dictionary<string, Entry> _entries = new(StringComparer.Ordinal);
    private readonly object _gate = new();
    private readonly int _maxFinished;

    internal AltatecWriteLedger(int maxFinished = DefaultMaxFinished)
    {
        // Zero or negative limits are raised to 1.
        _maxFinished = Math.Max(1, maxFinished);
    }

    internal int Count
    {
        get
        {
            lock (_gate) return _entries.Count;
        }
    }

    /// <summary>
    /// Non-blocking claim. Owner must perform the write, then
    /// <see cref="Complete"/> or <see cref="Release"/> exactly once.
    /// </summary>
    internal AltatecWriteClaim Claim(string? idempotencyKey, DateTime nowUtc, out Task<AltatecWriteAck> firstAck)
    {
        // Unkeyed writes are never stored, and the returned ack task is already faulted.
        if (string.IsNullOrWhiteSpace(idempotencyKey))
        {
            firstAck = Task.FromException<AltatecWriteAck>(new InvalidOperationException("unkeyed write"));
            return AltatecWriteClaim.Unkeyed;
        }

        lock (_gate)
        {
            // A repeat receives the owner's task, which may still be pending until the owner
            // finishes.
            if (_entries.TryGetValue(idempotencyKey, out var existing))
            {
                firstAck = existing.Ack.Task;
                return AltatecWriteClaim.Repeat;
            }

            // Pruning runs before the insert, and only on the owner path.
            PruneIfNeeded();
            var entry = new Entry { RegisteredUtc = nowUtc };
            _entries[idempotencyKey] = entry;
            firstAck = entry.Ack.Task;
            return AltatecWriteClaim.Owner;
        }
    }

    internal void Complete(string? idempotencyKey, AltatecWriteAck ack)
    {
        if (string.IsNullOrWhiteSpace(idempotencyKey)) return;

        lock (_gate)
        {
            if (!_entries.TryGetValue(idempotencyKey, out var entry)) return;

            entry.Finished = true;
            entry.Ack.TrySetResult(ack);

            // A non-confirming ack still reaches every waiter, but removing the entry lets the
            // next claim for this key become owner again.
            if (!ack.ConfirmsWrite)
                _entries.Remove(idempotencyKey);
        }
    }

    internal void Release(string? idempotencyKey, AltatecWriteAck ack)
    {
        if (string.IsNullOrWhiteSpace(idempotencyKey)) return;

        lock (_gate)
        {
            // The entry is removed whatever the ack says, and any waiting repeats get this ack.
            if (_entries.Remove(idempotencyKey, out var entry))
                entry.Ack.TrySetResult(ack);
        }
    }

    private sealed class Entry
    {
        /// <summary>
        /// Continuations run asynchronously, so they never execute inline while Complete or Release
        /// hold the lock.
        /// </summary>
        internal readonly TaskCompletionSource<AltatecWriteAck> Ack = new(TaskCreationOptions.RunContinuationsAsynchronously);
        internal DateTime RegisteredUtc;
        internal bool Finished;
    }

    private void PruneIfNeeded()
    {
        // Pending entries are never counted or pruned, only finished ones.
        var finished = _entries.Count(kv => kv.Value.Finished);
        if (finished < _maxFinished) return;

        // With a limit of 500 and 500 finished entries, one oldest entry is removed, leaving 499.
        var excess = finished - _maxFinished + 1;
        foreach (var key in _entries
                     .Where(kv => kv.Value.Finished)
                     .OrderBy(kv => kv.Value.RegisteredUtc)
                     .Take(excess)
                     .Select(kv => kv.Key)
                     .ToList())
            _entries.Remove(key);
    }
}
