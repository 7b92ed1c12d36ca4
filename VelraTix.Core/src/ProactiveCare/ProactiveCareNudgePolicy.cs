using System;
using System.Collections.Generic;
using System.Linq;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// The admission step in front of the attention nudges: a per-patient
/// minimum gap, or quiet batching into a digest, plus the retry of a
/// released nudge that was not shown.
///
/// <para>
/// <b>Purity.</b> No environment, no wall clock, no file or UI. The
/// caller passes the time as a <see cref="Func{T}"/> and acts on every
/// <see cref="PolicyOutput"/> it is handed back.
/// </para>
/// </summary>
public sealed class ProactiveCareNudgePolicy
{
    private readonly Func<DateTimeOffset> _clock;
    private DateTimeOffset? _lastEmitAt;
    private DateTimeOffset? _lastDigestAt;
    private DateTimeOffset? _emitAtBeforeLastRelease;
    private DateTimeOffset? _retryNotBefore;
    private readonly List<HeldNudge> _held = new();

    /// <summary><see cref="RetryDelay"/>'s default.</summary>
    public static readonly TimeSpan DefaultRetryDelay = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Creates a policy that reads the time from <paramref name="clock"/>.
    /// <paramref name="retryDelay"/> defaults to
    /// <see cref="DefaultRetryDelay"/>.
    /// </summary>
    public ProactiveCareNudgePolicy(Func<DateTimeOffset> clock, TimeSpan? retryDelay = null)
    {
        // The clock is read on every call, and never stored as a fixed time.
        _clock = clock ??
                 throw new ArgumentNullException(nameof(clock));
        // A null delay means the default, not zero.
        RetryDelay = retryDelay ?? DefaultRetryDelay;
    }

    /// <summary>How long a requeued nudge waits before
    /// <see cref="Tick"/> may release it again.</summary>
    public TimeSpan RetryDelay { get; }

    /// <summary>The current behaviour, as last set by
    /// <see cref="Configure"/>.</summary>
    public ProactiveCareBehaviour Behaviour { get; private set; }

    /// <summary>The minimum gap between nudges released
    /// under <see cref="ProactiveCareBehaviour.Normal"/>.</summary>
    public TimeSpan NudgeGap { get; private set; } = TimeSpan.FromSeconds(120);

    /// <summary>How long a quiet burst settles before it becomes a
    /// digest.</summary>
    public TimeSpan QuietBatch { get; private set; } = TimeSpan.FromMinutes(30);

    /// <summary>How many nudges are currently held back.</summary>
    public int Waiting => _held.Count;

    /// <summary>
    /// Applies the caregiver's settings. Called when the settings are
    /// loaded and on every change to them.
    /// </summary>
    public void Configure(ProactiveCareBehaviour behaviour, ProactiveCareDecisionSettings? settings)
    {
        // Nudges already held are kept when the behaviour changes. The next Tick releases them
        // under the new behaviour.
        Behaviour = behaviour;

        // A null settings object falls back to the defaults.
        settings ??= ProactiveCareDecisionSettings.Default;

        // The timestamps are not reset, so a new gap or window is measured from the last release
        // or digest that already happened.
        NudgeGap = settings.NudgeGap;
        QuietBatch = settings.QuietBatch;
    }

    /// <summary>
    /// One nudge has just arrived for <paramref name="patientRef"/>.
    /// </summary>
    public PolicyOutput Submit(ProactiveCareNudge nudge, string? patientRef, string loadId)
    {
        ArgumentNullException.ThrowIfNull(nudge);

        var now = _clock();
        var before = _held.Count;
        var hasPatientRef = !string.IsNullOrWhiteSpace(patientRef);
        // A nudge with no patient gets a fresh random key, so it never supersedes, and is never
        // superseded by, any other nudge.
        var key = hasPatientRef ? patientRef! : Guid.NewGuid().ToString("N");

        // A newer nudge supersedes whatever this patient is already
        // waiting on.
        var replaced = _held.Where(h => string.Equals(h.PatientRef, key, StringComparison.Ordinal)).ToList();
        // The removal comes before the empty-queue check below. That way a newer nudge that
        // replaces the only waiting one can still go out at once.
        _held.RemoveAll(h => string.Equals(h.PatientRef, key, StringComparison.Ordinal));

        // ReceivedAt is the submit time. DigestDue and NextDueAt measure the batch window from it.
        var held = new HeldNudge(nudge, key, loadId, now, hasPatientRef);

        // Emitting straight away is only right when nothing else is
        // waiting and the gap allows it. Otherwise it queues behind what
        // is already there, in arrival order.
        if (Behaviour == ProactiveCareBehaviour.Normal && _held.Count == 0 && GapElapsed(now))
        {
            // This is saved before the overwrite, as in Tick, so NudgeNotShown can undo an
            // immediate release too.
            _emitAtBeforeLastRelease = _lastEmitAt;
            _lastEmitAt = now;
            return new PolicyOutput(
                Emit: [held with { Nudge = nudge with { Waiting = 0 } }],
                Digest: null,
                DigestFolded: [],
                Replaced: replaced,
                WaitingChanged: before != 0,
                Waiting: 0);
        }

        _held.Add(held);
        return new PolicyOutput(
            Emit: [],
            Digest: null,
            DigestFolded: [],
            Replaced: replaced,
            WaitingChanged: before != _held.Count,
            Waiting: _held.Count);
    }

