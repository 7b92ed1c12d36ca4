using System.Globalization;
using System.Windows.Threading;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Services;
using VelraTix.SharedPlatformLibrary.PatientIdentity;
using VelraTix.SystmOne.Models;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

public partial class VelraTixWebViewModel : IDisposable
{
    private ObservedContextDto BuildObservedContext()
    {
        var resolution = CurrentSystemResolution;

        // A patient belongs to the SYSTEM THAT OBSERVED IT, not to whatever
        // system happens to be the anchor at the moment a frame goes out.
        // Each clinical system captures its own patient and only the copy this
        // frame is authoritative on rides up in it.
        var framePatient = CurrentFramePatient(resolution.System);
        var patient = framePatient.Patient;
        // Logs only when the withheld-from system changes, so identical frames do not repeat the
        // line on every push.
        if (framePatient.WithheldFrom != _framePatientWithheldFrom)
        {
            _framePatientWithheldFrom = framePatient.WithheldFrom;
            _flow.Log(framePatient.WithheldFrom is { } withheld
                ? $"[frame-patient] the patient on screen is {withheld}'s; {resolution.System} has no patient of its own on screen, so frames carry none"
                : "[frame-patient] frames carry the bound system's patient again");
        }
        var frameClinician = FrameClinician.Resolve(
            resolution.System,
            sm.CurrentClinician,
            sm.ClinicianFor(resolution.System));
        var user = frameClinician.User;
        var organization = frameClinician.Organization;
        var userStatus = user is not null && organization is not null ? "connected" : "unknown";

        // Which context-resolution branch ran: a binding is up, a lookup is in
        // flight, a lookup failed, the bound system's watcher is alive, or
        // neither system is bound.
        var altatecWatcherAlive = resolution.System is ClinicalSystem.ALTATEC
            ? _altatecBound
            : resolution.System is ClinicalSystem.SystmOne && _systmOneBound;
        string contextReason = HostContextReason.Resolve(
            user is not null, organization is not null,
            _contextLookupAttempted, _contextLookupInFlight, _contextLookupFailure is not null,
            altatecWatcherAlive,
            resolution.System == ClinicalSystem.SystmOne,
            !string.IsNullOrEmpty(SystmOneDeviceId));

        var contextDetail = BuildContextDetail(contextReason, resolution);
        // Only one detail is sent. A reason from BuildContextDetail takes precedence over a
        // withheld clinician, and a withheld clinician takes precedence over a withheld patient.
        if (contextDetail is null && frameClinician.WithheldFrom is { } clinicianWithheldFrom)
            contextDetail = $"{resolution.System} is bound but has not reported its clinician yet; the {clinicianWithheldFrom} clinician on screen is not sent under {resolution.System}.";
        if (contextDetail is null && framePatient.WithheldFrom is { } patientWithheldFrom)
            contextDetail = $"{resolution.System} is bound but has not reported its patient; the {patientWithheldFrom} patient on screen is not sent under {resolution.System}.";

        var lastAnchorName = ToReactClinicalSystem(resolution.System);

        string? lastDoctor = null;
        string? lastUserSystem = ToReactClinicalSystem(frameClinician.Label);
        bool lastCurrentUserSystemIsDetected = frameClinician.Label == ClinicalSystem.SystmOne;

        // ALTATEC exposes the signed-in user under Settings.CurrentUserDetails.
        var lastAuthor = frameClinician.Label == ClinicalSystem.ALTATEC ? _altatecService?.Settings?.CurrentUserDetails : null;

        var presence = CurrentPresence();
        var patientEvidence = BuildPatientEvidence(patient);
        // Records the presence this frame states, which includes whether a patient rides in it,
        // before the DTO is built.
        _lastStatedPresence = PresenceKey(presence, patientEvidence, patient is not null);

        // No clinician AND no patient, on a page whose blank does not mean absent.
        bool pageSaysNothing = user is null
                            && patient is null
                            && !presence.BlankMeansAbsent;

        return new ObservedContextDto(
            SystemStatus: userStatus,
            System: lastAnchorName,
            // Watcher-shape patient, same mapping the patient:update push uses.
            Patient: BuildWatcherPatient(patient),
            User: user is null
                ? null
                : new WatcherUserDto(
                    Id: user.Identifier,
                    FirstName: user.FirstName,
                    LastName: user.LastName,
                    JoyOrgId: lastDoctor,
                    OrgName: organization?.Name,
                    OrgCode: organization?.Code,
                    JobTitle: !string.IsNullOrWhiteSpace(lastAuthor?.JobTitle)
                        ? lastAuthor.JobTitle
                        : user.JobRole,
                    ClinicalSystem: lastUserSystem,
                    Title: string.IsNullOrEmpty(user.Title) ? null : user.Title,
                    AuthorRefId: _altatecSessionIdentity?.AuthorRefId,
                    AuthorGuid: _altatecSessionIdentity?.AuthorGuid,
                    LocationRefId: _altatecSessionIdentity?.LocationRefId,
                    LocationGuid: _altatecSessionIdentity?.LocationGuid,
                    Email: string.IsNullOrEmpty(user.Email) ? null : user.Email,
                    CsIdentifier: _altatecSessionIdentity?.AuthorRefId ?? user.Identifier,
                    // Bare username, no Role/Org suffix.
                    UserName: !string.IsNullOrWhiteSpace(lastAuthor?.Username)
                        ? lastAuthor.Username
                        : user.Identifier,
                    SystmOneOrgId: lastCurrentUserSystemIsDetected
                        ? organization?.Code
                        : null),
            lastDoctor,
            pageSaysNothing ? (bool?)null : false,
            pageSaysNothing ? (bool?)null : _patientObservedAbsent,
            InstanceKey: sm.InstanceKey,
            lastAnchorName,
            organization?.Code,
            organization?.Name,
            // The host knows WHY there is no context, and says so.
            ContextReason: contextReason,
            ContextDetail: contextDetail,
            // The clinical-system layer the observer speaks.
            SystemDetermination: resolution.WireCode,
            // The presence layer above it. Every push states the presence the
            // host believes, so the observer can echo it without recomputing.
            Presence: presence.State,
            PresenceReason: presence.Reason,
            // The SCOPE of the presence answer — whose screen, what it holds.
            PatientEvidence: patientEvidence);
    }

