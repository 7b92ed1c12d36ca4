using VelraTix.Core.ProactiveCare;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// Pending Proactive Care footer messages, oldest-first.
///
/// Provider events and the foreground lookup can overlap. The footer
/// must show one message at a time instead of allowing one lookup's
/// Remove to erase another patient's progress event. Keying by the
/// desktop loadId gives retry attempts their own lifecycle.
/// </summary>
internal sealed class ProactiveCareProgressQueue
{
    // Linger on the terminal line once a run resolves, then clear. The same order
    // the desktop uses (ProactiveCareProgressFooter.OutcomeLinger).
    internal static readonly TimeSpan OutcomeLinger = TimeSpan.FromSeconds(5);

    private readonly LinkedList<ProactiveCareProgressItem> _items = new();

    internal ProactiveCareProgressItem? Current => _items.First?.Value;
    internal int Count => _items.Count;
    /// <summary>
    /// Returns a copy, so callers can enumerate while the queue changes.
    /// </summary>
    internal IReadOnlyList<ProactiveCareProgressItem> Items => _items.ToList();

    internal void EnqueueOrUpdate(
        string loadId,
        string patientKey,
        string message,
        string? patientFirstName = null,
        string? patientFullName = null)
    {
        EnsureNotBlank(loadId, nameof(loadId));
        EnsureNotBlank(patientKey, nameof(patientKey));
        EnsureNotBlank(message, nameof(message));

        // LoadId is the identity. An existing entry keeps its queue position and message, so
        // updating never moves a run ahead of older ones.
        for (var node = _items.First; node is not null; node = node.Next)
        {
            if (!string.Equals(
                node.Value.LoadId,
                loadId,
                StringComparison.Ordinal))
            {
                continue;
            }

            if (!string.Equals(
                node.Value.PatientKey,
                patientKey,
                StringComparison.Ordinal))
            {
                // The patient key follows the latest caller when the same load is reported under a
                // different key.
                node.Value = node.Value with { PatientKey = patientKey };
            }

            // Names are only filled in, never overwritten, so a later call without names cannot
            // blank the label.
            if (node.Value.PatientFirstName is null && patientFirstName is not null)
            {
                node.Value = node.Value with { PatientFirstName = patientFirstName };
            }

            if (node.Value.PatientFullName is null && patientFullName is not null)
            {
                node.Value = node.Value with { PatientFullName = patientFullName };
            }

            return;
        }

        // A new loadId joins at the tail; Current stays on the oldest run until it is removed.
        _items.AddLast(new ProactiveCareProgressItem(
            loadId,
            patientKey,
            message,
            patientFirstName,
            patientFullName));
    }

    internal static string BackgroundMessageFor(
        string? patientFullName,
        string? patientFirstName = null)
    {
        // PatientFullName (the online demographics query) when the run's
        // cache was built; PatientFirstName (sanitized from the run name)
        // otherwise — a background run must label its patient, never
        // fall back to the anonymous "Proactive Care running".
        var who = patientFullName?.Trim();
        // A blank full name falls back to the first name. For example, a full name of "  " with
        // first name "Ann" gives "Ann · Proactive Care running".
        if (string.IsNullOrWhiteSpace(who))
            who = patientFirstName?.Trim();

        return string.IsNullOrWhiteSpace(who)
            ? "Proactive Care running"
            : $"{who} · Proactive Care running";
    }

    internal static bool IsBackgroundFor(
        string? currentPatientKey,
        string? runPatientKey)
    {
        // Whitespace is stripped before comparing, so "AB 12" and "AB12" count as the same
        // patient.
        var current = NormaliseKey(currentPatientKey);
        var run = NormaliseKey(runPatientKey);

        // An unknown key on either side is never background; only two known, different keys are.
        return current is not null
               && run is not null
               && !string.Equals(current, run, StringComparison.Ordinal);
    }

