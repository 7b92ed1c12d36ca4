using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.SharedPlatformLibrary.RisingRisk;

/// <summary>
/// Thread-safe interaction accumulator for the Proactive Care **Alert** overlay.
/// Mirror of <see cref="NeedsRiskNoticeInteractionAccumulator"/>:
/// one instance per overlay open, fed the overlay's JavaScript <c>Telemetry</c>
/// stream by the host bridge, rolled up once at close/MRT/host-close into a
/// <see cref="ProactiveAlertInteractionReport"/>.
///
/// <para>Events arrive already renamed by the host bridge: <c>alert_*</c> →
/// area Alert, <c>nrn_*</c> → Card.</para>
///
/// <para><b>Counter semantics are preserved, not redefined:</b> the Card inside
/// the overlay stays a card. <c>nrn_triage_*</c> survive as the test-
/// classification decomposition of the Card's triage route. Alert-area opens
/// (<c>why_patient</c>, <c>why_service</c>, <c>service_picked</c>,
/// <c>review_opened</c>, <c>external_opened</c> and
/// <c>service_link_opened</c>) are counted separately from the Card's
/// counters.</para>
///
/// <para>Privacy: no service names / URLs / codes / identifiers — scalars are
/// flags, ms, clamped depths and counts. Text selection is recorded as counts
/// and character lengths only, never the selected text itself. Hover dwells
/// are render signals, never counted as reads.</para>
/// </summary>
public sealed class ProactiveAlertInteractionAccumulator
{
    // Caps mirror NRN's byte-budget ladder (raw events first).
    public const int RawEventCap = 400;
    public const int ChoicePathCap = 32;
    public const int InfoWhichCap = 16;
    public const int RegionCap = 64;

    /// <summary>
    /// Alert-area hover-gap regions are namespaced <c>alert_&lt;region&gt;</c>
    /// so they never collide with Card regions in the shared dwell dictionary.
    /// </summary>
    public const string AlertRegionPrefix = "alert_";

    private readonly Stopwatch _open = Stopwatch.StartNew();
    private readonly System.DateTimeOffset _openedAt;
    private readonly long _startOffsetMs;
    private readonly string _flowId;
    private readonly string _cohort;
    private readonly string _clinicalSystem;
    private readonly string _clinicianRole;
    private readonly string _velraTixVersion;
    private readonly string _practiceId;
    private readonly object _gate = new();

    private int _eventCount;
    private bool _compacted;                 // compaction already dropped the swarm
    private bool _truncated;
    private int _emitted;                    // Interlocked flag; 1 = End emitted

    // Card (nrn_*) counters — test-classification decomposition preserved.
    private long? _timeToDecisionMs;
    private long? _modalOpenedMs;
    private bool _cardOpened;
    private long _cardOpenMs;
    private bool _infoOpened;
    private readonly List<string> _infoWhich = new();
    private string _confirmResult;
    private string _reasonTag;
    private long _idleMs;
    private long _blurMs;
    private int _scrollCount;
    private int _scrollMaxDepth;
    private readonly Dictionary<string, (long Ms, int Count)> _dwell = new(StringComparer.Ordinal);
    private readonly Dictionary<string, int> _selectText = new(StringComparer.Ordinal);
    private readonly List<string> _choicePath = new();
    private readonly List<ProactiveAlertInteractionEvent> _events = new();

    // Alert area counters (why_patient / why_service / service_picked /
    // review_opened / external_opened / service_link_opened).
    private long _alertIdleMs;
    private long _alertBlurMs;
    private int _alertScrollCount;
    private int _alertScrollMaxDepth;
    private readonly Dictionary<string, int> _alertOpens = new(StringComparer.Ordinal);

    public ProactiveAlertInteractionAccumulator(string flowId, string cohort, string clinicalSystem,
        string clinicianRole, string velraTixVersion, string practiceId, string odsCode,
        System.DateTimeOffset? openedAt = null)
    {
        _flowId = flowId ?? string.Empty;
        _cohort = cohort ?? string.Empty;
        _clinicalSystem = clinicalSystem ?? string.Empty;
        _clinicianRole = clinicianRole ?? string.Empty;
        _velraTixVersion = velraTixVersion ?? string.Empty;
        _practiceId = practiceId ?? string.Empty;
        _openedAt = openedAt ?? System.DateTimeOffset.UtcNow;
        // When an earlier openedAt is passed, elapsed time starts from the real gap, never
        // negative. Opened 1500 ms ago means ElapsedMs reads 1500 at construction.
        _startOffsetMs = openedAt is null
            ? 0
            : System.Math.Max(0L, (long)(System.DateTimeOffset.UtcNow - openedAt.Value).TotalMilliseconds);
        _odsCode = odsCode ?? string.Empty;
    }

