using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// Proactive-care members the other pieces call: progress bodies and their replay, nudge ids, the
// nudge event body and the page's answer to a nudge.
public partial class VelraTixWebViewModel
{
    // The ALTATEC poll asks for the open patient's id once a poll tick.
    private static readonly TimeSpan AltatecPollIdDeadline = TimeSpan.FromSeconds(AltatecPatientPollSeconds);

    private static ProactiveCareProgressBodyDto BuildProactiveCareProgressBody(
        ProactiveCareProgressEvent progress, string eventId, int sequence, string timestamp)
        => new(
            EventId: eventId,
            SequenceNumber: sequence,
            Timestamp: timestamp,
            LoadId: progress.LoadId,
            State: ProactiveCareProgressEvent.WireName(progress.State),
            PatientFirstName: progress.PatientFirstName,
            PatientFullName: progress.PatientFullName,
            Message: progress.Message ?? string.Empty,
            SecondaryMessage: progress.TerminalReason,
            Background: progress.Background,
            HoldSeconds: progress.LingerSeconds > 0 ? progress.LingerSeconds : null);

    /// <summary>Re-posts every unfinished run to a panel that has just (re)loaded.</summary>
    private void ReplayProactiveCareProgress()
    {
        foreach (var progress in LiveProactiveCareProgress)
        {
            var body = BuildProactiveCareProgressBody(
                progress,
                Guid.NewGuid().ToString("N"),
                System.Threading.Interlocked.Increment(ref _sequence),
                DateTime.UtcNow.ToString("O"));
            _flow.Log($"proactive-care:progress replay state={body.State}, hasLoad={body.LoadId is not null}");
            Post("proactive-care:progress", body);
        }
    }

    /// <summary>
    /// Posts the digest as one nudge event, registered like a nudge so the page's answer finds it.
    /// </summary>
    public string PublishProactiveCareDigest(ProactiveCareDigest digest)
    {
        ArgumentNullException.ThrowIfNull(digest);

        var nudge = new ProactiveCareNudge(ProactiveCareDigest.Kind, ProactiveCareDigest.EventType, null, digest.Headline,
            string.Empty, null, null, null, digest.Waiting);
        var body = BuildProactiveCareNudgeEvent(
            nudge,
            MintProactiveCareNudgeId(),
            System.Threading.Interlocked.Increment(ref _sequence),
            DateTime.UtcNow.ToString("O"),
            ToReactClinicalSystem(ActiveClinicalSystem) ?? "UNKNOWN",
            sm.CurrentPatient?.NHSNumber);
        Remember(body.EventId, new ProactiveCareNudgeRegistration(ProactiveCareDigest.EventType, ProactiveCareDigest.Kind, null, null));
        _flow.Log($"advisory:event eventType={body.EventType}, eventId={body.EventId}, waiting={digest.Waiting}");
        Post("advisory:event", body);
        return body.EventId;
    }

    /// <summary>Posts how many Proactive Care items are waiting.</summary>
    public void PublishProactiveCareQueue(int waiting)
    {
        var body = new ProactiveCareQueueBodyDto(
            Guid.NewGuid().ToString("N"),
            System.Threading.Interlocked.Increment(ref _sequence),
            DateTime.UtcNow.ToString("O"),
            waiting);
        _flow.Log($"proactive-care:queue waiting={waiting}");
        Post("proactive-care:queue", body);
    }

    private static string MintProactiveCareNudgeId() => "pcn-" + Guid.NewGuid().ToString("N");

    private void Remember(string eventId, ProactiveCareNudgeRegistration registration)
    {
        lock (_proactiveCareGate)
        {
            _proactiveCareNudges.Set(eventId, registration);
        }
    }

    private static WatcherEventDto BuildProactiveCareNudgeEvent(
        ProactiveCareNudge nudge, string eventId, int sequence, string timestamp, string clinicalSystem, string? nhsNumber)
        => new(
            EventId: eventId,
            SequenceNumber: sequence,
            Timestamp: timestamp,
            EventType: nudge.EventType,
            ClinicalSystem: clinicalSystem,
            PreviousPatientId: null,
            CurrentPatientId: nhsNumber,
            ActiveActionId: null,
            ActionPatientId: null,
            IsActionPatientStillCurrent: null,
            ReasonCode: nudge.EventType,
            RecommendedMode: "INFO",
            AllowedActions: new WatcherAllowedActionsDto(false, false, false, false),
            Headline: nudge.Headline,
            Body: nudge.SecondLine,
            Options:
            [
                new WatcherOptionDto("open", "Open", "open", "primary"),
                new WatcherOptionDto("dismiss", "Dismiss", "dismiss", "ghost"),
            ],
            Extras: new Dictionary<string, object>
            {
                ["kind"] = nudge.Kind,
                ["recordId"] = nudge.RecordId,
                ["flowId"] = nudge.FlowId,
                ["cohort"] = nudge.Cohort,
                ["waiting"] = nudge.Waiting,
                ["patientFullName"] = nudge.PatientFullName,
            });

    /// <summary>
    /// The page's answer to a nudge: the registered nudge is taken (it is answered once) and the
    /// choice is raised as <see cref="ProactiveCareNudgeOptionSelected"/>.
    /// </summary>
    private Task HandleAdvisoryOptionSelected(JsonElement root, string? requestId)
    {
        var hostStartedAt = DateTime.UtcNow;
        var body = root.TryGetProperty("body", out var b) && b.ValueKind == JsonValueKind.Object ? b : root;
        var eventId = body.TryGetProperty("eventId", out var ei) && ei.ValueKind == JsonValueKind.String ? ei.GetString() : null;
        var optionId = body.TryGetProperty("optionId", out var oi) && oi.ValueKind == JsonValueKind.String ? oi.GetString() : null;
        if (string.IsNullOrEmpty(eventId) || string.IsNullOrEmpty(optionId))
        {
            PostAck("advisory:option:selected", requestId, false, BridgeAckCode.ValidationFailed,
                "eventId and optionId are required", hostStartedAt: hostStartedAt);
            return Task.CompletedTask;
        }

        ProactiveCareNudgeRegistration? registration;
        lock (_proactiveCareGate)
        {
            _proactiveCareNudges.Remove(eventId, out registration);
        }
        if (registration is null)
        {
            _flow.Log($"advisory:option:selected optionId={optionId} for an unknown or already answered nudge");
            PostAck("advisory:option:selected", requestId, false, BridgeAckCode.Unknown,
                "No open nudge has this eventId", hostStartedAt: hostStartedAt);
            return Task.CompletedTask;
        }

        _flow.Log($"advisory:option:selected eventType={registration.EventType}, eventId={eventId}, optionId={optionId}");
        PostAck("advisory:option:selected", requestId, true, BridgeAckCode.Ok, hostStartedAt: hostStartedAt);
        try
        {
            ProactiveCareNudgeOptionSelected?.Invoke(this, new ProactiveCareNudgeOptionSelectedEventArgs(
                eventId, optionId, registration.EventType, registration.Kind, registration.RecordId, registration.PatientRef));
        }
        catch (Exception ex)
        {
            _flow.Log($"advisory:option:selected subscriber threw: {ex.GetType().Name}: {ex.Message}");
        }
        return Task.CompletedTask;
    }
}
