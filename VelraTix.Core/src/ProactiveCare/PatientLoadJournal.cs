using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Serilog;

namespace VelraTix.Core.ProactiveCare
{
    public sealed class PatientLoadJournal
    {
        private readonly object _gate = new object();
        private readonly Action<string> _appendLine;
        private readonly HashSet<string> _issuedLoadIds = new HashSet<string>(StringComparer.Ordinal);
        private long _failedWrites;
        private long _lostEvents;
        private long _unreportedLoss;
        private bool _lastWriteSucceeded = true;

        // Downstream fan-out. The journal is the synchronous, authoritative record;
        // a clinician board must never slow it down or inherit its failures. Every
        // event that clears the mirror gate is offered here, copyable by design,
        // from the calling thread, after the file write and AFTER both locks have
        // been released. The sink owns delivery from there.
        // A multicast delegate, not a member event: the journal must be mirrorable
        // before anything subscribes, and a raw field keeps "nothing mirrors unless
        // it was deliberately turned on" an observable fact rather than an absence.
        private volatile Action<PatientLoadMirrorEvent> _mirror;

        /// <summary>
        /// Built once per process on first use. The timestamp, process id and GUID in the name keep
        /// two processes from sharing a file. Lazy caches an exception from its factory, so a
        /// missing folder makes every later write on Default fail and be counted lost.
        /// </summary>
        private static readonly Lazy<string> DefaultPath = new Lazy<string>(() =>
        {
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrWhiteSpace(local))
                throw new IOException("Audit directory unavailable.");
            return Path.Combine(
                local,
                "VelraTix",
                "Logs",
                "PaC",
                $"patient-loads-{DateTime.UtcNow:yyyyMMdd-HHmmss}-p{Environment.ProcessId}-{Guid.NewGuid():N}.jsonl");
        });

        /// <summary>Build identity carried on every record, so a schema change can
        /// gate file evidence and no record is orphaned from the build that wrote it.</summary>
        private static readonly string BuildIdentity =
            System.Reflection.Assembly.GetEntryAssembly()?.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString()
            ?? "unknown";

        /// <summary>
        /// Every append goes through AppendDurably, so failures surface as exceptions caught in
        /// TryWrite.
        /// </summary>
        public static PatientLoadJournal Default { get; } = new PatientLoadJournal(line =>
        {
            AppendDurably(DefaultPath.Value, line);
        });

        /// <param name="path">Path whose setup has already been proven.</param>
        public PatientLoadJournal(string path)
            : this(line =>
            {
                AppendDurably(path, line);
            })
        {
        }

        /// <summary>Test/host sink. The sink receives one complete JSON object and must
        /// make it durable before returning; success means the single write returned.</summary>
        public PatientLoadJournal(Action<string> appendLine)
            => _appendLine = appendLine ?? throw new ArgumentNullException(nameof(appendLine));

        public long FailedWriteCount
        {
            get { lock (_gate) return _failedWrites; }
        }

        public long LostEventCount
        {
            get { lock (_gate) return _lostEvents; }
        }

        public long UnreportedLossCount
        {
            get { lock (_gate) return _unreportedLoss; }
        }

        public bool HasUnreportedLoss
        {
            get { lock (_gate) return _unreportedLoss > 0; }
        }

        public bool LastWriteSucceeded
        {
            get { lock (_gate) return _lastWriteSucceeded; }
        }

        public bool IsHealthy
        {
            // Becomes false at the first failure and stays false for the life of the instance,
            // because neither counter is ever reset.
            get { lock (_gate) return _failedWrites == 0 && _lostEvents == 0; }
        }

        /// <summary>
        /// The downstream observer. Null by default — fan-out is OFF until a host
        /// deliberately assigns one, so shipping this changes no behavior anywhere.
        /// Events are delivered only AFTER both the journal lock and the mirror lock
        /// are released, and delivery is serial, so the FIFO order is the Utc order.
        /// A throwing observer is contained here, counted, and can never reach the
        /// synchronous file-write caller. Exception TYPE only, no details: an observer
        /// fault must not be able to leak the clinical values carried in the events
        /// it was handed.
        /// </summary>
        public Action<PatientLoadMirrorEvent> Mirror
        {
            get => _mirror;
            set => _mirror = value;
        }