    private string? BuildContextDetail(string contextReason, ClinicalSystemResolution resolution)
    {
        if (resolution.IsAmbiguous)
            return "Both ALTATEC and SystmOne are bound and no explicit bind decides between them — the host cannot say which system it is attached to.";

        // The failure text is capped at 240 characters. A 300-character message is sent as its
        // first 240 characters.
        if (contextReason == "lookup-failed" && _contextLookupFailure is { } failure)
            return failure.Length <= 240 ? failure : failure.Substring(0, 240);

        if (contextReason == "awaiting-bind" && resolution.System == ClinicalSystem.None)
            return "No clinical system is bound (determination=" + resolution.WireCode + ").";

        return null;
    }

    private void BeginContextLookup(string what)
    {
        _contextLookupAttempted = true;
        _contextLookupInFlight = true;
        _flow.Log("[context] lookup started: " + what);
    }

    private void EndContextLookup()
    {
        _contextLookupInFlight = false;
    }

    private void FailContextLookup(string reason)
    {
        _contextLookupFailure = reason;
        _flow.Log("[context] lookup failed: " + reason);
    }

    private void NoteClinicianAbsentAnswer(string what)
    {
        _clinicianAbsentAnswer = true;
        _flow.Log("[presence] clinician-absent answer: " + what);
    }

    private void SucceedContextLookup()
    {
        _clinicianAbsentAnswer = false;
        if (_contextLookupFailure is not null)
            _flow.Log("[context] lookup recovered — clearing the recorded failure");
        _contextLookupFailure = null;
    }

    /// <summary>
    /// The identity comes from the session's current patient, whichever system holds it.
    /// AckPatientIdentity uses the patient the given system's frame carries.
    /// </summary>
    private string? CurrentPatientIdentity()
        => BuildWatcherPatient(sm.CurrentPatient)?.Id;