    private readonly string _odsCode;

    private long ElapsedMs => _startOffsetMs + _open.ElapsedMilliseconds;

    public string FlowId => _flowId;

    public int EventCount
    {
        get { lock (_gate) return _eventCount; }
    }

    public int RawEventCount
    {
        get { lock (_gate) return _events.Count; }
    }

    public bool Truncated
    {
        get { lock (_gate) return _truncated; }
    }

    public bool Emitted => Volatile.Read(ref _emitted) == 1;

    /// <summary>
    /// Ingest one renamed Telemetry event from the host bridge. Unknown event
    /// names still count (capped) but do not grow the summary.
    /// </summary>
    public void Record(string name, JsonElement? payload)
    {
        var safeName = TokenOrOther(name);
        lock (_gate)
        {
            if (Emitted)
                return;

            _eventCount++;
            // The page's own ms_since_open wins; the local stopwatch is used only when the payload
            // lacks it or it does not parse as an integer.
            var ms = ReadLong(payload, "ms_since_open") ?? ElapsedMs;
            var region = TokenOrNull(ReadString(payload, "region"));
            // Alert hover-gap regions live in their own namespace so they
            // never collide with Card regions in the shared dwell dictionary.
            if (safeName.StartsWith(AlertRegionPrefix, System.StringComparison.Ordinal))
                region = AlertRegion(region);
            string detail = null;

            switch (safeName)
            {
                // ---- Alert-area hover gaps: render signals, never reads ----
                case AlertHover:
                {
                    var gap = System.Math.Max(0L, ReadLong(payload, "ms") ?? 0L);
                    // A missing or non-token region buckets as "alert_other", never as the Card's
                    // "other".
                    AddDwell(region ?? AlertRegion(Other), gap);
                    detail = gap.ToString(CultureInfo.InvariantCulture);
                    break;
                }
                case AlertFocus:
                    detail = TokenOrNull(ReadString(payload, "by"));
                    break;
                // ---- Alert-area select: COUNTS + bounded LENGTHS only ----
                // Never the selected text itself.
                case AlertSelectText:
                {
                    var regionKey = region ?? AlertRegion(Other);
                    // New region keys stop at RegionCap distinct entries; keys already present
                    // keep counting. Alert and Card selections share this map, told apart only by
                    // the alert_ prefix.
                    if (_selectText.Count < RegionCap || _selectText.ContainsKey(regionKey))
                        _selectText[regionKey] = _selectText.GetValueOrDefault(regionKey) + 1;
                    var chs = System.Math.Max(0L, ReadLong(payload, "chars") ?? 0L);
                    detail = chs.ToString(CultureInfo.InvariantCulture);
                    break;
                }
                case AlertIdle:
                    _alertIdleMs += System.Math.Max(0L, ReadLong(payload, "ms") ?? 0L);
                    break;
                case AlertWindowFocus:
                    _alertBlurMs += System.Math.Max(0L, ReadLong(payload, "ms_away") ?? 0L);
                    break;
                case AlertScroll:
                case AlertScrollDepth:
                {
                    // Depth is clamped to 0..100 before the max, so a stray 250 reports as 100 and
                    // a negative value as 0.
                    var depth = (int)System.Math.Clamp(ReadLong(payload, "depth") ?? 0L, 0L, 100L);
                    _alertScrollCount++;
                    _alertScrollMaxDepth = System.Math.Max(_alertScrollMaxDepth, depth);
                    detail = depth.ToString(CultureInfo.InvariantCulture);
                    break;
                }
                // ---- Alert-area opens (opened-from-alert) ----
                // Toggles count only when opened; service_picked, review_opened
                // (detail carries the tab), external_opened and
                // service_link_opened each count one open.
                case WhyPatientToggled:
                    // The detail is always "true" or "false", never the raw payload, and only an
                    // open (true) counts.
                    detail = ReadBool(payload, "open") ? "true" : "false";
                    if (detail == "true") AddAlertOpen("why_patient");
                    break;
                // Legacy why_service toggle and More-details toggle: both keep
                // bucketing as why_service / why_patient opens.
                case WhyServiceToggled:
                    detail = ReadBool(payload, "open") ? "true" : "false";
                    if (detail == "true") AddAlertOpen("why_service");
                    break;
                case MoreDetailsToggled:
                    detail = ReadBool(payload, "open") ? "true" : "false";
                    if (detail == "true")
                        AddAlertOpen(TokenOrNull(ReadString(payload, "which")) == "service" ? "why_service" : "why_patient");
                    break;
                case ServicePicked:
                case ServiceSelected:
                    AddAlertOpen("service_picked");
                    break;
                case ReviewOpened:
                    AddAlertOpen("review_opened");
                    detail = TokenOrNull(ReadString(payload, "tab"));
                    break;
                case ExternalOpened:
                    AddAlertOpen("external_opened");
                    break;
                case ServiceLinkOpened:
                    AddAlertOpen("service_link_opened");
                    break;
                // ---- MRT area ----
                case NrnOpened:
                    // Only the first nrn_opened sets the modal time; later re-opens keep it.
                    if (_modalOpenedMs is null) _modalOpenedMs = ms;
                    detail = TokenOrNull(ReadString(payload, "trigger"));
                    break;
                // ---- Card area: hover gaps + scroll + select + idle/focus ----
                case NrnHover:
                {
                    var gap = System.Math.Max(0L, ReadLong(payload, "ms") ?? 0L);
                    AddDwell(region ?? Other, gap);
                    detail = gap.ToString(CultureInfo.InvariantCulture);
                    break;
                }
                case NrnScroll:
                {
                    var depth = (int)System.Math.Clamp(ReadLong(payload, "depth") ?? 0L, 0L, 100L);
                    _scrollCount++;
                    _scrollMaxDepth = System.Math.Max(_scrollMaxDepth, depth);
                    detail = depth.ToString(CultureInfo.InvariantCulture);
                    break;
                }
                // ---- text SPAN (read depth): COUNTS + bounded
                // CHARACTER LENGTHS only — never the selected text.
                case NrnSelectText:
                {
                    var regionKey = region ?? Other;
                    if (_selectText.Count < RegionCap || _selectText.ContainsKey(regionKey))
                        _selectText[regionKey] = _selectText.GetValueOrDefault(regionKey) + 1;
                    var chs = System.Math.Max(0L, ReadLong(payload, "chars") ?? 0L);
                    detail = chs.ToString(CultureInfo.InvariantCulture);
                    break;
                }
                case NrnIdle:
                    _idleMs += System.Math.Max(0L, ReadLong(payload, "ms") ?? 0L);
                    break;
                case NrnWindowFocus:
                    _blurMs += System.Math.Max(0L, ReadLong(payload, "ms_away") ?? 0L);
                    break;
                // ---- Card depth modifiers ----
                case NrnCardExpanded:
                    _cardOpened = true;
                    break;
                case NrnCardCollapsed:
                    // Open time accrues per collapse from ms_open, so a card expanded and never
                    // collapsed adds nothing here.
                    _cardOpenMs += System.Math.Max(0L, ReadLong(payload, "ms_open") ?? 0L);
                    break;
                case NrnInfoOpened:
                    _infoOpened = true;
                    var which = TokenOrNull(ReadString(payload, "which"));
                    // Non-token names are dropped, and after InfoWhichCap entries InfoOpened still
                    // flips but the list stops growing.
                    if (which is not null && _infoWhich.Count < InfoWhichCap)
                        _infoWhich.Add(which);
                    detail = which;
                    break;
                case NrnFocus:
                    detail = TokenOrNull(ReadString(payload, "by"));
                    break;
                case NrnClosed:
                    detail = TokenOrNull(ReadString(payload, "how"));
                    break;
                // ---- test-classification decomposition ----
                case NrnTriageConfirmed:
                    _confirmResult = "confirmed";
                    break;
                case NrnTriageSwitchedToJoy:
                    _confirmResult = "switched_to_joy";
                    break;
                case NrnTriageCancelled:
                    _confirmResult = "cancelled";
                    break;
                case NrnReasonSaved:
                    // The tag is lowercased before the token check, so "Cost" is kept as "cost"
                    // while text with spaces or punctuation becomes null.
                    _reasonTag = TokenOrNull(ReadString(payload, "reason_tag")?.ToLowerInvariant());
                    detail = _reasonTag;
                    break;
            }

            // The path records choice events in arrival order, duplicates included, up to
            // ChoicePathCap entries.
            if (ChoiceEvents.Contains(safeName) && _choicePath.Count < ChoicePathCap)
                _choicePath.Add(safeName);
            if (DecisionEvents.Contains(safeName))
                _timeToDecisionMs ??= ms;

            Append(new ProactiveAlertInteractionEvent(safeName, ms, region, detail));
        }
    }