        public long MirrorSentCount          { get { lock (_mirrorGate) return _mirrorSent; } }
        public long MirrorDroppedCount       { get { lock (_mirrorGate) return _mirrorDropped; } }
        public long MirrorQueueClearedCount { get { lock (_mirrorGate) return _mirrorQueueCleared; } }

        // Delivery is SERIAL. Two threads each dequeueing one item and racing each
        // other to the observer would reorder on the way out — and an ordered mirror is
        // the whole point of carrying the journal's own Utc. "At most one drain at a
        // time" is an invariant, not an optimization: remove it and this stops being a
        // mirror of the file and becomes an assertion about one that isn't.
        public bool WaitForMirrorIdle(TimeSpan timeout)
        {
            // With a zero or negative timeout the state is checked exactly once.
            var deadline = DateTime.UtcNow + timeout;
            while (true)
            {
                // Idle requires both an empty queue and no drain in progress, because the last
                // item may still be inside the observer after the dequeue.
                lock (_mirrorGate) { if (!_mirrorDraining && _mirrorQueue.Count == 0) return true; }
                if (DateTime.UtcNow >= deadline) return false;
                System.Threading.Thread.Sleep(1);
            }
        }

        // Hard cap on what mirroring may hold. A mirror that cannot keep up must lose
        // events, loudly — never grow until it eats the host's memory.
        public const int MaxMirrorQueueDepth = 256;
        // Hard cap on the dedupe window. Above it the window clears rather than
        // growing — the same discipline the cap was added to protect.
        public const int MaxMirrorMarks = 4096;

        private readonly object _mirrorGate = new object();
        private readonly Queue<PatientLoadMirrorEvent> _mirrorQueue = new Queue<PatientLoadMirrorEvent>();
        private readonly HashSet<string> _mirrorMarks = new HashSet<string>(StringComparer.Ordinal);
        private bool _mirrorDraining;
        private long _mirrorSent;
        private long _mirrorDropped;
        private long _mirrorQueueCleared;
        // A loss marker's inner retry can clear the in-memory lost count before the outer
        // event reports that the write is healthy again. Preserve that mirror once so a
        // downstream observer cannot infer "none" from a newly zero controller count.
        private AuditRecord _pendingLossMirror;

        internal string Start(string source, out bool written)
        {
            AuditRecord record;
            AuditRecord lossMirror;
            string id;

            lock (_gate)
            {
                id = Guid.NewGuid().ToString("N");
                // Ids are only added, never removed, so the set holds every load started by this
                // instance.
                _issuedLoadIds.Add(id);

                record = NewRecord("load_started", PatientLoadAuditCodes.Source(source), id, "pending", "load_requested", null);

                // The write happens while _gate is still held, so records land in the file in the
                // same order the ids were issued.
                written = AppendLocked(record);
                // Taken in the same critical section as the write, so the marker is mirrored by
                // the same call that caused it to be written, and by no other.
                lossMirror = TakePendingLossMirrorLocked();
            }

            // Both locks released. Fan out in write order — any recovery marker this
            // event cleared ahead of itself, then the start.
            MirrorOutsideGate(lossMirror);
            MirrorOutsideGate(record);
            return id;
        }

        internal bool Append(
            string eventName,
            string loadId,
            string source,
            string outcome,
            string reason,
            string relatedLoadId = null,
            PatientLoadContext? context = null,
            long? durationMs = null)
        {
            AuditRecord record;
            AuditRecord lossMirror;
            bool written;
            lock (_gate)
            {
                // A related id is kept only if this instance issued it through Start. Anything
                // else, including an id from another journal or process, is written as null.
                string sanitizedLoadId = relatedLoadId is not null && _issuedLoadIds.Contains(relatedLoadId) ? relatedLoadId : null;
                record = NewRecord(
                    eventName,
                    PatientLoadAuditCodes.Source(source),
                    loadId,
                    eventName == "load_finished" ?
                        PatientLoadAuditCodes.TerminalOutcome(outcome) :
                        PatientLoadAuditCodes.Outcome(outcome),
                    PatientLoadAuditCodes.Reason(reason),
                    sanitizedLoadId,
                    context: context,
                    durationMs: durationMs);
                written = AppendLocked(record);
                lossMirror = TakePendingLossMirrorLocked();
            }

            MirrorOutsideGate(lossMirror);
            MirrorOutsideGate(record);
            return written;
        }