    private string? AckPatientIdentity(ClinicalSystem system)
        => BuildWatcherPatient(CurrentFramePatient(system).Patient)?.Id;

    /// <summary>
    /// Returns null for a null patient. Otherwise string fields that are not optional become empty
    /// strings rather than null.
    /// </summary>
    internal static WatcherPatientDto? BuildWatcherPatient(Patient? patient)
    {
        if (patient == null) return null;

        var altatecPatient = patient as ALTATECPatient;

        // DateOfBirth must reach the watcher in yyyy-MM-dd, so it is
        // normalised here at the source.
        var dateOfBirth = NormaliseDateOfBirth(patient.DateOfBirth);

        // A real NHS number first, then the pseudo number, then a name/DOB key.
        var nhsNumber = RealNhsOrNull(patient.NHSNumber)
            ?? patient.PseudoNumber
            ?? $"{patient.FirstName}_{patient.LastName}_{dateOfBirth}";

        return new WatcherPatientDto(
            // Watcher reads `Id` as the canonical identity field.
            Id: nhsNumber,
            FirstName: patient.FirstName ?? string.Empty,
            LastName: patient.LastName ?? string.Empty,
            DateOfBirth: dateOfBirth,
            Gender: patient.Gender ?? string.Empty,
            Ethnicity: patient.Ethnicity ?? string.Empty,
            NhsNumber: RealNhsOrNull(patient.NHSNumber) ?? string.Empty,
            Phone: patient.PhoneNumber,
            Email: patient.Email,
            Postcode: patient.PostCode,
            AltatecDbId: patient.AltatecDbId ?? altatecPatient?.DBId,
            IdNumber: patient.IdNumber,
            PseudoNumber: patient.PseudoNumber,
            Title: patient.Title,
            MiddleName: patient.MiddleName,
            PreferredName: patient.PreferredName,
            AddressLines: BuildAddressLines(patient),
            ConsentFlags: new WatcherConsentFlagsDto(
                SmsOk: patient.SmsConsent,
                EmailOk: true));
    }

    /// <summary>
    /// Builds the external-referral dialog payload — the provider listing + the
    /// embedded referral-form schema, which travels under
    /// <c>prefetchedContent</c>.
    /// </summary>
    internal static object BuildExternalReferralFormPayload(
        string listingId, string listingName, string providerName, FormSchemaDto schema)
        => new
        {
            listingId,
            listingName,
            providerName,
            prefetchedContent = new
            {
                url = schema.Url,
                formAction = schema.FormAction,
                formMethod = schema.FormMethod,
                fields = schema.Fields
                    .Select(f => new
                    {
                        name = f.Name,
                        type = f.Type,
                        label = f.Label,
                        placeholder = f.Placeholder,
                        required = f.Required,
                        defaultValue = f.DefaultValue,
                        options = f.Options?.Select(o => new
                        {
                            value = o.Value,
                            label = o.Label,
                            selected = o.Selected,
                        }).ToList(),
                    })
                    .ToList(),
            },
        };

    /// <summary>
    /// Builds the external-referral dialog error payload.
    /// </summary>
    internal static object BuildExternalReferralErrorPayload(
        string listingId, string listingName, string error)
        => new
        {
            listingId,
            listingName,
            error,
        };

