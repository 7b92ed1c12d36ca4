/*
 * Collects notifications from three sources (ALTATEC event retrievals, SystmOne exact-record
 * retrievals and session clinical-record loads) and turns each into a numbered trigger on a single
 * Rx subject. Start connects that subject to a pipeline that builds one evaluation context per
 * trigger, one after another, and hands the non-null contexts to the coordinator. A SystmOne
 * record is parked in a buffer and becomes a trigger only when a matching session load arrives and
 * the patient/load binding and identity are rechecked. Building a context captures a session
 * snapshot, reads the record if no events were carried, asks for an ingress decision and records
 * progress or a terminal outcome on the patient's load. Handlers receive nothing until Start
 * subscribes them, and Dispose detaches them only if Start got past the feature gate.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Ehr;
using VelraTix.Core.ProactiveCare;
using VelraTix.Altatec;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.ProactiveCareAlert;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SystmOne.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// Turns ALTATEC, SystmOne and session-load notifications into triggers and runs them through one
/// sequential pipeline into the coordinator. Each trigger builds at most one evaluation context. A
/// trigger is dropped when there is no patient, the patient changed, ingress is off, the record is
/// empty, or the build fails or is cancelled.
/// </summary>
internal sealed class ProactiveAlertTriggerHost : IDisposable
{
    // SystmOne paced read. A delay, not a throttle: nothing is dropped.
    private const int defaultSystmOneThrottleSeconds = 35;

    /// <summary>
    /// The two retrieval sources. Start subscribes their EventsRetrieved events and Dispose
    /// unsubscribes them.
    /// </summary>
    private readonly IAltatecEventsNotifier _altatecNotifier;
    private readonly IS1EventsNotifier _systmOneNotifier;
    private readonly ISessionManager _session;
    private readonly IClinicalManager _clinicalManager;
    /// <summary>
    /// Used only for fresh SystmOne reads, when a trigger carries no events.
    /// </summary>
    private readonly IS1ClinicalRecordReader _systmOneReader;
    /// <summary>
    /// Source of the per-read scope that ReadAltatecEventsAsync resolves the ALTATEC reader from.
    /// </summary>
    private readonly IServiceScopeFactory _scopeFactory;
    /// <summary>
    /// Supplies the ingress decision (off, shadow or active). The pipeline asks for it for every
    /// context it builds.
    /// </summary>
    private readonly IMidaToService _midaTo;
    /// <summary>
    /// Receives the pipeline through Attach in Start and forced contexts through InitiateAsync.
    /// Dispose on this host also disposes it.
    /// </summary>
    private readonly ProactiveCareAlertCoordinator _coordinator;
    private readonly IConfiguration _configuration;
    private readonly ILogger<ProactiveAlertTriggerHost> _logger;
    /// <summary>
    /// Shared trigger counter, advanced with Interlocked.Increment so handlers running at the same
    /// time still get distinct numbers. The first trigger is number 1.
    /// </summary>
    private int _triggerSequence;
    /// <summary>
    /// Stopwatch timestamp of the previous logged trigger. Zero means there has been none yet, and
    /// GapSincePreviousTriggerMs then reports -1.
    /// </summary>
    private long _lastTriggerTimestamp;
    /// <summary>
    /// Set only after the feature gate passes. It keeps Start from running twice and tells Dispose
    /// whether handlers were attached.
    /// </summary>
    private bool _started;

    // One trigger = one refresh of "the current patient", whichever source produced it.
    private sealed record Trigger(ClinicalSystem System, int Sequence, ProactiveAlertPatientSnapshot Snapshot, IReadOnlyList<EhrClinicalEvent>? Events = null);

    // Triggers from every source are pushed into this one subject and share a single pipeline.
    private readonly Subject<Trigger> _triggers = new();

    // SystmOne exact records wait here until the session load for the same patient arrives.
    private readonly SystmOneExactRecordBuffer _systmOneRecords = new();

    /// <summary>
    /// Stores every dependency and throws ArgumentNullException for any null one. It subscribes to
    /// nothing, so no trigger exists until Start runs.
    /// </summary>
    public ProactiveAlertTriggerHost(
        IAltatecEventsNotifier altatecNotifier,
        IS1EventsNotifier systmOneNotifier,
        ISessionManager session,
        IClinicalManager clinicalManager,
        IS1ClinicalRecordReader systmOneReader,
        IServiceScopeFactory scopeFactory,
        IMidaToService midaTo,
        ProactiveCareAlertCoordinator coordinator,
        IConfiguration configuration,
        ILogger<ProactiveAlertTriggerHost> logger)
    {
        _altatecNotifier = altatecNotifier ?? throw new ArgumentNullException(nameof(altatecNotifier));
        _systmOneNotifier = systmOneNotifier ?? throw new ArgumentNullException(nameof(systmOneNotifier));
        _session = session ?? throw new ArgumentNullException(nameof(session));
        _clinicalManager = clinicalManager ?? throw new ArgumentNullException(nameof(clinicalManager));
        _systmOneReader = systmOneReader ?? throw new ArgumentNullException(nameof(systmOneReader));
        _scopeFactory = scopeFactory ?? throw new ArgumentNullException(nameof(scopeFactory));
        _midaTo = midaTo ?? throw new ArgumentNullException(nameof(midaTo));
        _coordinator = coordinator ?? throw new ArgumentNullException(nameof(coordinator));
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// Turns the host on at most once and passes presentScheduler straight to the coordinator
    /// together with the pipeline. When the gate is off, the method returns before setting
    /// _started, so a later Start can still proceed if the gate then reads true.
    /// </summary>
    public void Start(IScheduler? presentScheduler = null)
    {
        if (_started)
            return;

        // Rollback gate: when server-driven alerts are disabled the host stays inert.
        if (!ServerDrivenEnabled)
        {
            _logger.LogInformation("[ProactiveAlertTriggerHost] Server-driven proactive alert disabled — host inert.");
            // Journals the inert decision as a host-level event that is not tied to any patient or
            // load.
            PatientLoadJournal.Default.HostEvent("host", "skipped", "host_inert");
            return;
        }

        // Set before anything is subscribed, so a repeated call returns early and Dispose knows to
        // detach.
        _started = true;

        // Triggers are built one at a time, in submission order; triggers that produce no
        // context are dropped.
        var pipeline = _triggers
            .Select(trigger => Observable.FromAsync(ct => BuildForTriggerAsync(trigger, ct)))
            .Concat()
            .Where(context => context is not null)
            .Select(context => context!);

        // Attach runs before any handler is subscribed and before the catch-up trigger is pushed.
        // A Subject does not keep items pushed while it has no subscribers.
        _coordinator.Attach(pipeline, presentScheduler);
        _altatecNotifier.EventsRetrieved += OnAltatecEventsRetrieved;
        _systmOneNotifier.EventsRetrieved += OnSystmOneEventsRetrieved;
        _session.ClinicalEventsLoaded += OnClinicalEventsLoaded;

        // Catch-up: evaluate a patient who is already open when the host starts.
        if (_session.CurrentPatient is not null)
        {
            // The catch-up trigger takes a sequence number like any other trigger. It carries no
            // events, so its build does a fresh read for the current clinical system.
            var catchUpSequence = Interlocked.Increment(ref _triggerSequence);
            _logger.LogInformation(
                "[ProactiveAlertTriggerHost] Trigger #{Sequence} — catch-up for already-open patient (system={System})",
                catchUpSequence, _clinicalManager.ClinicalSystem);
            // The snapshot is captured now, at start, for the patient already open.
            _triggers.OnNext(new Trigger(_clinicalManager.ClinicalSystem, catchUpSequence, CaptureSnapshot()));
        }

        _logger.LogInformation("[ProactiveAlertTriggerHost] Started — subscribed to ALTATEC + SystmOne events notifiers.");
    }

    /// <summary>
    /// Builds a context for the patient open in the session now and sends it straight to the
    /// coordinator flagged IsForce, bypassing the trigger pipeline. No ingress decision is fetched,
    /// and a failure or cancellation reaches the caller instead of being logged and swallowed.
    /// </summary>
    public async Task ForceAsync(CancellationToken cancellationToken = default)
    {
        var context = await BuildContextAsync(_clinicalManager.ClinicalSystem, cancellationToken).ConfigureAwait(false);
        // Null means no patient, a patient mismatch, missing SystmOne prerequisites or an empty
        // record. Nothing is sent in that case.
        if (context is not null)
            await _coordinator.InitiateAsync(context with { IsForce = true }, cancellationToken).ConfigureAwait(false);
    }

    private void OnAltatecEventsRetrieved(object? sender, AltatecEventsRetrievedEventArgs e)
    {
        // Every ALTATEC notification gets a number, whether or not it carries events.
        var sequence = Interlocked.Increment(ref _triggerSequence);
        // A trigger-only ALTATEC event carries no events. The null events passed on make the build
        // read the record fresh.
        var trigger = e.IsTriggerOnly ? "not-carried" : e.Events?.Count.ToString() ?? "0";
        // The logged count is "not-carried" for a trigger-only event, the event count otherwise,
        // and "0" when Events is null.
        _logger.LogInformation(
            "[ProactiveAlertTriggerHost] Trigger #{Sequence} — ALTATEC events landed (dbId={DbId}, events={Count}, {Gap}ms since previous trigger, sessionPatient={SessionPatient})",
            sequence, e.PatientDbId, trigger, GapSincePreviousTriggerMs(), SessionPatientState());
        // Events are mapped once, here, to the shared EHR shape. A carried array, even an empty
        // one, means the build does no fresh read.
        var events = e.IsTriggerOnly
            ? null
            : e.Events.Select(AltatecClinicalEventMapper.ToEhrClinicalEvent).ToArray();
        // The snapshot is taken when the notification arrives. For a trigger-only event the build
        // later compares it with the session patient and drops the trigger if they differ.
        _triggers.OnNext(new Trigger(ClinicalSystem.ALTATEC, sequence, CaptureSnapshot(), events));
    }

    /// <summary>
    /// Pushes no trigger. It only parks the record under a new sequence number, and
    /// OnSystmOneRecordLoaded pushes the trigger when a session load for the same patient takes the
    /// record.
    /// </summary>
    private void OnSystmOneEventsRetrieved(object? sender, S1EventsRetrievedEventArgs e)
    {
        var sequence = Interlocked.Increment(ref _triggerSequence);
        // The buffer's outcome for this record is only logged here.
        var outcome = _systmOneRecords.Buffer(sequence, e);
        _logger.LogInformation(
            "[ProactiveAlertTriggerHost] Trigger #{Sequence} — SystmOne exact record landed (request={RequestUid}, events={Count}, buffered={Outcome}, {Gap}ms since previous trigger, sessionPatient={SessionPatient})",
            sequence, e.RequestUid, e.Events.Count, outcome, GapSincePreviousTriggerMs(), SessionPatientState());
    }

    /// <summary>
    /// A clinical record landed in the session. SystmOne loads are correlated with a buffered
    /// exact record; other systems evaluate the identity-bound events carried on the load.
    /// </summary>
    private void OnClinicalEventsLoaded(object? sender, EventArgs e)
    {
        // The active clinical system, not the type of the event, decides which route a load takes.
        if (_clinicalManager.ClinicalSystem == ClinicalSystem.SystmOne)
        {
            // A SystmOne load without the typed payload cannot be matched to a buffered record. It
            // is dropped and journaled as having no patient.
            if (e is not VelraTix.Core.EventArguments.ClinicalRecordLoadedEventArgs systmOneLoaded)
            {
                _logger.LogWarning("[ProactiveAlertTriggerHost] SystmOne clinical-load event had no source-bound patient payload; ignored");
                PatientLoadJournal.Default.HostEvent("host", "skipped", "trigger_dropped_no_patient",
                    new PatientLoadContext(ClinicalSystem: "systmone", Route: "server_driven"));
                return;
            }

            OnSystmOneRecordLoaded(systmOneLoaded);
            return;
        }

        // For other systems, a load becomes a trigger only when it has the typed payload and
        // carries exact events. Any other load is ignored without a log line.
        if (e is VelraTix.Core.EventArguments.ClinicalRecordLoadedEventArgs identityBound &&
            identityBound.ExactEvents is { } exactEvents)
            OnIdentityBoundRecordLoaded(identityBound, exactEvents);
    }

    /// <summary>
    /// Completes SystmOne correlation. It takes the buffered record for the loaded patient, then
    /// checks that the load still belongs to that patient and that the patient's identity matches
    /// the one stored with the record. The trigger reuses the sequence number assigned at
    /// buffering, so numbers reaching the pipeline need not be in increasing order.
    /// </summary>
    private void OnSystmOneRecordLoaded(VelraTix.Core.EventArguments.ClinicalRecordLoadedEventArgs loaded)
    {
        var take = _systmOneRecords.TryTake(loaded.Patient, out var pending);
        // A non-Matched outcome and a null record are both treated as uncorrelated. The load gets
        // a progress mark here, not a Complete call.
        if (take is not SystmOneRecordTakeOutcome.Matched || pending is null)
        {
            _logger.LogWarning(
                "[ProactiveAlertTriggerHost] SystmOne clinical-load record not correlated — outcome={Outcome}; no evaluation started",
                take);
            loaded.Load.Progress("s1_record_not_correlated");
            return;
        }

        // Reference check: if the patient's ProactiveCareLoad is no longer the load this event
        // announced, this load is completed as cancelled with context_changed.
        if (!object.ReferenceEquals(loaded.Patient.ProactiveCareLoad, loaded.Load))
        {
            _logger.LogWarning(
                "[ProactiveAlertTriggerHost] Trigger #{Sequence} SystmOne patient/load binding changed before capture — ignored",
                pending.Sequence);
            loaded.Load.Complete("cancelled", "context_changed");
            return;
        }

        // The snapshot is taken of the loaded patient, not of the session's current patient.
        var snapshot = CaptureSnapshot(loaded.Patient);
        // Identities are compared with the dedup comparer, so equality follows that comparer's
        // rules. A null snapshot is handled the same way as a changed identity.
        if (snapshot is null || !PatientIdentityDedupComparer.Instance.Equals(snapshot.Identity, pending.Identity))
        {
            _logger.LogWarning("[ProactiveAlertTriggerHost] Trigger #{Sequence} SystmOne identity changed before capture — ignored", pending.Sequence);
            loaded.Load.Complete("cancelled", "context_changed");
            return;
        }

        _logger.LogInformation(
            "[ProactiveAlertTriggerHost] Trigger #{Sequence} SystmOne record bound to exact patient/load (request={RequestUid}, identity={IdentityKind}, events={Count})",
            pending.Sequence, pending.RequestUid, pending.Identity.Kind, pending.Events.Count);
        // The buffered events travel with the trigger, so the build does no fresh SystmOne read
        // and pays no delay.
        _triggers.OnNext(new Trigger(ClinicalSystem.SystmOne, pending.Sequence, snapshot, pending.Events));
    }

    /// <summary>
    /// Handles a non-SystmOne load that carries its own events. The trigger is built for
    /// loaded.Patient even when offScreen is true, because the events are bound to that patient and
    /// not to the session's current one.
    /// </summary>
    private void OnIdentityBoundRecordLoaded(
        VelraTix.Core.EventArguments.ClinicalRecordLoadedEventArgs loaded,
        IReadOnlyList<EhrClinicalEvent> exactEvents)
    {
        // The number is assigned at load time, unlike SystmOne, where it was assigned at
        // buffering.
        var sequence = Interlocked.Increment(ref _triggerSequence);
        // Independent off-screen witness only: not used to populate the context.
        var offScreen = !object.ReferenceEquals(_session.CurrentPatient, loaded.Patient);
        // A binding mismatch here completes the load as failed with record_identity_mismatch. The
        // SystmOne route completes the same situation as cancelled.
        if (!object.ReferenceEquals(loaded.Patient.ProactiveCareLoad, loaded.Load))
        {
            _logger.LogWarning(
                "[ProactiveAlertTriggerHost] Trigger #{Sequence} identity-bound patient/load binding changed before capture; ignored",
                sequence);
            loaded.Load.Complete("failed", "record_identity_mismatch");
            return;
        }

        var snapshot = CaptureSnapshot(loaded.Patient);
        // A null snapshot means the patient has no resolvable identity, as the log states. The
        // load is completed as skipped.
        if (snapshot is null)
        {
            _logger.LogWarning("[ProactiveAlertTriggerHost] Trigger #{Sequence} identity-bound record has no resolvable patient identity; ignored", sequence);
            loaded.Load.Complete("skipped", "no_patient_identity");
            return;
        }

        // The system is read from the clinical manager at load time and travels on the trigger.
        var system = _clinicalManager.ClinicalSystem;
        _logger.LogInformation(
            "[ProactiveAlertTriggerHost] Trigger #{Sequence}: identity-bound record landed (system={System}, identity={IdentityKind}, events={Count}, offScreen={OffScreen}, {Gap}ms since previous trigger, sessionPatient={SessionPatient})",
            sequence, system, snapshot.Identity.Kind, exactEvents.Count, offScreen, GapSincePreviousTriggerMs(), SessionPatientState());
        _triggers.OnNext(new Trigger(system, sequence, snapshot, exactEvents));
    }

    /// <summary>
    /// Runs inside the Concat pipeline, so the next trigger's build starts only after this task
    /// ends. The token comes from Observable.FromAsync and is cancelled when the pipeline
    /// subscription is disposed. Every drop returns null, and every exception is caught so the
    /// shared observable never terminates. Each catch also gives the trigger's load a terminal
    /// outcome.
    /// </summary>
    private async Task<PatientEvaluationContext?> BuildForTriggerAsync(Trigger trigger, CancellationToken cancellationToken)
    {
        var started = Stopwatch.StartNew();
        try
        {
            var context = await BuildContextAsync(trigger.System, trigger.Snapshot, trigger.Events, cancellationToken).ConfigureAwait(false);
            var snapshot = context?.Snapshot;
            if (snapshot is not null)
            {
                // The load comes from the snapshot inside the built context.
                var load = snapshot.Patient.ProactiveCareLoad;
                // The ingress decision is fetched per trigger for the snapshot's organization. An
                // empty id is passed when the organization is unknown.
                var ingress = await _midaTo.GetAltatecJcwProactiveCareIngressDecisionAsync(
                    snapshot.OrganizationId ?? string.Empty,
                    cancellationToken).ConfigureAwait(false);
                // Any system other than ALTATEC is labelled systmone in the load context.
                load?.SetContext(new PatientLoadContext(
                    ClinicalSystem: trigger.System == ClinicalSystem.ALTATEC ? "altatec" : "systmone",
                    OrganizationId: snapshot.OrganizationId,
                    IngressMode: ingress.Mode.ToString().ToLowerInvariant(),
                    Route: "server_driven"));
                // Off stops the trigger. An authenticated decision completes the load as skipped
                // and an unauthenticated one as failed, both with the decision's reason.
                if (ingress.Mode == AltatecJcwProactiveCareIngressMode.Off)
                {
                    load?.Complete(
                        ingress.Authenticated ? "skipped" : "failed",
                        ingress.Reason);
                    _logger.LogInformation(
                        "[ProactiveAlertTriggerHost] Trigger #{Sequence} ({System}) stopped by authenticated control; mode=off reason={Reason}",
                        trigger.Sequence, trigger.System, ingress.Reason);
                    return null;
                }

                // Shadow and active both continue; active additionally allows background continuation.
                if (ingress.Mode == AltatecJcwProactiveCareIngressMode.Shadow)
                    load?.Progress("control_authenticated_shadow");
                else
                {
                    load?.Progress("control_authenticated_active");
                    // The authorization label depends on the source system. Background
                    // continuation is enabled only on this active path.
                    load?.Progress(trigger.System == ClinicalSystem.ALTATEC ? "active_authorized" : "server_driven_authorized");
                    load?.EnableBackgroundContinuation();
                }
                // The mode is copied onto the context so the coordinator receives whether this is
                // a shadow or an active evaluation.
                context = context with { IngressMode = ingress.Mode };
            }

            // Only a null context is logged here. Drops already logged inside the builder are
            // logged again with the elapsed time.
            if (context is null)
                _logger.LogWarning(
                    "[ProactiveAlertTriggerHost] Trigger #{Sequence} DROPPED after {Elapsed}ms — no context built (no patient open in session, or an empty record skipped)",
                    trigger.Sequence, started.ElapsedMilliseconds);
            return context;
        }
        catch (OperationCanceledException)
        {
            // Covers cancellation during the SystmOne delay, the record read or the ingress call.
            // A null snapshot or load skips the Complete call.
            _logger.LogWarning(
                "[ProactiveAlertTriggerHost] Trigger #{Sequence} CANCELLED after {Elapsed}ms — host or security context ended before it produced a context",
                trigger.Sequence, started.ElapsedMilliseconds);
            trigger.Snapshot?.Patient.ProactiveCareLoad?.Complete("cancelled", "context_changed");
            return null;
        }
        catch (Exception ex)
        {
            // Any other failure is logged with its exception. Returning null keeps the Concat
            // stream running for later triggers.
            _logger.LogError(ex,
                "[ProactiveAlertTriggerHost] Trigger #{Sequence} FAILED after {Elapsed}ms — build threw (stream kept alive)",
                trigger.Sequence, started.ElapsedMilliseconds);
            trigger.Snapshot?.Patient.ProactiveCareLoad?.Complete("failed", "unexpected_failure");
            return null;
        }
    }

    /// <summary>
    /// Returns milliseconds since the previous call and stores now as the new previous value in one
    /// atomic exchange. Example: with Stopwatch.Frequency at 10,000,000 and timestamps 5,000,000
    /// ticks apart, the result is 5,000,000 * 1000.0 / 10,000,000 = 500 ms. The first call returns
    /// -1.
    /// </summary>
    private long GapSincePreviousTriggerMs()
    {
        var now = Stopwatch.GetTimestamp();
        var previous = Interlocked.Exchange(ref _lastTriggerTimestamp, now);
        return previous == 0 ? -1 : (long)((now - previous) * 1000.0 / Stopwatch.Frequency);
    }

    /// <summary>
    /// Describes the session's current patient for logs only by the Kind of the identity that
    /// PatientIdentity.Resolve returns, or "none". No identifier value is written.
    /// </summary>
    private string SessionPatientState()
    {
        var patient = _session.CurrentPatient;
        if (patient is null)
            return "none";
        return PatientIdentity.Resolve(patient.NHSNumber, patient.PseudoNumber, patient.AltatecDbId?.ToString()).Kind.ToString();
    }

    /// <summary>
    /// Builds a context for a load's own patient and events outside the pipeline. No ingress
    /// decision is fetched and exceptions are not caught. The SystmOne delay applies only when the
    /// load carries no exact events.
    /// </summary>
    internal Task<PatientEvaluationContext?> BuildIdentityBoundContextAsync(
        VelraTix.Core.EventArguments.ClinicalRecordLoadedEventArgs loaded,
        CancellationToken cancellationToken)
        => BuildContextAsync(_clinicalManager.ClinicalSystem, CaptureSnapshot(loaded.Patient), loaded.ExactEvents, cancellationToken);

    /// <summary>
    /// Builds for the session's current patient with a fresh read. ForceAsync uses this path.
    /// </summary>
    internal async Task<PatientEvaluationContext?> BuildContextAsync(ClinicalSystem system, CancellationToken cancellationToken)
        => await BuildContextAsync(system, CaptureSnapshot(), null, cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// The order matters: the SystmOne delay runs first, so the session comparison and the
    /// prerequisite check see the state after the wait. The snapshot was captured earlier and is
    /// not refreshed here.
    /// </summary>
    private async Task<PatientEvaluationContext?> BuildContextAsync(
        ClinicalSystem system,
        ProactiveAlertPatientSnapshot? snapshot,
        IReadOnlyList<EhrClinicalEvent>? events,
        CancellationToken cancellationToken)
    {
        // Only a SystmOne read without carried events pays the delay; ALTATEC is untouched.
        if (system == ClinicalSystem.SystmOne && events is null)
        {
            // Read from configuration on every call. A value of zero skips the wait and its
            // progress mark.
            var delay = SystmOneReadThrottle;
            if (delay > TimeSpan.Zero)
            {
                _logger.LogInformation("[ProactiveAlertTriggerHost] SystmOne SNOMED read throttled {Seconds}s past the full-record window",
                    delay.TotalSeconds);
                snapshot?.Patient.ProactiveCareLoad?.Progress("s1_read_throttled");
                // The wait honours cancellation, which lands in BuildForTriggerAsync's
                // cancellation handler.
                await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
                _logger.LogInformation("[ProactiveAlertTriggerHost] SystmOne throttle elapsed — sessionPatient={SessionPatient}",
                    SessionPatientState());
            }
        }

        // With no snapshot there is no load to complete, so the drop is written to the journal as
        // a host event instead.
        if (snapshot is null)
        {
            _logger.LogWarning("[ProactiveAlertTriggerHost] No patient open in the session at build time (system={System}) — nothing to evaluate",
                system);
            PatientLoadJournal.Default.HostEvent("host", "skipped", "trigger_dropped_no_patient",
                new PatientLoadContext(ClinicalSystem: system == ClinicalSystem.ALTATEC ? "altatec" : "systmone",
                    Route: "server_driven"));
            return null;
        }

        // Carried events already belong to the captured patient; a fresh read must still
        // match the patient open in the session.
        if (events is null && !snapshot.Matches(_session.CurrentPatient))
        {
            _logger.LogWarning(
                "[ProactiveAlertTriggerHost] Exact record no longer available for captured patient (system={System}) — dropping rather than mixing patient contexts",
                system);
            // The captured patient's load is cancelled, not the load of the patient now in the
            // session.
            snapshot.Patient.ProactiveCareLoad?.Complete("cancelled", "context_changed");
            return null;
        }

        // Only matters when events still have to be read.
        if (events is null && system == ClinicalSystem.SystmOne && !HasSystmOnePrerequisites)
        {
            _logger.LogWarning("[ProactiveAlertTriggerHost] SystmOne apiKey/deviceId missing; skipping events read.");
            // This is a terminal failure for the load, unlike the empty list
            // ReadSystmOneEventsAsync returns.
            snapshot.Patient.ProactiveCareLoad?.Complete("failed", "s1_clinical_record_prerequisites_missing");
            return null;
        }

        // Carried events are used when present. Otherwise ALTATEC uses its reader and every other
        // system goes to the SystmOne reader.
        events ??= system == ClinicalSystem.ALTATEC
            ? await ReadAltatecEventsAsync(cancellationToken).ConfigureAwait(false)
            : await ReadSystmOneEventsAsync(cancellationToken).ConfigureAwait(false);

        var patient = snapshot.Patient;
        var identity = snapshot.Identity;
        // NhsNumber is set only for an NHS-kind identity, and other kinds travel only in Identity.
        // IsForce starts false, and ForceAsync replaces it with a copy.
        var context = new PatientEvaluationContext(
            NhsNumber: identity.Kind == PatientIdKind.NHS ? identity.Value : null,
            IsForce: false)
        {
            Identity = identity,
            Snapshot = snapshot,
            Patient = ToEhrPatient(patient),
            User = ToEhrUser(snapshot.Clinician, snapshot.Organization, system),
            Events = events,
            MachineId = SafeMachineId(),
            MachineName = Environment.MachineName,
            VelraTixVersion = typeof(ProactiveAlertTriggerHost).Assembly.GetName().Version?.ToString()
        };

        // The check runs after the context is built because it inspects the context's collections.
        // A skipped record completes the load and never reaches the coordinator.
        if (IsEmptyClinicalRecord(context))
        {
            patient.ProactiveCareLoad?.Complete("skipped", "empty_clinical_record");
            _logger.LogWarning("[ProactiveAlertTriggerHost] Coded-record read returned NO events (system={System}, identity={Kind}) — skipped without posting; dedup not armed",
                system, identity.Kind);
            return null;
        }

        _logger.LogInformation("[ProactiveAlertTriggerHost] Built context: system={System} identity={Kind} events={Count}",
            system, identity.Kind, events.Count);
        return context;
    }

    /// <summary>
    /// True when none of the four clinical collections carries anything; such a record
    /// is skipped without posting.
    /// </summary>
    internal static bool IsEmptyClinicalRecord(PatientEvaluationContext context)
        => context.Events is not { Count: > 0 }
        && context.Medications is not { Count: > 0 }
        && context.Results is not { Count: > 0 }
        && context.Referrals is not { Count: > 0 };

    private ProactiveAlertPatientSnapshot? CaptureSnapshot()
        => CaptureSnapshot(_session.CurrentPatient);

    /// <summary>
    /// Every session value is read at call time and passed to
    /// ProactiveAlertPatientSnapshot.Capture, which decides whether a snapshot can be made. A
    /// missing organization, user or settings is passed as null, and both feature flags default to
    /// false.
    /// </summary>
    private ProactiveAlertPatientSnapshot? CaptureSnapshot(Core.Models.Patient? patient)
    {
        var featureFlags = _session.OrganizationSettings?.FeatureFlags;
        return ProactiveAlertPatientSnapshot.Capture(
            patient,
            _session.CurrentOrganization?.NorriFen,
            _session.CurrentUser?.Identifier,
            _session.CurrentOrganization?.Code,
            _session.CurrentOrganization?.Name,
            _session.CurrentUser?.FullName,
            _session.CurrentUser,
            _session.CurrentOrganization,
            _session.AuthToken,
            featureFlags?.JoyQuickFillEnabled ?? false,
            featureFlags?.EnableWhatsappSignposting ?? false,
            _session.CurrentSnomedCodes?.ToArray());
    }

    private async Task<IReadOnlyList<EhrClinicalEvent>> ReadAltatecEventsAsync(CancellationToken cancellationToken)
    {
        // The reader is a scoped service, so it is resolved from a fresh scope for each read.
        // Reads cover a 730-day window.
        using var scope = _scopeFactory.CreateScope();
        var reader = scope.ServiceProvider.GetRequiredService<IAltatecClinicalRecordReader>();
        // The scope, and the reader resolved from it, is disposed after the awaited read
        // completes.
        return await reader.GetCurrentPatientEventsAsync(730, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Both the SystmOne API key and the session device id must be non-empty.
    /// </summary>
    private bool HasSystmOnePrerequisites
        => !string.IsNullOrEmpty(_clinicalManager.SystmOneApiKey) && !string.IsNullOrEmpty(_session.DeviceId);

    /// <summary>
    /// Returns an empty list instead of reading when either value is empty. Otherwise the reader
    /// returns the current session patient's events.
    /// </summary>
    private async Task<IReadOnlyList<EhrClinicalEvent>> ReadSystmOneEventsAsync(CancellationToken cancellationToken)
    {
        var apiKey = _clinicalManager.SystmOneApiKey ?? string.Empty;
        var deviceId = _session.DeviceId ?? string.Empty;
        if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(deviceId))
        {
            _logger.LogWarning("[ProactiveAlertTriggerHost] SystmOne apiKey/deviceId missing — skipping events read.");
            return [];
        }

        return await _systmOneReader.GetCurrentPatientEventsAsync(apiKey, deviceId, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The phone number falls back to the alternate number when the primary one is null or empty.
    /// </summary>
    private static EhrPatient ToEhrPatient(Core.Models.Patient patient) => new()
    {
        FirstName = patient.FirstName,
        MiddleName = patient.MiddleName,
        LastName = patient.LastName,
        DateOfBirth = patient.DateOfBirth,
        Postcode = patient.PostCode,
        Email = patient.Email,
        PhoneNumber = string.IsNullOrEmpty(patient.PhoneNumber) ? patient.AlternateNumber : patient.PhoneNumber
    };

    /// <summary>
    /// A missing user or organisation leaves the matching fields null. ClinicalSystem is the enum
    /// name as text.
    /// </summary>
    private static EhrUser ToEhrUser(
        Core.Models.User? user,
        Core.Models.ClinicalSystemOrganisation? organisation,
        ClinicalSystem system) => new()
        {
            UserName = user?.FullName,
            JobRole = user?.JobRole,
            Identifier = user?.Identifier,
            EmailAddress = user?.Email,
            Organisation = organisation?.Name,
            OdsCode = organisation?.Code,
            JoyOrganisationId = organisation?.NorriFen,
            ClinicalSystem = system.ToString()
        };

    /// <summary>
    /// Any exception from the machine-id helper is logged at debug level, and an empty string is
    /// returned, so building a context never fails on this step.
    /// </summary>
    private string SafeMachineId()
    {
        try
        {
            return Core.Helpers.Helpers.GetMachineId();
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "[ProactiveAlertTriggerHost] GetMachineId failed; sending null.");
            return string.Empty;
        }
    }

    /// <summary>
    /// Evaluated on every access, so each Start call consults the current configuration.
    /// </summary>
    private bool ServerDrivenEnabled => ProactiveAlertFeatureGate.IsServerDrivenEnabled(_configuration);

    /// <summary>
    /// Read from the application's AppSettings on every access. A missing, non-numeric or negative
    /// value falls back to 35 seconds, and 0 is accepted and disables the delay. Example: "10"
    /// gives 10 s, while "-5" and "abc" give 35 s.
    /// </summary>
    private static TimeSpan SystmOneReadThrottle
    {
        get
        {
            var raw = global::System.Configuration.ConfigurationManager
                .AppSettings["ProactiveCareAlert:SystmOneReadThrottleSeconds"];
            return int.TryParse(raw, out var seconds) && seconds >= 0
                ? TimeSpan.FromSeconds(seconds)
                : TimeSpan.FromSeconds(defaultSystmOneThrottleSeconds);
        }
    }

    /// <summary>
    /// Detaches the handlers only if Start attached them, then clears the SystmOne buffer. The
    /// coordinator is disposed here as well, so this host treats it as owned.
    /// </summary>
    public void Dispose()
    {
        if (_started)
        {
            _altatecNotifier.EventsRetrieved -= OnAltatecEventsRetrieved;
            _systmOneNotifier.EventsRetrieved -= OnSystmOneEventsRetrieved;
            _session.ClinicalEventsLoaded -= OnClinicalEventsLoaded;
        }

        _systmOneRecords.Clear();
        _coordinator.Dispose();
        // The subject is disposed after the handlers are detached. Calling OnNext on a disposed
        // Subject throws ObjectDisposedException.
        _triggers.Dispose();
    }
}