    /// <summary>
    /// Roll up the accumulator into the host-emittable report. Call exactly
    /// once (close button / MRT / host-close paths). Returns null if already
    /// emitted.
    /// </summary>
    public ProactiveAlertInteractionReport End(string outcome)
    {
        // The flag is set before taking the gate, so a second End returns null at once and a
        // racing Record sees Emitted inside its own lock and returns.
        if (Interlocked.Exchange(ref _emitted, 1) == 1)
            return null;

        lock (_gate)
        {
            var endMs = ElapsedMs;
            var outcomeWord = TokenOrOther(outcome);
            var report = new ProactiveAlertInteractionReport(
                FlowId: _flowId,
                Cohort: _cohort,
                ClinicalSystem: _clinicalSystem,
                ClinicianRole: _clinicianRole,
                VelraTixVersion: _velraTixVersion,
                PracticeId: _practiceId,
                OdsCode: _odsCode,
                AlertOpenedAt: _openedAt.ToUniversalTime().ToString("O", CultureInfo.InvariantCulture),
                TotalMs: endMs,
                Outcome: outcomeWord,
                TimeToDecisionMs: _timeToDecisionMs
                    ?? (DecisionOutcomes.Contains(outcomeWord) ? (long?)endMs : null),
                ChoicePath: _choicePath.ToArray(),
                DwellByRegion: _dwell.ToDictionary(pair => pair.Key,
                    pair => new ProactiveAlertRegionDwell(pair.Value.Ms, pair.Value.Count), StringComparer.Ordinal),
                CardOpened: _cardOpened,
                CardOpenMs: _cardOpenMs,
                InfoOpened: _infoOpened,
                InfoWhich: _infoWhich.ToArray(),
                ConfirmResult: _confirmResult,
                ReasonTag: _reasonTag,
                SelectTextByRegion: new Dictionary<string, int>(_selectText, StringComparer.Ordinal),
                IdleMs: _idleMs,
                BlurMs: _blurMs,
                ScrollCount: _scrollCount,
                ScrollMaxDepth: _scrollMaxDepth,
                ModalOpenedMs: _modalOpenedMs,
                AlertIdleMs: _alertIdleMs,
                AlertBlurMs: _alertBlurMs,
                AlertScrollCount: _alertScrollCount,
                AlertScrollMaxDepth: _alertScrollMaxDepth,
                AlertOpens: new Dictionary<string, int>(_alertOpens, StringComparer.Ordinal),
                EventCount: _eventCount,
                Truncated: _truncated,
                Events: _events.ToArray());
            // Cap runs on the finished record, so every scalar above is already filled before any
            // list is dropped.
            return Cap(report);
        }
    }