    /// <summary>
    /// Reduces a capture-side date of birth to the <c>yyyy-MM-dd</c> form the watcher
    /// expects. Day-first <c>dd/MM/yyyy</c> and <c>d/M/yyyy</c> values are converted;
    /// an unparseable value passes through unchanged, and a null or empty input
    /// yields an empty string.
    /// </summary>
    internal static string NormaliseDateOfBirth(string? raw)
    {
        // Surrounding whitespace is trimmed before any check, so "  1980-04-03 " returns the
        // trimmed "1980-04-03".
        var value = raw?.Trim() ?? string.Empty;
        if (value.Length == 0) return string.Empty;

        var invariant = CultureInfo.InvariantCulture;

        // Already canonical — return the capture's own string rather than a
        // re-format, so an already-correct value is byte-identical.
        if (DateTime.TryParseExact(value, "yyyy-MM-dd", invariant, DateTimeStyles.None, out _))
            return value;

        // UK readings stay authoritative: TryParseExact with this explicit
        // format list never applies a month-first interpretation.
        var ukFormats = new[] { "dd/MM/yyyy", "d/M/yyyy" };
        // Example: both "3/4/1980" and "03/04/1980" become "1980-04-03". A value such as
        // "1980/04/03" matches neither format and is returned unchanged.
        if (DateTime.TryParseExact(value, ukFormats, invariant, DateTimeStyles.None, out var parsed))
            return parsed.ToString("yyyy-MM-dd", invariant);

        return value;
    }

    /// <summary>
    /// Blank parts are skipped, so the list is never padded with gaps. It returns null, not an
    /// empty list, when every part is blank.
    /// </summary>
    private static IReadOnlyList<string>? BuildAddressLines(Patient patient)
    {
        var lines = new List<string>(5);
        if (!string.IsNullOrWhiteSpace(patient.AddressLine1)) lines.Add(patient.AddressLine1);
        if (!string.IsNullOrWhiteSpace(patient.AddressLine2)) lines.Add(patient.AddressLine2);
        if (!string.IsNullOrWhiteSpace(patient.City)) lines.Add(patient.City);
        if (!string.IsNullOrWhiteSpace(patient.PostCode)) lines.Add(patient.PostCode);
        return lines.Count > 0 ? lines : null;
    }

    private static string? ToReactClinicalSystem(ClinicalSystem system)
        => system switch
        {
            ClinicalSystem.SystmOne => "SystmOne",
            ClinicalSystem.ALTATEC => "ALTATEC",
            _ => null
        };

    /// <summary>
    /// The canonical form (`ALTATEC` | `TPP`) — kept SEPARATE from
    /// <see cref="ToReactClinicalSystem"/> on purpose.
    /// </summary>
    private static string? ToCanonicalClinicalSystem(ClinicalSystem system)
        => system switch
        {
            ClinicalSystem.SystmOne => "TPP",
            ClinicalSystem.ALTATEC => "ALTATEC",
            _ => null
        };

    private void PushWatcherEvent(WatcherEventDto evt, bool isLockBanner = false)
    {
        // When called off the UI thread, the push re-enters itself on the dispatcher and returns.
        // This keeps _lockBannerUp, _lastWatcherEventAt and Post on the dispatcher thread whenever
        // a dispatcher is set.
        if (_dispatcher is { } d && !d.CheckAccess())
        {
            d.InvokeAsync(() => PushWatcherEvent(evt, isLockBanner));
            return;
        }

        _lastWatcherEventAt = DateTime.UtcNow.ToString("O");
        // Every push overwrites the banner flag, so any non-banner event clears a lock banner that
        // was set earlier.
        _lockBannerUp = isLockBanner;
        Post("watcher:event", evt);
    }

    // SessionManager just told us ALTATEC is asking the agent to authenticate, so
    // this pushes a synthetic ALTATEC_ACTIVATION_REQUIRED watcher event through
    // the same door user actions use.
    private void OnAltatecActivationRequired(object? sender, EventArgs e)
    {
        _flow.Log("SessionManager.AltatecActivationRequired → pushing ALTATEC_ACTIVATION_REQUIRED watcher event");
        PushWatcherEvent(BuildAltatecActivationRequiredEvent(), isLockBanner: false);
    }

