using VelraTix.Core.Models.Broker;

namespace VelraTix.Core.Telemetry;

/// <summary>
/// Bounded, coalescing queue of host events awaiting delivery. Synchronous and
/// side-effect free so the ordering and shedding logic is testable without a
/// broker, a timer or a clock.
///
/// Two invariants hold under any interleaving:
///
/// - Capacity. A sustained broker outage can never grow this beyond capacity;
///   when full, the oldest event is shed. Shedding the oldest rather than the
///   newest keeps the events nearest to the outage, which is what support
///   needs to reconstruct it.
/// - Coalescing. A re-entry of the coalesce key still in the queue, within the
///   window of its last occurrence, folds into that event rather than adding a
///   row.
///
/// Coalescing also spans what has already been drained. A drained event may
/// still be in flight when its key recurs, so the occurrence time of each
/// drained key is remembered and a re-entry within the window of it is
/// counted rather than queued. That suppressed count is carried on the next
/// new row enqueued under the key. Remembered keys older than two windows are
/// pruned once more than MaxTrackedKeys are held, and their suppressed counts
/// go with them.
///
/// Lock-guarded for multi-thread enqueuing, with the flush worker as the
/// single consumer.
/// </summary>
public sealed class HostEventBuffer
{
    /// <summary>
    /// Drained keys remembered before pruning is considered.
    /// </summary>
    private const int MaxTrackedKeys = 512;

    private readonly int _capacity;
    private readonly TimeSpan _coalesceWindow;
    private readonly object _gate = new();
    /// <summary>
    /// Insertion order is delivery order; First is the oldest and is shed or drained first.
    /// </summary>
    private readonly LinkedList<HostEvent> _events = new();
    /// <summary>
    /// Points at the newest queued node for each key; only that node takes folds.
    /// </summary>
    private readonly Dictionary<string, LinkedListNode<HostEvent>> _coalesceIndex
        = new(StringComparer.Ordinal);
    private readonly Dictionary<string, DateTimeOffset> _lastDrained
        = new(StringComparer.Ordinal);
    private readonly Dictionary<string, int> _suppressed
        = new(StringComparer.Ordinal);
    private long _dropped;

    /// <param name="capacity">Maximum queued events; must be at least 1.</param>
    /// <param name="coalesceWindow">
    /// How recently a key's last occurrence must have happened for a new one to
    /// fold into it. Zero disables coalescing, which the tests use to isolate
    /// ordering and capacity behaviour.
    /// </param>
    public HostEventBuffer(int capacity, TimeSpan coalesceWindow)
    {
        if (capacity < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(capacity), "Buffer capacity must be at least 1.");
        }