    // ------------------------------------------------------------ helpers ---

    /// <summary>
    /// Underlying transport class of a row/close ended_by ("skipped" /
    /// "no_action" / "closed" / "host:&lt;reason&gt;" / a bare alert
    /// outcome echoed at close) — the terminal outcome event's word.
    /// </summary>
    public static string OutcomeWord(string endedBy)
    {
        // Null, empty or whitespace input gives "other". Prefixes are matched in this order and
        // map to fixed words, e.g. "skipped:timer" gives "ignored" and "host:shutdown" gives
        // "host_closed".
        if (string.IsNullOrWhiteSpace(endedBy))
            return Other;
        if (endedBy.StartsWith("skipped:", System.StringComparison.Ordinal))
            return Ignored;
        if (endedBy.StartsWith("no_action:", System.StringComparison.Ordinal))
            return NoAction;
        if (endedBy.StartsWith("closed:", System.StringComparison.Ordinal) || endedBy == "close_window")
            return Closed;
        if (endedBy.StartsWith("host:", System.StringComparison.Ordinal))
            return HostClosed;
        // A bare word passes only if it is a token; anything else, such as "Referred" or "no
        // action", becomes "other".
        return TokenOrOther(endedBy);
    }

    /// <summary>
    /// Null stays null so callers can apply their own fallback. An already-prefixed region is not
    /// prefixed twice, so "alert_body" stays "alert_body".
    /// </summary>
    private static string AlertRegion(string region)
        => region is null || region.StartsWith(AlertRegionPrefix, System.StringComparison.Ordinal)
            ? region
            : AlertRegionPrefix + region;