    private void PushObservedContext(ObservedContextDto ctx)
    {
        _flow.Log($"PushObservedContext → session:state: hasUser={ctx.User != null}, hasPatient={ctx.Patient != null}, systemStatus={ctx.SystemStatus}, user={ctx.User?.Id ?? "<null>"}, orgCode={ctx.User?.OrgCode ?? "<null>"}");
        Post("session:state", ctx);

        // Session→patient: clearing the patient context clears the patient header
        // on the page. Fired only on a real present→absent transition so repeated
        // no-patient context pushes don't spam.
        var previous = _lastPushedPatientId;
        _lastPushedPatientId = ctx.Patient?.Id;
        if (previous is not null && ctx.Patient is null)
        {
            _flow.Log($"PushObservedContext: patient {previous} → cleared, emitting PATIENT_CLEARED");
            PushWatcherEvent(BuildPatientClearedEvent(previous));
        }
    }

    private WatcherEventDto BuildPatientClearedEvent(string? previousPatientId)
        => BuildEvent(
                reasonCode: "PATIENT_CLEARED",
                mode: "INFO",
                allowAll: false,
                headline: "Patient record closed.",
                body: "The patient context has been cleared.")
            with { PreviousPatientId = previousPatientId, Options = Array.Empty<WatcherOptionDto>() };

    private void PushWatcherContextEcho(string requestId)
    {
        var ctx = BuildObservedContext();
        // The observer's patient snapshot for this page, matched by InstanceKey
        // so each browser tab only sees its own observer's data.
        var observerSnapshot = FindObserverSnapshotForKey(ctx.InstanceKey);
        var patientWire = ctx.Patient;
        // Read the ALTATEC patient DB id from the current frame patient.
        var altatecPatientDbId = AltatecPatientDbIdForCurrentPatient;
        // AltatecDbId is patched in only when the wire patient lacks it, SystmOne is not active, and
        // the wire patient has the same identity as the session's current patient. A DB id is
        // therefore never attached to a different patient.
        if (patientWire is not null && patientWire.AltatecDbId is null && altatecPatientDbId is { } altatecDbId &&
            ActiveClinicalSystem != ClinicalSystem.SystmOne &&
            patientWire.Id == CurrentPatientIdentity())
        {
            patientWire = patientWire with { AltatecDbId = altatecDbId };
            _flow.Log($"PushWatcherContextEcho: patched patient.AltatecDbId={altatecDbId} (session manager had null)");
        }

        // A correlation nobody can still hear is dropped: the echo goes out
        // uncorrelated rather than late.
        string? echoResponseTo = requestId;
        // A correlation that is already answered or past the caller's deadline is sent with
        // responseTo null, so the caller never receives a second or late reply tied to its
        // request.
        if (_answers.IsDead(requestId, DateTime.UtcNow))
        {
            echoResponseTo = null;
            _flow.Log("PushWatcherContextEcho: correlation is closed (answered or past the caller's deadline) — pushing uncorrelated rather than late");
        }

        var payload = new
        {
            systemStatus = ctx.SystemStatus,
            system = ctx.System,
            patient = patientWire,
            user = ctx.User,
            orgId = ctx.OrgId,
            loading = ctx.Loading,
            stale = ctx.Stale,
            instanceKey = ctx.InstanceKey,
            // The observer's open-record snapshot stored against this
            // InstanceKey, or null when there is none.
            patientSnapshot = observerSnapshot,
            orgName = ctx.OrgName,
            odsCode = ctx.OdsCode,
            patientId = patientWire?.Id,
            altatecDbId = patientWire?.AltatecDbId,
            // WHY there is no context here.
            contextReason = ctx.ContextReason,
            contextDetail = ctx.ContextDetail,
            // The clinical-system layer.
            systemDetermination = ctx.SystemDetermination,
            // The presence layer above it — see CurrentPresence.
            presence = ctx.Presence,
            presenceReason = ctx.PresenceReason,
            // The SCOPE of the presence answer — see BuildPatientEvidence.
            patientEvidence = ctx.PatientEvidence,
            responseTo = echoResponseTo,
        };
        _flow.Log($"PushWatcherContextEcho requestId={(string.IsNullOrEmpty(echoResponseTo) ? "<null>" : "<set>")}, hasUser={ctx.User != null}, hasPatient={patientWire != null}, altatecDbId={patientWire?.AltatecDbId?.ToString() ?? "<null>"}, hasSnapshot={observerSnapshot != null}, systemStatus={ctx.SystemStatus}, contextReason={ctx.ContextReason}");
        Post("watcher:context", payload);
    }