    /// <summary>
    /// Releases whatever has come due. Called on the heartbeat and is
    /// cheap when there is nothing held.
    /// </summary>
    public PolicyOutput Tick()
    {
        if (_held.Count == 0)
        {
            // Returns before reading the clock, so an idle heartbeat costs one count check.
            return PolicyOutput.Nothing(0);
        }

        var now = _clock();
        var before = _held.Count;

        if (Behaviour == ProactiveCareBehaviour.Normal)
        {
            // Both clocks must have run out. The gap spaces releases apart, and the retry clock
            // holds back a nudge that was just requeued.
            if (!GapElapsed(now) || !RetryElapsed(now))
            {
                return PolicyOutput.Nothing(before);
            }

            // The head is the oldest arrival, or a requeued nudge, because Requeue inserts at
            // index 0.
            var next = _held[0];
            _held.RemoveAt(0);
            // The retry wait belonged to the nudge now leaving, so it must not hold back the ones
            // behind it.
            _retryNotBefore = null;

            // Remembered so NudgeNotShown() can roll the gap back if this
            // release turns out not to have reached anyone. Recorded
            // before the overwrite.
            _emitAtBeforeLastRelease = _lastEmitAt;
            _lastEmitAt = now;
            return new PolicyOutput(
                Emit: [next with { Nudge = next.Nudge with { Waiting = _held.Count } }],
                Digest: null,
                DigestFolded: [],
                Replaced: [],
                WaitingChanged: true,
                Waiting: _held.Count);
        }

        if (!DigestDue(now))
        {
            return PolicyOutput.Nothing(before);
        }

        // The list is copied before Clear, so the folded nudges reach the caller.
        var folded = _held.ToList();
        _held.Clear();
        _lastDigestAt = now;

        // Patientless nudges are only counted, because their key is a random value and not a
        // patient.
        var digest = ProactiveCareDigest.For(
            folded.Where(h => h.HasPatientRef).Select(h => h.PatientRef!).ToList(),
            unkeyed: folded.Count(h => !h.HasPatientRef));

        return new PolicyOutput(
            Emit: [],
            Digest: digest,
            DigestFolded: folded,
            Replaced: [],
            WaitingChanged: true,
            Waiting: 0);
    }

    /// <summary>
    /// Undoes the gap the most recent release claimed, when that nudge
    /// turns out not to reach anybody: the last emit time goes back to
    /// what it was before that release.
    ///
    /// <para>
    /// The held nudge is not put back by this method — the caller
    /// decides whether to <see cref="Requeue"/> or to drop it.
    /// </para>
    /// </summary>
    public void NudgeNotShown()
    {
        // This restores only the value saved by the latest release, so calling it twice has the
        // same effect as calling it once.
        _lastEmitAt = _emitAtBeforeLastRelease;
    }

    /// <summary>
    /// Puts a held nudge back at the front of the line, unless this
    /// patient already has a nudge waiting, and returns how many are
    /// then waiting.
    ///
    /// <para>
    /// The held record's <see cref="HeldNudge.ReceivedAt"/> is left
    /// alone: this is the same nudge arriving a second time, not a new
    /// one.
    /// </para>
    /// </summary>
    public int Requeue(HeldNudge nudge)
    {
        ArgumentNullException.ThrowIfNull(nudge);

        // The gap this release claimed is given back here, so the retry
        // is not gated a second time by the gap the failed release just
        // used.
        NudgeNotShown();

        // If the patient already has a nudge waiting, that newer one wins and the requeued one is
        // dropped. A patientless nudge has a unique key, so it is always put back.
        if (!_held.Any(h => string.Equals(h.PatientRef, nudge.PatientRef, StringComparison.Ordinal)))
        {
            _held.Insert(0, nudge);
        }

        // Behind the retry clock too: a requeue can arrive on the same
        // instant as the Tick() turn that released it, and retrying at
        // once would only meet the same refusal.
        _retryNotBefore = _clock() + RetryDelay;
        return _held.Count;
    }