    private void AddAlertOpen(string kind)
        => _alertOpens[kind] = _alertOpens.GetValueOrDefault(kind) + 1;

    /// <summary>Gesture events carry an "open" bool; tolerate a
    /// string "true"/"false" too (JSON round-trips are unpredictable).</summary>
    private static bool ReadBool(JsonElement? payload, string property)
    {
        // Absent payload, non-object payload or missing property all read as false, so a malformed
        // toggle never counts as an open.
        if (payload is not { ValueKind: JsonValueKind.Object } element
            || !element.TryGetProperty(property, out var value))
            return false;
        return value.ValueKind == JsonValueKind.True
            || (value.ValueKind == JsonValueKind.String
                && string.Equals(value.GetString(), "true", System.StringComparison.OrdinalIgnoreCase));
    }

    private void AddDwell(string region, long ms)
    {
        // Existing regions always accumulate. A new region is admitted only while fewer than
        // RegionCap exist, and later new regions' dwell is lost.
        if (_dwell.TryGetValue(region, out var existing))
            _dwell[region] = (existing.Ms + ms, existing.Count + 1);
        else if (_dwell.Count < RegionCap)
            _dwell[region] = (ms, 1);
    }

    private void Append(ProactiveAlertInteractionEvent entry)
    {
        var isSwarm = HoverOrScrollEvents.Contains(entry.Name);
        // Once compacted, hover and scroll events are never stored again, even if room frees up.
        if (_compacted && isSwarm)
            return;
        // Below the cap every event is kept, swarm included.
        if (_events.Count < RawEventCap)
        {
            _events.Add(entry);
            return;
        }
        if (!_compacted)
        {
            // First cap trip compacts the hover/scroll SWARM out and KEEPS the
            // rest (opens, toggles, and the text-span counts) — the early opens
            // must not be evicted by a later hover storm.
            _events.RemoveAll(e => HoverOrScrollEvents.Contains(e.Name));
            _compacted = true;
            _truncated = true;
            if (isSwarm)
                return;
            // If nothing was swarm, the list is still full, so the entry falls through and only
            // the truncation flag records it.
            if (_events.Count < RawEventCap)
            {
                _events.Add(entry);
                return;
            }
        }
        // Reached when the list is full after compaction: the event is counted in EventCount but
        // not stored.
        _truncated = true;
    }

    /// <summary>
    /// Byte ladder: raw events are dropped first, then the path lists and the
    /// per-region maps — everything scalar survives under any event storm.
    /// </summary>
    private static ProactiveAlertInteractionReport Cap(ProactiveAlertInteractionReport report)
    {
        // The budget is 32768 UTF-8 bytes of the serialized report. Raw events go first because
        // they are the bulk.
        if (report.Utf8ByteCount <= 32768)
            return report;
        report = report with { Events = System.Array.Empty<ProactiveAlertInteractionEvent>(), Truncated = true };
        if (report.Utf8ByteCount <= 32768)
            return report;
        // The second step empties every list and map, leaving scalars and the already-set
        // Truncated flag.
        return report with
        {
            ChoicePath = System.Array.Empty<string>(),
            InfoWhich = System.Array.Empty<string>(),
            DwellByRegion = new Dictionary<string, ProactiveAlertRegionDwell>(),
            SelectTextByRegion = new Dictionary<string, int>(),
        };
    }

    /// <summary>
    /// Any non-token value, including null, becomes "other", so names and outcomes in the report
    /// always match the token pattern.
    /// </summary>
    private static string TokenOrOther(string value) => TokenOrNull(value) ?? Other;

    private static string TokenOrNull(string value)
        => value is not null && Token.IsMatch(value) ? value : null;

    private static string ReadString(JsonElement? payload, string property)
    {
        if (payload is not { ValueKind: JsonValueKind.Object } element
            || !element.TryGetProperty(property, out var value)
            || value.ValueKind != JsonValueKind.String)
            return null;
        return value.GetString();
    }

