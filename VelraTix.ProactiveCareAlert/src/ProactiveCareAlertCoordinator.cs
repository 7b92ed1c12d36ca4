/*
 * Sequences proactive-care alerts for a stream of patient evaluation contexts. Attach builds an Rx
 * pipeline that drops a context whose identity equals the one just before it. It reserves each
 * identity whose Kind is not None, so a context for an identity still pending or in progress is
 * suppressed. Presenter preparation and orchestrator evaluation then run one context at a time,
 * and results go, optionally through a scheduler, to the presenter's CompleteAsync, also one at a
 * time. Each reservation is released when its context is skipped or its completion ends; the
 * reservation map is shared by the pipeline, Release and ClearReservations under one lock, while
 * InitiateAsync runs prepare, evaluate and complete without that machinery.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.ProactiveCareAlert.Ports;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Host-neutral ALTATEC proactive-care alert sequencer.
///
/// This coordinator owns only domain presentation sequencing. It starts with a
/// decoded <see cref="PatientEvaluationContext"/> and contains no Windows, WPF,
/// UIAutomation, ingest, or persistence dependency. Platform hosts own foreign
/// events and pass completed domain contexts into this sequencer.
/// </summary>
public sealed class ProactiveCareAlertCoordinator : IDisposable
{
    private readonly IProactiveCareAlertOrchestrator _orchestrator;
    private readonly IProactiveAlertPresenter _presenter;
    private readonly ILogger<ProactiveCareAlertCoordinator> _logger;

    /// <summary>
    /// Current pipeline subscription; replaced by each Attach and disposed by Dispose.
    /// </summary>
    private IDisposable? _subscription;
    private readonly object _reservationGate = new();
    /// <summary>
    /// Keyed with the dedup comparer, so identities whose Value differs only in case or surrounding
    /// whitespace share one entry; every access takes _reservationGate.
    /// </summary>
    private readonly Dictionary<PatientIdentity, IdentityReservation> _reservations =
        new(PatientIdentityDedupComparer.Instance);

    public ProactiveCareAlertCoordinator(
        IProactiveCareAlertOrchestrator orchestrator,
        IProactiveAlertPresenter presenter,
        ILogger<ProactiveCareAlertCoordinator>? logger = null)
    {
        _orchestrator = orchestrator ?? throw new ArgumentNullException(nameof(orchestrator));
        _presenter = presenter ?? throw new ArgumentNullException(nameof(presenter));
        // Falls back to a no-op logger so the logging calls need no null checks.
        _logger = logger ?? NullLogger<ProactiveCareAlertCoordinator>.Instance;
    }

    /// <summary>
    /// May be called again: the old subscription is disposed and reservations cleared before the
    /// new pipeline subscribes.
    /// </summary>
    public void Attach(
        IObservable<PatientEvaluationContext> patientStream,
        IScheduler? presentScheduler = null)
    {
        ArgumentNullException.ThrowIfNull(patientStream);

        // Adjacent-duplicate state is local to this call, so a re-attach starts with no previous
        // identity; the lock guards the read-and-update of lastIdentity.
        var adjacentGate = new object();
        PatientIdentity? lastIdentity = null;

        var resultStream = patientStream
            .Do(context => _logger.LogInformation(
                "[ProactiveCareAlertCoordinator] context received — identity={Kind}, events={Events}",
                context.Identity.Kind, context.Events?.Count ?? 0))
            .Where(context =>
            {
                lock (adjacentGate)
                {
                    // Example: contexts A, A, B, A give A, B, A here, because the last A follows
                    // B; TryReserve may still drop it if the first A holds its reservation.
                    if (lastIdentity is { } previous &&
                        PatientIdentityDedupComparer.Instance.Equals(previous, context.Identity))
                    {
                        _logger.LogInformation(
                            "[ProactiveCareAlertCoordinator] coalesced adjacent notification - reason=duplicate_notification, identity={Kind}, loadTerminal={LoadTerminal}",
                            context.Identity.Kind,
                            context.Snapshot?.Patient.ProactiveCareLoad?.IsTerminal ?? false);
                        // Gives the dropped notification's load a recorded skipped outcome unless
                        // it is already terminal.
                        AuditSuppressedLoad(context, "duplicate_notification");
                        return false;
                    }

                    // Only passing contexts update lastIdentity, so a run of equal identities
                    // reduces to its first.
                    lastIdentity = context.Identity;
                    return true;
                }
            })
            .Select(TryReserve)
            .Where(pending => pending is not null)
            .Select(pending => pending!)
            .Do(pending => _logger.LogInformation(
                "[ProactiveCareAlertCoordinator] reserved identity — evaluating identity={Kind}",
                pending.Context.Identity.Kind))
            .Select(pending =>
                Observable.FromAsync(async token =>
                {
                    // Stays false unless the reservation travels on in an EvaluationResult; when
                    // false, the finally block releases it, since no later stage will.
                    var handoffReservation = false;
                    string? skipReason = null;

                    try
                    {
                        if (!await _presenter.PrepareAsync(pending.Context, token).ConfigureAwait(false))
                        {
                            skipReason = "prepare_refused";
                            return null;
                        }

                        // Checked after PrepareAsync, so a load that became terminal during
                        // preparation is also skipped.
                        if (pending.Context.Snapshot?.Patient.ProactiveCareLoad?.IsTerminal == true)
                        {
                            skipReason = "load_terminal";
                            return null;
                        }

                        pending.Context.Snapshot?.Patient.ProactiveCareLoad?.Progress("evaluation_started");
                        // DurationMs is replaced with the time spent in EvaluateAsync alone, using
                        // a record with-expression.
                        var ingest = System.Diagnostics.Stopwatch.StartNew();
                        var decision = await _orchestrator.EvaluateAsync(pending.Context, token).ConfigureAwait(false);
                        decision = decision with { DurationMs = ingest.ElapsedMilliseconds };
                        // Set only once evaluation has returned, so the completion stage becomes
                        // responsible for the release.
                        handoffReservation = true;
                        return new EvaluationResult(pending.Context, decision, pending.Reservation);
                    }
                    catch (OperationCanceledException) when (token.IsCancellationRequested)
                    {
                        // The token is cancelled when the inner FromAsync subscription is
                        // disposed; that counts as a skip, while an OperationCanceledException
                        // without a cancelled token falls to the general catch and becomes a
                        // failure decision.
                        skipReason = "cancelled";
                        return null;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(
                            ex,
                            "[ProactiveCareAlertCoordinator] preparation/evaluation threw — completing as {Reason}",
                            "evaluation_unexpected_failure");
                        // Any other exception still yields a failure decision that reaches
                        // CompleteAsync, which then releases the reservation.
                        handoffReservation = true;
                        return new EvaluationResult(pending.Context,
                            ProactiveAlertDecision.Failure("evaluation_unexpected_failure"),
                            pending.Reservation);
                    }
                    finally
                    {
                        if (!handoffReservation)
                        {
                            _logger.LogInformation(
                                "[ProactiveCareAlertCoordinator] evaluation skipped - reason={Reason}, identity={Kind}",
                                skipReason ?? "unknown", pending.Context.Identity.Kind);
                            Release(pending.Reservation, "skip");
                        }
                    }
                }))
            .Concat()
            .Where(result => result is not null)
            .Select(result => result!)
            .Do(result => _logger.LogInformation(
                "[ProactiveCareAlertCoordinator] decision — identity={Kind}, shouldShow={ShouldShow}, failure={FailureReason}",
                result.Context.Identity.Kind, result.Decision.ShouldShow, result.Decision.FailureReason));

        // Without a scheduler, completion runs on whichever thread delivered the result.
        if (presentScheduler is not null)
        {
            resultStream = resultStream.ObserveOn(presentScheduler);
        }

        // Prevents reservations left by the old pipeline from suppressing contexts in the new one.
        _subscription?.Dispose();
        ClearReservations();

        var presentationStream = resultStream
            .Select(result => Observable.FromAsync(async token =>
            {
                try
                {
                    _logger.LogInformation(
                        "[ProactiveCareAlertCoordinator] completing result lifecycle");
                    await _presenter.CompleteAsync(result.Context, result.Decision, token).ConfigureAwait(false);
                }
                finally
                {
                    // In finally, so a throwing CompleteAsync still frees the identity before its
                    // exception faults the stream; the reason only labels the log.
                    Release(result.Reservation, result.Decision.IsFailure ? "failure" : "decision");
                }
            }));

        // Concat starts each completion only after the previous one finishes; both the error and
        // completion handlers clear reservations, and after a fault no context is processed until
        // Attach runs again.
        _subscription = presentationStream
            .Concat()
            .Subscribe(
                _ => { },
                ex =>
                {
                    ClearReservations();
                    _logger.LogError(ex,
                        "[ProactiveCareAlertCoordinator] decision stream faulted — alerts stop until re-attach");
                    VelraTix.Core.ProactiveCare.PatientLoadJournal.Default.HostEvent("host", "failed", "coordinator_faulted");
                },
                ClearReservations);
    }

    /// <summary>
    /// Runs one context straight through without the adjacent filter, reservations, terminal-load
    /// check or exception handling; exceptions and cancellation reach the caller.
    /// </summary>
    public async Task InitiateAsync(
        PatientEvaluationContext context,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(context);

        var prepared = await _presenter.PrepareAsync(context, cancellationToken);
        // A refused preparation ends the call with nothing evaluated or completed.
        if (!prepared)
        {
            return;
        }

        context.Snapshot?.Patient.ProactiveCareLoad?.Progress("evaluation_started");
        var ingest = System.Diagnostics.Stopwatch.StartNew();
        var decision = await _orchestrator.EvaluateAsync(context, cancellationToken);
        decision = decision with { DurationMs = ingest.ElapsedMilliseconds };
        await _presenter.CompleteAsync(context, decision, cancellationToken);
    }

    /// <summary>
    /// Release compares instances by reference, so a reservation removes only its own map entry; a
    /// null Identity marks a context that took no reservation.
    /// </summary>
    private sealed class IdentityReservation
    {
        public IdentityReservation(PatientIdentity? identity)
        {
            Identity = identity;
        }

        public PatientIdentity? Identity { get; }
    }

    public void Dispose()
    {
        _subscription?.Dispose();
        ClearReservations();
    }

    /// <summary>
    /// Carries the reservation from TryReserve into evaluation and, through EvaluationResult, into
    /// completion.
    /// </summary>
    private sealed record PendingEvaluation(PatientEvaluationContext Context, IdentityReservation Reservation);
    private sealed record EvaluationResult(
        PatientEvaluationContext Context,
        ProactiveAlertDecision Decision,
        IdentityReservation Reservation);

    /// <summary>
    /// Returns null when the context is suppressed; the caller's Where drops those.
    /// </summary>
    private PendingEvaluation? TryReserve(PatientEvaluationContext context)
    {
        // Contexts with Kind None are never held back here: their null-identity reservation is
        // ignored by Release.
        if (context.Identity.Kind == PatientIdKind.None)
        {
            return new PendingEvaluation(context, new IdentityReservation(null));
        }

        lock (_reservationGate)
        {
            // Example: if X is still being evaluated or completed and arrives again after another
            // identity, the entry exists and the new context is dropped and audited as
            // duplicate_in_progress.
            if (_reservations.ContainsKey(context.Identity))
            {
                _logger.LogInformation(
                    "[ProactiveCareAlertCoordinator] duplicate active/pending identity suppressed — identity={Kind}",
                    context.Identity.Kind);
                AuditSuppressedLoad(context, "duplicate_in_progress");
                return null;
            }

            var reservation = new IdentityReservation(context.Identity);
            _reservations.Add(context.Identity, reservation);
            return new PendingEvaluation(context, reservation);
        }
    }

    /// <summary>
    /// Completes only non-terminal loads, so a load never receives a second terminal outcome from
    /// here.
    /// </summary>
    private static void AuditSuppressedLoad(PatientEvaluationContext context, string reason)
    {
        var load = context.Snapshot?.Patient.ProactiveCareLoad;
        if (load is not null && !load.IsTerminal)
        {
            load.Complete("skipped", reason);
        }
    }

    private void Release(IdentityReservation reservation, string after)
    {
        if (reservation.Identity is not { } identity)
        {
            return;
        }

        lock (_reservationGate)
        {
            // Example: after ClearReservations and a new reservation for X, a late release of the
            // old X reservation fails ReferenceEquals and leaves the new entry in place.
            if (_reservations.TryGetValue(identity, out var current) &&
                ReferenceEquals(current, reservation))
            {
                _reservations.Remove(identity);
                _logger.LogInformation(
                    "[ProactiveCareAlertCoordinator] released identity reservation - identity={Kind}, after={After}",
                    identity.Kind,
                    after);
            }
        }
    }

    /// <summary>
    /// Contexts still in flight release later and find no entry, or a different instance, so their
    /// release does nothing.
    /// </summary>
    private void ClearReservations()
    {
        lock (_reservationGate)
        {
            _reservations.Clear();
        }
    }
}