        this._capacity = capacity;
        // A negative window is treated as zero, which disables coalescing.
        this._coalesceWindow = coalesceWindow < TimeSpan.Zero ? TimeSpan.Zero : coalesceWindow;
    }

    /// <summary>Events currently awaiting delivery. Diagnostic use only.</summary>
    public int Count
    {
        get
        {
            lock (this._gate)
            {
                return this._events.Count;
            }
        }
    }

    /// <summary>Events shed to capacity since the count was last taken. Diagnostic use only.</summary>
    public long DroppedCount
    {
        get
        {
            lock (this._gate)
            {
                return this._dropped;
            }
        }
    }

    /// <summary>
    /// Queues the event, or folds it into the occurrence already queued for the
    /// same key. Returns true when a new entry was created and false when it
    /// was folded or counted.
    ///
    /// A fold with DurationMs set takes the incoming value. That is what makes
    /// clinical.reachability a latest-value signal rather than an average: a
    /// fold holding the first round trip of an outage would report a cheerful
    /// number through the whole of it.
    /// </summary>
    public bool Enqueue(HostEvent hostEvent)
    {
        if (hostEvent == null)
        {
            return false;
        }

        lock (this._gate)
        {
            var key = hostEvent.CoalesceKey;

            if (this._coalesceWindow > TimeSpan.Zero
                && this._coalesceIndex.TryGetValue(key, out var existing)
                && hostEvent.OccurredAt - existing.Value.OccurredAt <= this._coalesceWindow)
            {
                existing.Value.RepeatCount++;
                existing.Value.OccurredAt = hostEvent.OccurredAt;
                if (hostEvent.DurationMs.HasValue)
                {
                    // An incoming event without DurationMs keeps the earlier value.
                    existing.Value.DurationMs = hostEvent.DurationMs;
                }

                return false;
            }

            // Not in the queue. If it was drained recently it may still be in
            // flight, so the re-entry is counted rather than added as a row.
            if (this._coalesceWindow > TimeSpan.Zero
                && this._lastDrained.TryGetValue(key, out var drainedAt)
                && hostEvent.OccurredAt - drainedAt <= this._coalesceWindow)
            {
                this._suppressed.TryGetValue(key, out var suppressed);
                this._suppressed[key] = suppressed + 1;
                return false;
            }

            // A new row opens for this key: it carries the count suppressed
            // since the last drain, handed over before capacity is decided.
            if (this._suppressed.TryGetValue(key, out var carry) && carry > 0)
            {
                // The carry is moved onto the row before shedding, so if this row is later shed,
                // the count goes with it.
                hostEvent.RepeatCount += carry;
                this._suppressed.Remove(key);
            }

            // With capacity 1, every new row sheds the one before it.
            while (this._events.Count >= this._capacity)
            {
                var oldest = this._events.First;
                if (oldest == null)
                {
                    break;
                }

                this._events.RemoveFirst();
                this.RemoveFromIndex(oldest);
                this._dropped++;
            }

            var node = this._events.AddLast(hostEvent);
            this._coalesceIndex[key] = node;
            return true;
        }
    }

    /// <summary>
    /// Removes up to maxCount events, oldest first, for delivery. The flush
    /// worker is the only caller, so a drained event is handed over exactly
    /// once. Each drained key's occurrence time is remembered so that a
    /// re-entry within the coalesce window is counted rather than queued.
    /// </summary>
    public List<HostEvent> Drain(int maxCount)
    {
        var drained = new List<HostEvent>();
        if (maxCount < 1)
        {
            return drained;
        }

        lock (this._gate)
        {
            while (drained.Count < maxCount)
            {
                var node = this._events.First;
                if (node == null)
                {
                    break;
                }

                this._events.RemoveFirst();
                this.RemoveFromIndex(node);
                // The event's own occurrence time, not the clock, anchors the suppression window.
                this._lastDrained[node.Value.CoalesceKey] = node.Value.OccurredAt;
                drained.Add(node.Value);
            }

            // An empty drain has no time to measure against, so nothing is pruned.
            if (drained.Count > 0)
            {
                this.PruneTracking(drained[^1].OccurredAt);
            }
        }

        return drained;
    }

    /// <summary>
    /// Returns the events shed since the last call and clears the count. The
    /// reporter folds this into the log rather than sending it.
    /// </summary>
    public long TakeDroppedCount()
    {
        lock (this._gate)
        {
            var dropped = this._dropped;
            this._dropped = 0;
            return dropped;
        }
    }

    /// <summary>
    /// Once more than MaxTrackedKeys drained keys are remembered, forgets those
    /// drained more than two coalesce windows before the given time, together
    /// with their suppressed counts.
    /// </summary>
    private void PruneTracking(DateTimeOffset now)
    {
        if (this._lastDrained.Count <= MaxTrackedKeys)
        {
            return;
        }

        // Example with a 15-minute window and the last drain at 12:00: keys drained before 11:30
        // are forgotten. With a zero window, every key older than the given time goes.
        var stale = now - (this._coalesceWindow + this._coalesceWindow);
        var dead = new List<string>();
        foreach (var pair in this._lastDrained)
        {
            if (pair.Value < stale)
            {
                dead.Add(pair.Key);
            }
        }

        foreach (var key in dead)
        {
            this._lastDrained.Remove(key);
            this._suppressed.Remove(key);
        }
    }

    private void RemoveFromIndex(LinkedListNode<HostEvent> node)
    {
        var key = node.Value.CoalesceKey;
        // An older node can share a key with a newer row that the index now points at. Removing
        // the old node must not unindex the newer one.
        if (this._coalesceIndex.TryGetValue(key, out var indexed) && ReferenceEquals(indexed, node))
        {
            this._coalesceIndex.Remove(key);
        }
    }
}