    private static long? ReadLong(JsonElement? payload, string property)
    {
        if (payload is not { ValueKind: JsonValueKind.Object } element
            || !element.TryGetProperty(property, out var value))
            return null;
        switch (value.ValueKind)
        {
            case JsonValueKind.Number:
                if (value.TryGetInt64(out var integer)) return integer;
                // A fractional number is truncated toward zero, so 12.7 reads as 12.
                if (value.TryGetDouble(out var decimalValue)) return (long)decimalValue;
                return null;
            case JsonValueKind.String:
                // Numeric strings such as "42" are accepted because bridge payloads may stringify
                // numbers. Anything else reads as null.
                return long.TryParse(value.GetString(), NumberStyles.Integer,
                    CultureInfo.InvariantCulture, out var parsed) ? parsed : null;
            default:
                return null;
        }
    }

    // ------------------------------------------------------------ constants ---

    private static readonly Regex Token = new("^[a-z0-9_]{1,48}$",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    // Outcome words.
    private const string Closed = "closed";
    private const string HostClosed = "host_closed";
    private const string Ignored = "ignored";
    private const string NoAction = "no_action";
    private const string Other = "other";

    // Alert-area event names (bridge-renamed):
    private const string AlertHover = "alert_hover";
    private const string AlertFocus = "alert_focus";
    private const string AlertSelectText = "alert_select_text";
    private const string AlertIdle = "alert_idle";
    private const string AlertWindowFocus = "alert_window_focus";
    private const string AlertScroll = "alert_scroll";
    private const string AlertScrollDepth = "scroll_depth";
    private const string WhyPatientToggled = "why_patient_toggled";
    private const string WhyServiceToggled = "why_service_toggled"; // legacy
    private const string MoreDetailsToggled = "more_details_toggled"; // legacy
    private const string ServicePicked = "service_picked";
    private const string ServiceSelected = "service_selected";
    private const string ReviewOpened = "review_opened";
    private const string ExternalOpened = "external_opened";
    private const string ServiceLinkOpened = "service_link_opened";

    // Card event names (bridge-renamed):
    private const string NrnOpened = "nrn_opened";
    private const string NrnHover = "nrn_hover";
    private const string NrnScroll = "nrn_scroll";
    private const string NrnSelectText = "nrn_select_text";
    private const string NrnIdle = "nrn_idle";
    private const string NrnWindowFocus = "nrn_window_focus";
    private const string NrnCardExpanded = "nrn_card_expanded";
    private const string NrnCardCollapsed = "nrn_card_collapsed";
    private const string NrnInfoOpened = "nrn_info_opened";
    private const string NrnFocus = "nrn_focus";
    private const string NrnClosed = "nrn_closed";
    private const string NrnTriageConfirmed = "nrn_triage_confirmed";
    private const string NrnTriageSwitchedToJoy = "nrn_triage_switched_to_joy";
    private const string NrnTriageCancelled = "nrn_triage_cancelled";
    private const string NrnReasonSaved = "nrn_reason_saved";

    /// <summary>
    /// These mark a clinician decision. Their first arrival sets TimeToDecisionMs.
    /// </summary>
    private static readonly HashSet<string> DecisionEvents = new(StringComparer.Ordinal)
    {
        "nrn_one_click_pressed", "nrn_joy_chosen", "nrn_triage_confirmed", "nrn_reason_saved",
    };

    private static readonly HashSet<string> ChoiceEvents = new(StringComparer.Ordinal)
    {
        "nrn_opened", "nrn_closed", "nrn_one_click_pressed", "nrn_joy_chosen",
        "nrn_triage_opened", "nrn_triage_confirmed", "nrn_triage_switched_to_joy",
        "nrn_triage_cancelled", "nrn_reasons_opened", "nrn_reason_saved",
        "nrn_reasons_abandoned",
    };

    /// <summary>
    /// Outcome words that count as a decision when no decision event arrived. "ignored" and
    /// "no_action" are the words OutcomeWord produces.
    /// </summary>
    private static readonly HashSet<string> DecisionOutcomes = new(StringComparer.Ordinal)
    {
        "referred", "signposted", "ignored", "no_action", "triage",
    };

    /// <summary>Kinds of alert-area opens counted as "opened from the alert".</summary>
    public static readonly IReadOnlyList<string> AlertOpenKinds = new[]
    {
        "why_patient", "why_service", "service_picked", "review_opened", "external_opened", "service_link_opened",
    };

    /// <summary>
    /// These are the high-volume events that compaction removes. All other events, opens and
    /// selections included, survive it.
    /// </summary>
    private static readonly HashSet<string> HoverOrScrollEvents = new(StringComparer.Ordinal)
    {
        "nrn_hover", "nrn_scroll",
        "alert_hover", "alert_scroll", "scroll_depth",
    };
}