    // ── OCR-independent SystmOne patient detection ────────────────────────────
    // Ticks every 3 s; a tick only polls while SystmOne is bound and active.
    // Promotes to a changed patient when SystmOne reports one open, and
    // debounces 2 consecutive empty polls before clearing the patient context
    // so a transient blip does not flicker the UI.
    private void StartSystmOnePatientPoll()
    {
        // Idempotent: a second start leaves the running timer in place. Without a dispatcher
        // nothing starts, and a later call may try again.
        if (_systmOnePatientPollTimer != null) return;
        if (_dispatcher is null)
        {
            _flow.Log("[s1-poll] dispatcher not yet available — poll not started");
            return;
        }
        _systmOnePatientPollTimer = new DispatcherTimer(DispatcherPriority.Background, _dispatcher)
        {
            Interval = TimeSpan.FromSeconds(3),
        };
        _systmOnePatientPollTimer.Tick += OnSystmOnePatientPollTick;
        _systmOnePatientPollTimer.Start();
        _flow.Log($"[s1-poll] started ({3}s) — OCR-independent SystmOne patient detection");
    }

    private void StopSystmOnePatientPoll()
    {
        if (_systmOnePatientPollTimer != null)
        {
            _systmOnePatientPollTimer.Stop();
            _systmOnePatientPollTimer.Tick -= OnSystmOnePatientPollTick;
            _systmOnePatientPollTimer = null;
            _flow.Log("[s1-poll] stopped");
        }
        // Stopping also resets the poll's patient key, empty streak and API answer, so a restarted
        // poll treats the first open record as a change.
        _pollKeys.SystmOne = null;
        _systmOneEmptyPollStreak = 0;
        _systmOneApiAnswer = PatientApiAnswer.NotAsked;
    }

    /// <summary>
    /// async void is an event handler, so any exception is caught and logged here, because it would
    /// otherwise escape onto the dispatcher.
    /// </summary>
    private async void OnSystmOnePatientPollTick(object? sender, EventArgs e)
    {
        // Re-entry guard: a slow SendAsync that spans several 3-second ticks makes those ticks
        // return early instead of overlapping. The flag is cleared in finally, even after a throw.
        if (_systmOnePollInFlight || !_systmOneBound || ActiveClinicalSystem != ClinicalSystem.SystmOne) return;
        _systmOnePollInFlight = true;
        try
        {
            await PollSystmOnePatientPresenceAsync();
        }
        catch (Exception ex)
        {
            _flow.Log($"[s1-poll] tick threw: {ex.GetType().Name}: {ex.Message}");
        }
        finally
        {
            _systmOnePollInFlight = false;
        }
    }

    private async Task PollSystmOnePatientPresenceAsync()
    {
        var apiKey   = cmgr.SystmOneApiKey ?? string.Empty;
        var deviceId = SystmOneDeviceId ?? string.Empty;
        // Without both an API key and a device id the tick returns with no answer recorded, and
        // _systmOneApiAnswer keeps its previous value.
        if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(deviceId)) return;

        var request = new S1Request
        {
            ApiKey = apiKey,
            DeviceId = deviceId,
            Function = "GetPatientRecord",
            SuppressEventsNotification = true,
            RawXmlParameters = "<Filter><Demographics></Demographics></Filter>",
        };

        var response = await s1.SendAsync(request);
        if (!response.IsSuccess)
        {
            // A failed call cannot promote a patient — but it is STILL a
            // recorded answer, so NotAsked does not linger after it.
            var contentAnswer = IsSystmOneNoOpenPatient(response)
                ? PatientApiAnswer.NoPatient
                : PatientApiAnswer.Quiet;

            // The transition log is computed from the previous answer before it is overwritten.
            var transitionLine = SystmOnePollAnswerLog.LineFor(
                _systmOneApiAnswer.Kind, contentAnswer.Kind, patientHeld: _pollKeys.SystmOne is not null);
            if (transitionLine is not null) _flow.Log(transitionLine);
            _systmOneApiAnswer = contentAnswer;
            if (contentAnswer.Kind == PatientApiAnswerKind.NoPatient)
                HandleSystmOnePollPatientAbsent();
            return;
        }