    private static string? NormaliseKey(string? key)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }

        var normalised = new string(key.Where(c => !char.IsWhiteSpace(c)).ToArray());
        return normalised.Length == 0 ? null : normalised;
    }

    /// <summary>
    /// Project a retained queue item into the wire DTO the browser's Proactive
    /// Care overlay consumes. <paramref name="lingering"/> true once the run
    /// resolved — the item is then the held-outcome state carrying the item's
    /// message and the linger duration, instead of a running line;
    /// <paramref name="phase"/> applies when running.
    /// </summary>
    internal static ProactiveCareProgressEvent ToWebEvent(
        ProactiveCareProgressItem item,
        string? currentPatientKey,
        bool lingering,
        ProactiveCareProgressState? phase,
        string? patientFullName,
        string? terminalReason)
    {
        ArgumentNullException.ThrowIfNull(item);

        if (lingering)
        {
            // Held events carry the item's own message and a linger of 5 whole seconds, taken from
            // OutcomeLinger.
            return ProactiveCareProgressEvent.Held(
                item.LoadId,
                item.PatientFirstName,
                patientFullName,
                terminalReason,
                item.Message,
                (int)OutcomeLinger.TotalSeconds);
        }

        // A null phase becomes the enum's default value.
        return ProactiveCareProgressEvent.Running(
            item.LoadId,
            phase.GetValueOrDefault(),
            item.PatientFirstName,
            patientFullName,
            IsBackgroundFor(currentPatientKey, item.PatientKey));
    }

    /// <summary>
    /// The resolved-footer outcome message for a held run, keyed on the run's
    /// terminal reason. The fallback reason and unknown reasons resolve to
    /// null → caller holds the bare "Proactive Care" line.
    /// </summary>
    internal static string? OutcomeMessageFor(string? terminalReason, string? patientFirstName)
    {
        if (string.IsNullOrWhiteSpace(terminalReason)) return null;
        // The fallback triage reason gets no outcome text; the caller holds the bare line.
        if (terminalReason == "fallback_triage_shown") return null;

        var patient = patientFirstName?.Trim();
        // A blank first name becomes "this patient", so the outcome text always names someone.
        var who = string.IsNullOrWhiteSpace(patient) ? "this patient" : patient;

        return terminalReason switch
        {
            "not_eligible" or "not_rising_risk"
                => $"No Proactive Care suggestions for {who} right now",

            // Specific silences from the desktop orchestrator — never flatten
            // these into a generic "couldn't check" message.
            "missing_uk_mobile"
                => $"No UK mobile number on record for {who}",
            "sms_consent_missing"
                => $"No SMS consent recorded for {who}",
            "already_completed" or "daily_limit" or "duplicate_in_progress"
                or "shadow_already_completed" or "shadow_daily_limit"
                => $"{who} was already checked today",

            // User-attributable: nothing usable in the local record for this
            // patient. Both spellings are accepted.
            "empty_clinical_record" or "clinical_record_empty"
                => $"No clinical record available for {who}",

            _ when terminalReason.StartsWith("evaluation_", StringComparison.Ordinal)
                || terminalReason.StartsWith("control_", StringComparison.Ordinal)
                || terminalReason.EndsWith("_failed", StringComparison.Ordinal)
                || terminalReason.EndsWith("_failure", StringComparison.Ordinal)
                || terminalReason.EndsWith("_invalid", StringComparison.Ordinal)
                => $"Proactive Care couldn't check {who} right now",

            _ => null // genuinely unknown tail
        };
    }

    internal bool Update(string loadId, string message)
    {
        EnsureNotBlank(loadId, nameof(loadId));
        EnsureNotBlank(message, nameof(message));

        for (var node = _items.First; node is not null; node = node.Next)
        {
            if (!string.Equals(
                node.Value.LoadId,
                loadId,
                StringComparison.Ordinal))
            {
                continue;
            }

            // Only the message changes; position and patient fields stay as they are.
            node.Value = node.Value with { Message = message };
            // Only the first match is touched; EnqueueOrUpdate keeps loadIds unique.
            return true;
        }

        // False means the run has already been removed or was never queued; the caller decides
        // whether that matters.
        return false;
    }

    internal bool Remove(string loadId)
    {
        EnsureNotBlank(loadId, nameof(loadId));

        for (var node = _items.First; node is not null; node = node.Next)
        {
            if (!string.Equals(
                node.Value.LoadId,
                loadId,
                StringComparison.Ordinal))
            {
                continue;
            }

            // Removes by loadId only, so one lookup cannot erase another run's entry.
            _items.Remove(node);
            return true;
        }

        return false;
    }

    internal void Clear() => _items.Clear();

    private static void EnsureNotBlank(string value, string parameterName)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentException(
                "Value cannot be null or whitespace.",
                parameterName);
        }
    }

    internal static string MessageFor(
        ProactiveCareProgressPhase phase,
        string? patientFirstName)
    {
        // Only Preparing and Checking have wording; any other phase throws.
        var action = phase switch
        {
            ProactiveCareProgressPhase.Preparing => "Preparing",
            ProactiveCareProgressPhase.Checking => "Checking",
            _ => throw new ArgumentOutOfRangeException(nameof(phase), phase, null)
        };

        var patient = patientFirstName?.Trim();
        // With no first name the text is "Preparing Proactive Care" with no trailing "for".
        var suffix = string.IsNullOrWhiteSpace(patient)
            ? string.Empty
            : $" for {patient}";

        return $"{action} Proactive Care{suffix}";
    }
}

internal sealed record ProactiveCareProgressItem(
    string LoadId,
    string PatientKey,
    string Message,
    string? PatientFirstName = null,
    string? PatientFullName = null);