        /// <summary>Additive health marker. It has no patient load identifier and
        /// is never related to a selected, started, or terminal load.</summary>
        public bool HostEvent(
            string source,
            string outcome,
            string reason,
            PatientLoadContext? context = null)
        {
            AuditRecord record;
            AuditRecord lossMirror;
            bool written;

            lock (_gate)
            {
                record = NewRecord(
                    "host_event",
                    PatientLoadAuditCodes.Source(source),
                    null,
                    PatientLoadAuditCodes.Outcome(outcome),
                    PatientLoadAuditCodes.Reason(reason),
                    null,
                    context: context);

                written = AppendLocked(record);
                lossMirror = TakePendingLossMirrorLocked();
            }

            MirrorOutsideGate(lossMirror);
            MirrorOutsideGate(record);
            return written;
        }

        // Called under the journal lock; takes the pending loss marker exactly once.
        private AuditRecord TakePendingLossMirrorLocked()
        {
            AuditRecord pending = _pendingLossMirror;
            _pendingLossMirror = null;
            return pending;
        }

        private void MirrorOutsideGate(AuditRecord? record)
        {
            // The cast forces a reference null check instead of the record's generated equality
            // operator. Checking for a missing observer first avoids building the copy when
            // fan-out is off.
            if ((object)record is null || _mirror is null) return;
            if (!PatientLoadMirrorPolicy.ShouldMirror(record.Event, record.Reason)) return;

            // The patient reference and identity kind never leave the journal.
            var mirrored = new PatientLoadMirrorEvent(
                record.Event,
                record.Source,
                record.LoadId,
                record.Outcome,
                record.Reason,
                record.RelatedLoadId,
                record.ClinicalSystem,
                record.OrganizationId,
                record.IngressMode,
                record.Route,
                record.DurationMs);

            lock (_mirrorGate)
            {
                // Terminal dedupe is the MIRROR'S guarantee, not just a consumer
                // courtesy. Keyed on (LoadId, Event, Reason), so a DISTINCT reason
                // for the same load still gets through. Bounded, so it cannot grow
                // without limit over a host's lifetime.
                if (record.LoadId is not null &&
                    !_mirrorMarks.Add(record.LoadId + "|" + record.Event + "|" + record.Reason)) return;

                // The set is cleared after the add, so it may briefly hold MaxMirrorMarks + 1
                // entries. After a clear, a repeated terminal event for an old load can pass
                // through once more.
                if (_mirrorMarks.Count > MaxMirrorMarks) _mirrorMarks.Clear();

                // Mirroring must not be able to grow memory without limit either.
                if (_mirrorQueue.Count >= MaxMirrorQueueDepth) { _mirrorDropped++; return; }

                _mirrorQueue.Enqueue(mirrored);

                // Only the caller that finds no drain running schedules one. Everyone else just
                // enqueues and relies on the drain already in flight to pick the item up.
                if (_mirrorDraining) return;
                _mirrorDraining = true;
            }

            // UnsafeQueueUserWorkItem does not flow the caller's execution context,
            // so the drain never inherits it.
            try
            {
                // The static lambda takes the journal as state, so nothing from the calling frame
                // is captured.
                System.Threading.ThreadPool.UnsafeQueueUserWorkItem(static state => ((PatientLoadJournal)state!).DrainMirror(), this);
            }
            catch (Exception ex)
            {
                // The audit file already owns the durable event. Do not leave the
                // mirror claiming a drain that will never run.
                long discarded;
                lock (_mirrorGate)
                {
                    // Everything waiting is discarded, not just this event, because no drain is
                    // left to deliver it. It is counted as cleared rather than dropped.
                    discarded = _mirrorQueue.Count;
                    _mirrorQueueCleared += discarded;
                    _mirrorQueue.Clear();
                    _mirrorDraining = false;
                }
                Log.Warning("[PatientLoadJournal] mirror drain refused by the thread pool; {Cleared} queued line(s) discarded exceptionType={ExceptionType}",
                    discarded, ex.GetType().Name);
            }
        }