    /// <summary>
    /// When the policy next has something to release, for the caller to
    /// wake for — <see langword="null"/> when nothing is held.
    ///
    /// <para>
    /// Under <see cref="ProactiveCareBehaviour.Normal"/> this is the
    /// later of the gap and an in-flight retry (what
    /// <see cref="_retryNotBefore"/> exists to hold); otherwise it is the
    /// later of the batch settling and the digest being due.
    /// </para>
    /// </summary>
    public DateTimeOffset? NextDueAt()
    {
        if (_held.Count == 0)
        {
            return null;
        }

        if (Behaviour == ProactiveCareBehaviour.Normal)
        {
            // With no earlier release there is no gap to wait out, so the answer is now.
            var gapEnds = _lastEmitAt is { } lastEmit ? lastEmit + NudgeGap : _clock();
            return _retryNotBefore is { } retry && retry > gapEnds ? retry : gapEnds;
        }

        // Worked example with QuietBatch at 30 min: the oldest nudge arrived at 10:00 and the last
        // digest went out at 10:20. The batch settles at 10:30, the next digest is allowed at
        // 10:50, and the result is 10:50.
        var settledAt = _held.Min(h => h.ReceivedAt) + QuietBatch;
        // Before any digest has gone out, this equals settledAt.
        var digestDue = (_lastDigestAt ?? _held.Min(h => h.ReceivedAt)) + QuietBatch;
        return settledAt > digestDue ? settledAt : digestDue;
    }

    /// <summary>
    /// Takes every held nudge out of the policy and returns them.
    /// </summary>
    public IReadOnlyList<HeldNudge> DropAll()
    {
        var dropped = _held.ToList();
        _held.Clear();

        // Nothing is held any more, so nothing waits on the retry clock
        // either.
        _retryNotBefore = null;
        return dropped;
    }

    /// <summary>
    /// How long the caller should wait until <paramref name="nextDueAt"/>,
    /// clamped between <paramref name="minimum"/> and
    /// <paramref name="maximum"/>; <see langword="null"/> when nothing is
    /// due.
    /// </summary>
    public static TimeSpan? IntervalUntil(
        DateTimeOffset? nextDueAt, DateTimeOffset now,
        TimeSpan minimum, TimeSpan maximum)
    {
        // A non-positive minimum would spin with no wait and a reversed
        // bound makes no sense.
        if (minimum <= TimeSpan.Zero || maximum < minimum)
        {
            throw new ArgumentOutOfRangeException(nameof(minimum), "Need 0 < minimum <= maximum.");
        }

        if (nextDueAt is not { } dueAt)
        {
            return null;
        }

        var wait = dueAt - now;

        // A past due time still gets a real wait rather than a zero or
        // negative one, which would spin — that is what the minimum is
        // for.
        return wait < minimum ? minimum : wait > maximum ? maximum : wait;
    }

    private bool GapElapsed(DateTimeOffset now)
    {
        // The very first release is never held back by the gap.
        return _lastEmitAt is not { } last || now - last >= NudgeGap;
    }

    private bool RetryElapsed(DateTimeOffset now)
    {
        return _retryNotBefore is not { } retry || now >= retry;
    }

    private bool DigestDue(DateTimeOffset now)
    {
        // Due only once the oldest held nudge has waited the batch
        // window and, once one has gone out, no more often than the
        // window allows.
        var oldest = _held.Min(h => h.ReceivedAt);
        // Min throws on an empty list. This is only reached from Tick after its empty check.
        return now - oldest >=
               QuietBatch && (_lastDigestAt is not { } last || now - last >= QuietBatch);
    }

    /// <summary>A nudge held back by the policy.</summary>
    public sealed record HeldNudge(
        ProactiveCareNudge Nudge,
        string PatientRef,
        string LoadId,
        DateTimeOffset ReceivedAt,
        bool HasPatientRef = true);

    /// <summary>What a call into the policy asks the caller to do.</summary>
    public sealed record PolicyOutput(
        IReadOnlyList<HeldNudge> Emit,
        ProactiveCareDigest? Digest,
        IReadOnlyList<HeldNudge> DigestFolded,
        IReadOnlyList<HeldNudge> Replaced,
        bool WaitingChanged,
        int Waiting)
    {
        /// <summary>
        /// WaitingChanged is false, so HasWork is false, and the caller has nothing to act on.
        /// </summary>
        public static PolicyOutput Nothing(int waiting) =>
            new([], null, [], [], false, waiting);

        /// <summary>
        /// DigestFolded is not checked, because it is only filled together with Digest.
        /// </summary>
        public bool HasWork => Emit.Count > 0 || Digest is not null || Replaced.Count > 0 || WaitingChanged;
    }
}
