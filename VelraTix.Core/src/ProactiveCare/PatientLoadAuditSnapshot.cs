/*
 * Builds a support summary from an audit log read one JSON line at a time through ReadLine,
 * keeping only load IDs, coded outcomes and reasons, and counters. The first valid line fixes the
 * process ID and build, and later lines must match them. Lines that fail to parse or validate
 * increase MalformedLineCount. The properties compare the started, finished, progressed and
 * followed-up ID sets to report pending loads, orphans and integrity warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// A bounded local-audit projection used by the operator support bundle.
/// It reduces the audit to classifications, counts and pending load IDs;
/// request IDs, clinical values and URLs are never retained or exposed by
/// this object.
/// </summary>
public sealed class PatientLoadAuditSnapshot
{
    /// <summary>
    /// The comparison is ordinal, so IDs that differ only in letter case are counted as separate
    /// loads.
    /// </summary>
    private readonly HashSet<string> _started = new(StringComparer.Ordinal);
    private readonly HashSet<string> _finished = new(StringComparer.Ordinal);
    private readonly HashSet<string> _progressed = new(StringComparer.Ordinal);
    private readonly HashSet<string> _followedUp = new(StringComparer.Ordinal);
    /// <summary>
    /// Keyed by the terminal outcome and reason, so CountFinished can sum over all reasons for one
    /// outcome.
    /// </summary>
    private readonly Dictionary<(string Outcome, string Reason), int> _terminalCounts = new();
    private readonly Dictionary<string, int> _followupCounts = new(StringComparer.Ordinal);
    private readonly Dictionary<string, int> _hostEventCounts = new(StringComparer.Ordinal);
    private int? _processId;
    private string? _build;

    public int StartedLoadCount => _started.Count;
    public int FinishedLoadCount => _finished.Count;
    /// <summary>
    /// IDs that started but never finished. For example, started {a,b,c} and finished {b} gives
    /// [a,c].
    /// </summary>
    public IReadOnlyList<string> PendingLoadIds => _started.Except(_finished).OrderBy(id => id).ToArray();
    /// <summary>
    /// The orphan counts are finished, progressed or followed-up IDs that have no matching
    /// load_started line.
    /// </summary>
    public int OrphanFinishedCount => _finished.Except(_started).Count();
    public int OrphanProgressCount => _progressed.Except(_started).Count();
    public int OrphanFollowupCount => _followedUp.Except(_started).Count();
    public int CountFollowups(string reason) => _followupCounts.GetValueOrDefault(PatientLoadAuditCodes.Reason(reason));
    public int HostEventCount => _hostEventCounts.Values.Sum();
    public int CountHostEvents(string reason) => _hostEventCounts.GetValueOrDefault(PatientLoadAuditCodes.Reason(reason));
    public int MalformedLineCount { get; private set; }
    public int DuplicateLifecycleCount { get; private set; }
    public int UnclassifiedEventCount { get; private set; }
    public long ReportedLostEventCount { get; private set; }
    public int? ProcessId => _processId;
    public string? Build => _build;
    public bool ReadFailed { get; internal set; }
    /// <summary>
    /// Any single nonzero counter, any orphan, or a failed read is enough to raise the warning.
    /// </summary>
    public bool HasIntegrityWarnings => ReadFailed || MalformedLineCount > 0
        || DuplicateLifecycleCount > 0 || UnclassifiedEventCount > 0
        || ReportedLostEventCount > 0 || OrphanFinishedCount > 0
        || OrphanProgressCount > 0 || OrphanFollowupCount > 0;

    /// <summary>
    /// The outcome passes through TerminalOutcome and the reason through Reason, matching how
    /// load_finished lines were stored. With no reason given, the counts for every reason under
    /// that outcome are summed.
    /// </summary>
    public int CountFinished(string outcome, string? reason = null)
    {
        var safeOutcome = PatientLoadAuditCodes.TerminalOutcome(outcome);
        if (reason is not null)
            return _terminalCounts.GetValueOrDefault((safeOutcome, PatientLoadAuditCodes.Reason(reason)));
        return _terminalCounts
            .Where(pair => pair.Key.Outcome == safeOutcome)
            .Sum(pair => pair.Value);
    }

    /// <summary>
    /// Each line must carry event, process_id and build. Any missing property, wrong JSON type or
    /// FormatException falls to the catch below.
    /// </summary>
    internal void ReadLine(string line)
    {
        if (string.IsNullOrWhiteSpace(line))
            return;
        // Records whether an earlier line already fixed the identity, so a failing line cannot
        // leave behind an identity it set itself.
        var hadIdentity = _processId.HasValue;
        try
        {
            using var document = JsonDocument.Parse(line);
            var root = document.RootElement;
            var eventName = root.GetProperty("event").GetString();
            var processId = root.GetProperty("process_id").GetInt32();
            var build = root.GetProperty("build").GetString();
            if (processId <= 0 || string.IsNullOrWhiteSpace(build) ||
                build == "unknown")
            {
                throw new FormatException();
            }
            // A line from a different process or build is counted as malformed and changes
            // nothing.
            if ((_processId.HasValue && _processId.Value != processId) ||
                (_build is not null && !string.Equals(_build, build, StringComparison.Ordinal)))
            {
                throw new FormatException();
            }
            _processId ??= processId;
            _build ??= build;

            // Loss reports add up. For example, lines reporting 3 and 4 lost events give 7. A
            // count of zero or less is rejected.
            if (eventName == "audit_loss")
            {
                var lost = root.GetProperty("lost_event_count").GetInt64();
                if (lost <= 0)
                    throw new FormatException();
                ReportedLostEventCount += lost;
                return;
            }
            // Host events carry no load_id, so they are counted by reason only.
            if (eventName == "host_event")
            {
                var rawHostReason = root.GetProperty("reason").GetString();
                var hostReason = PatientLoadAuditCodes.Reason(rawHostReason);
                if (hostReason == "unclassified")
                    UnclassifiedEventCount++;
                _hostEventCounts[hostReason] = _hostEventCounts.GetValueOrDefault(hostReason) + 1;
                return;
            }

            // The load ID must be a 32-digit hex GUID with no separators.
            var id = root.GetProperty("load_id").GetString();
            if (!Guid.TryParseExact(id, "N", out _))
                throw new FormatException();
            var outcome = PatientLoadAuditCodes.Outcome(root.GetProperty("outcome").GetString());
            var reason = PatientLoadAuditCodes.Reason(root.GetProperty("reason").GetString());
            // A line with an unclassified source, outcome or reason is still recorded in the sets
            // below, but it is also counted once here.
            if (PatientLoadAuditCodes.Source(root.GetProperty("source").GetString()) == "unclassified" ||
                outcome == "unclassified" || reason == "unclassified")
            {
                UnclassifiedEventCount++;
            }
            switch (eventName)
            {
                case "load_started":
                    if (!_started.Add(id!))
                        DuplicateLifecycleCount++;
                    break;
                case "load_finished":
                    // A repeated finish is flagged as a duplicate, yet it still adds to the
                    // terminal counts.
                    if (!_finished.Add(id!))
                        DuplicateLifecycleCount++;
                    _terminalCounts[(PatientLoadAuditCodes.TerminalOutcome(outcome), reason)] =
                        _terminalCounts.GetValueOrDefault((PatientLoadAuditCodes.TerminalOutcome(outcome), reason)) + 1;
                    break;
                case "load_progress":
                    // Progress and followup lines are not checked for duplicates. Followups add
                    // one to their reason count on every line.
                    _progressed.Add(id!);
                    break;
                case "load_followup":
                    _followedUp.Add(id!);
                    _followupCounts[reason] = _followupCounts.GetValueOrDefault(reason) + 1;
                    break;
                default:
                    throw new FormatException();
            }
        }
        catch (Exception)
        {
            // Clears an identity set by this same failing line, so the next valid line can fix it.
            if (!hadIdentity)
            {
                _processId = null;
                _build = null;
            }
            MalformedLineCount++;
        }
    }
}