        var nhsNumber  = response.GetValue<string>("//Identity/NHSNumber");
        var pseudoId   = response.GetValue<string>("//Identity/PseudoNumber");
        var firstName  = response.GetValue<string>("//Demographics/FirstName");
        var lastName   = response.GetValue<string>("//Demographics/Surname");

        // SystmOne returns empty demographics when no patient is open.
        // Treat that as a patient-absent signal.
        if (string.IsNullOrEmpty(nhsNumber) && string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(lastName))
        {
            // The API answered, and decisively — presence must not await OCR.
            _systmOneApiAnswer = PatientApiAnswer.NoPatient;
            HandleSystmOnePollPatientAbsent();
            return;
        }
        // Any open record resets the empty streak, so absences that are not consecutive never
        // close the patient.
        _systmOneEmptyPollStreak = 0;

        var dob = response.GetValue<string>("//Demographics/DateOfBirth");

        // The poll has SEEN the open record — this stays on the promote/change
        // paths only, never on the absent branch.
        _systmOneApiAnswer = new PatientApiAnswer(
            PatientApiAnswerKind.OpenRecord,
            Names: new PatientNames(RealNhsOrNull(nhsNumber), lastName, firstName,
                PatientNameMatch.ParseDateOfBirth(dob)));

        var identityKey = PatientPollKeys.SystmOneIdentityKey(
            nhsNumber, pseudoId, firstName, lastName, dob);

        var hadPatient = _pollKeys.SystmOne is not null;
        // An unchanged identity skips the refresh. The only work is restoring a dropped SystmOne
        // slot when the held patient has the same key.
        if (!_pollKeys.SystmOneChanged(identityKey))
        {
            // Same identity. If the session manager's SystmOne slot was dropped
            // while this same record stayed open, the record reappearing simply
            // restores that slot. A different patient is left untouched.
            if (sm.RestorePatientOf(
                    ClinicalSystem.SystmOne,
                    held => PatientPollKeys.SystmOneIdentityKey(held) == identityKey))
            {
                _flow.Log("[s1-poll] same patient still open after its slot was dropped — slot restored");
                PushCurrentState("s1-poll:slot-restored");
            }
            return;
        }

        _flow.Log($"[s1-poll] open patient changed ({(hadPatient ? "<prev>" : "<none>")} → <new>) — refreshing");
        // A changed patient cancels any pending grace timer and clears the observed-absent flag
        // before the refresh, so the grace period started by an earlier close cannot clear the
        // newly opened record.
        CancelPatientGraceTimer();
        _patientObservedAbsent = false;
        await RefreshSystmOnePatientAsync();
        PushCurrentState("s1-poll:patient-changed");
    }

    /// <summary>
    /// Debounce before clearing: a patient is dropped only after two absent answers in a row (the
    /// streak reaches 2), and only if the poll still holds a key. With no key held, the streak
    /// never grows, so a later first absence cannot clear at once.
    /// </summary>
    private void HandleSystmOnePollPatientAbsent()
    {
        if (_pollKeys.SystmOne is null) return; // no patient to drop
        _systmOneEmptyPollStreak++;
        if (_systmOneEmptyPollStreak < 2)
        {
            _flow.Log($"[s1-poll] empty response streak={_systmOneEmptyPollStreak} — debouncing before close");
            return;
        }
        _flow.Log("[s1-poll] patient closed (empty demographics, debounced) — starting grace timer");
        // The key is cleared together with forgetting the SystmOne slot, so the next open record
        // is seen as changed and refreshed.
        _pollKeys.SystmOne = null;
        _systmOneEmptyPollStreak = 0;
        sm.ForgetPatientOf(ClinicalSystem.SystmOne);
        StartPatientGraceTimer();
        PushCurrentState("s1-poll:patient-absent");
    }
}