        private void DrainMirror()
        {
            while (true)
            {
                // The observer is re-read on every pass, so reassigning Mirror takes effect
                // between two deliveries.
                Action<PatientLoadMirrorEvent> sink = _mirror;
                PatientLoadMirrorEvent next;

                lock (_mirrorGate)
                {
                    // A null observer discards whatever is still queued. Clearing _mirrorDraining
                    // under the same lock as the empty check means the next enqueue always sees no
                    // drain and schedules a new one.
                    if (sink is null || _mirrorQueue.Count == 0)
                    {
                        _mirrorQueue.Clear();
                        _mirrorDraining = false;
                        return;
                    }
                    next = _mirrorQueue.Dequeue();
                }

                try
                {
                    sink(next);
                    // Counted only when the observer returns normally. A throwing delivery is
                    // neither sent nor dropped.
                    lock (_mirrorGate) _mirrorSent++;
                }
                catch (Exception ex)
                {
                    // Type only, deliberately. The exception message of an observer
                    // fault can carry detail, and detail can carry the clinical values
                    // this channel exists to move carefully. The audit file is already
                    // safe — the journal write happened before this delivery, always.
                    Log.Debug("[PatientLoadJournal] mirror sink threw exceptionType={ExceptionType}", ex.GetType().Name);
                }
            }
        }

        private static AuditRecord NewRecord(
            string eventName,
            string source,
            string loadId,
            string outcome,
            string reason,
            string? relatedLoadId,
            long lostEventCount = 0,
            long writeFailureCount = 0,
            PatientLoadContext? context = null,
            long? durationMs = null)
            => new AuditRecord(
                eventName,
                DateTimeOffset.UtcNow,
                Environment.ProcessId,
                BuildIdentity,
                source,
                loadId,
                outcome,
                reason,
                relatedLoadId,
                lostEventCount,
                writeFailureCount,
                PatientRef: context?.PatientRef,
                IdentityKind: context?.IdentityKind,
                ClinicalSystem: context?.ClinicalSystem,
                OrganizationId: context?.OrganizationId,
                IngressMode: context?.IngressMode,
                Route: context?.Route,
                DurationMs: durationMs);

        /// <summary>
        /// Runs only under _gate, so marker and record are written back to back with no other
        /// writer between them.
        /// </summary>
        private bool AppendLocked(AuditRecord record)
        {
            // Before the pending record, write a loss marker for any events that
            // were lost since the last successful write.
            if (_unreportedLoss > 0)
            {
                // Example: two appends fail in a row, then one succeeds. The failure and lost
                // counts both reach 2, and this marker is written with lost_event_count 2 and
                // write_failure_count 2, just before the record that recovered.
                var lossRecord = NewRecord(
                    "audit_loss",
                    "audit",
                    null,
                    "failed",
                    "journal_write_failed",
                    null,
                    _unreportedLoss,
                    _failedWrites);

                // When the marker cannot be written, the pending record is not attempted at all.
                // It is counted lost too, so the file never shows a record after a gap without a
                // marker saying how much was lost before it.
                if (!TryWrite(lossRecord))
                {
                    RecordLostEvent();
                    return false;
                }

                // Cleared only after the marker itself is on disk. If the marker write fails, the
                // count keeps growing and the next append retries a marker carrying the larger
                // total.
                _unreportedLoss = 0;
                // Stashed for the caller to mirror after the lock is released. Only one marker can
                // be written per append, so a single slot is enough, and the take that follows
                // clears it.
                _pendingLossMirror = lossRecord;
            }

            if (TryWrite(record)) return true;

            RecordLostEvent();
            return false;
        }

        private bool TryWrite(AuditRecord record)
        {
            try
            {
                // AuditRecord contains no arbitrary Exception/TargetSite/StackTrace
                // fields. Never serialize exception objects or foreign messages.
                _appendLine(JsonSerializer.Serialize(record));
                // Set under _gate by every caller, so a success after failures flips it back
                // before the marker slot is checked.
                _lastWriteSucceeded = true;
                return true;
            }
            catch (Exception)
            {
                // Counts every failed attempt, marker writes included. The count is never reset,
                // so it can exceed the number of lost events.
                _failedWrites++;
                _lastWriteSucceeded = false;
                // Intentionally do not log the exception object: exception messages,
                // StackTrace and TargetSite carry foreign paths or script detail.
                return false;
            }
        }

        private void RecordLostEvent()
        {
            _lostEvents++;
            _unreportedLoss++;
            // Do not log patient fields or exception contents from the critical path.
        }

        private static void AppendDurably(string path, string line)
        {
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            // The file is opened and closed for each line, so no handle is held between writes.
            // FileShare.Read lets ReadSnapshot open it at the same time.
            using var stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Read, 4096, FileOptions.WriteThrough);
            // One object per line with a trailing newline gives the JSON Lines layout that
            // ReadSnapshot splits on.
            var bytes = Encoding.UTF8.GetBytes(line + "\n");
            stream.Write(bytes, 0, bytes.Length);
            // WriteThrough plus a flush to disk means a normal return is the durability the sink
            // contract asks for.
            stream.Flush(flushToDisk: true);
        }

        // A snapshot is a pure fold over already-read lines, with no dependence on how
        // or whether the file was opened. Splitting the two lets the test suite exercise
        // this function directly instead of only through one caller's read implementation.
        public static PatientLoadAuditSnapshot ReadSnapshot(string path)
        {
            var snapshot = new PatientLoadAuditSnapshot();

            try
            {
                // FileShare.ReadWrite lets the read coexist with an open append handle.
                using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using var reader = new StreamReader(stream, Encoding.UTF8, detectEncodingFromByteOrderMarks: true);
                string line;
                while ((line = reader.ReadLine()) is not null) snapshot.ReadLine(line);
            }
            catch (Exception)
            {
                // Lines already folded before the failure stay in the snapshot. ReadFailed marks
                // it as possibly incomplete rather than empty.
                snapshot.ReadFailed = true;
            }
            return snapshot;
        }

        public static PatientLoadAuditSnapshot ReadSnapshot(IEnumerable<string> lines)
        {
            var snapshot = new PatientLoadAuditSnapshot();

            try
            {
                foreach (string? line in lines) snapshot.ReadLine(line);
            }
            catch (Exception)
            {
                // A throwing enumerator is handled the same way as a file read error: the partial
                // fold is kept and flagged.
                snapshot.ReadFailed = true;
            }
            return snapshot;
        }

        private sealed record AuditRecord(
            string Event,
            DateTimeOffset Utc,
            int ProcessId,
            string Build,
            string Source,
            string? LoadId,
            string Outcome,
            string Reason,
            string? RelatedLoadId,
            long LostEventCount = 0,
            long WriteFailureCount = 0,
            string? PatientRef = null,
            string? IdentityKind = null,
            string? ClinicalSystem = null,
            string? OrganizationId = null,
            string? IngressMode = null,
            string? Route = null,
            long? DurationMs = null)
        {
            /// <summary>
            /// JSON names are fixed here so the file layout does not depend on the C# property
            /// names.
            /// </summary>
            [JsonPropertyName("event")] public string Event { get; init; } = Event;
            [JsonPropertyName("utc")] public DateTimeOffset Utc { get; init; } = Utc;
            [JsonPropertyName("process_id")] public int ProcessId { get; init; } = ProcessId;
            [JsonPropertyName("build")] public string Build { get; init; } = Build;
            [JsonPropertyName("source")] public string Source { get; init; } = Source;
            [JsonPropertyName("load_id")] public string? LoadId { get; init; } = LoadId;
            [JsonPropertyName("outcome")] public string Outcome { get; init; } = Outcome;
            [JsonPropertyName("reason")] public string Reason { get; init; } = Reason;
            [JsonPropertyName("related_load_id")] public string? RelatedLoadId { get; init; } = RelatedLoadId;
            [JsonPropertyName("lost_event_count")] public long LostEventCount { get; init; } = LostEventCount;
            [JsonPropertyName("write_failure_count")] public long WriteFailureCount { get; init; } = WriteFailureCount;
            /// <summary>
            /// Context fields are omitted when null, so host events and loss markers carry no
            /// patient keys at all.
            /// </summary>
            [JsonPropertyName("patient_ref")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? PatientRef { get; init; } = PatientRef;
            [JsonPropertyName("identity_kind")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? IdentityKind { get; init; } = IdentityKind;
            [JsonPropertyName("clinical_system")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? ClinicalSystem { get; init; } = ClinicalSystem;
            [JsonPropertyName("organization_id")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? OrganizationId { get; init; } = OrganizationId;
            [JsonPropertyName("ingress_mode")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? IngressMode { get; init; } = IngressMode;
            [JsonPropertyName("route")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? Route { get; init; } = Route;
            [JsonPropertyName("duration_ms")][JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public long? DurationMs { get; init; } = DurationMs;
        }
    }
}
