/*
 * Pushes session and patient state to the embedded web UI and answers the requests that page sends
 * over the WebView2 message channel. Session changes call PushCurrentState, which restarts a
 * debounce timer on the dispatcher. When the timer fires, ExecutePushCurrentState compares the
 * current session and patient with _prevHadSession and _prevHadPatient to choose which events to
 * push. Incoming messages are unwrapped with UnwrapWebMessageJson and correlated with
 * TryReadRequestId, and the handlers reply through PostAck, Post, PostBridgeOk or PostBridgeError,
 * most of them catching exceptions so the page still gets an answer. Bridge requests are routed by
 * capability to readers of the clinical observer and to workstation-identity builders, and the
 * challenge-registry callback posts new challenges to the page on the UI thread.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Serilog;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel : IDisposable
    {
        /// <summary>
        /// Schedules a debounced push of the current session state to the React UI. Each call
        /// restarts the debounce timer, so a burst of close-together session changes collapses
        /// into a single ExecutePushCurrentState run once the timer elapses.
        /// </summary>
        private void PushCurrentState(string reason = "unspecified")
        {
            // The reason is overwritten on every call, so when a burst collapses into one run,
            // only the latest reason appears in the ExecutePushCurrentState log.
            _lastPushReason = reason;
            _flow.Log($"PushCurrentState scheduled (reason: {reason})");
            // The timer is only touched on the dispatcher thread, so callers on any thread can
            // schedule a push. If _dispatcher is null, nothing is scheduled and no push happens.
            _dispatcher?.InvokeAsync(() =>
            {
                // Stopping before starting resets the elapsed time. With an interval of X, calls
                // at 0 ms and 100 ms give a single run at about 100 + X ms.
                _pushDebounceTimer?.Stop();
                _pushDebounceTimer?.Start();
            });
        }

        /// <summary>
        /// Pushes the observed context and, depending on the session, a watcher event. Three
        /// paths: no session → context plus a detached/waiting event when one applies;
        /// session without a patient → context plus PATIENT_NOT_OPEN; session with a
        /// patient → context, plus PATIENT_DETECTED only on the transition into having one.
        /// </summary>
        private void ExecutePushCurrentState()
        {
            var hasUser = sm.HasUser;
            var hasOrg = sm.HasOrganization;
            // A user without an organisation counts as no session and takes the cold path below.
            var hasSession = hasUser && hasOrg;
            // The frame patient is read even without a session, because the cold path still passes
            // whether one exists to ColdPath.Choose.
            var currentFramePatient = CurrentFramePatient();
            var patient = currentFramePatient.Patient;
            // hasPatient stays false without a session, even when the frame reports a patient.
            var hasPatient = hasSession && patient != null;
            _flow.Log($"ExecutePushCurrentState fired (last reason: {_lastPushReason}): hasUser={hasUser}, hasOrg={hasOrg}, hasPatient={hasPatient}, user={sm.CurrentUser?.Identifier ?? "<null>"}, org={sm.CurrentOrganization?.Code ?? "<null>"}, processDetected={_clinicalSystemProcessDetected}, ambiguous={_isAmbiguousMultiInstance}");

            if (!hasSession)
            {
                // Clearing both flags means PATIENT_DETECTED fires again once a session with a
                // patient returns.
                _prevHadSession = false;
                _prevHadPatient = false;
                _flow.Log("branch: cold (no session) → ObservedContext + DetachedOrWaitingEvent");
                PushObservedContext(BuildObservedContext());
                var presence = CurrentPresence();
                // The choice depends on the current presence, whether a frame patient exists, and
                // whether the lock banner is up.
                var coldEvent = ColdPath.Choose(presence, patient != null, _lockBannerUp);
                // The lock-banner event is the only cold-path event shown with a Dismiss button.
                var evt = BuildDetachedOrWaitingEvent(presence, coldEvent);
                // When the builder returns null, only the observed context is pushed for this run.
                if (evt != null)
                {
                    PushWatcherEvent(evt, isLockBanner: coldEvent == ColdPathEvent.LockBanner);
                }
                return;
            }

            if (!hasPatient)
            {
                _prevHadSession = true;
                // Clearing _prevHadPatient makes any later patient count as a new transition.
                // PATIENT_NOT_OPEN is pushed on every run in this state, not just on entry.
                _prevHadPatient = false;
                PushObservedContext(BuildObservedContext());
                PushWatcherEvent(BuildEvent("PATIENT_NOT_OPEN", "WARN", false,
                    "No patient record is open.", "Open a patient record to begin."));
                return;
            }

            // The context is pushed on every run with a patient. If the record switches straight
            // from patient A to patient B, no second PATIENT_DETECTED is sent, because
            // _prevHadPatient stays true, and only the context carries the change.
            PushObservedContext(BuildObservedContext());
            if (!_prevHadPatient)
            {
                PushWatcherEvent(BuildEvent("PATIENT_DETECTED", "INFO", true, $"Patient record opened: {patient!.FullName}.", null, null, null, BuildWatcherPatient(patient!)));
            }
            // The flags are updated after the pushes, so the check above sees the previous run's
            // value.
            _prevHadSession = true;
            _prevHadPatient = true;
        }

        /// <summary>
        /// Extracts an optional correlation id from a bridge request envelope: a body-level
        /// requestId string, accepting either lowerCamel or PascalCase spelling of the
        /// property name. Null when absent.
        /// </summary>
        internal static string? TryReadRequestId(JsonElement root)
        {
            // A missing body, or a body that is not an object, yields null. A requestId that is
            // not a string is ignored too.
            if (!root.TryGetProperty("body", out var body) || body.ValueKind != JsonValueKind.Object)
            {
                return null;
            }
            // The lowerCamel spelling is checked first, so it wins when both spellings are
            // present.
            if (body.TryGetProperty("requestId", out var lower) && lower.ValueKind == JsonValueKind.String)
            {
                return lower.GetString();
            }
            if (body.TryGetProperty("RequestId", out var pascal) && pascal.ValueKind == JsonValueKind.String)
            {
                return pascal.GetString();
            }
            return null;
        }

        /// <summary>
        /// Returns the inner JSON when a message arrives as a JSON string that holds an object. For
        /// example, "\"{\\\"a\\\":1}\"" becomes {"a":1}. Any other input, including input that
        /// fails to parse, is returned unchanged.
        /// </summary>
        internal static string UnwrapWebMessageJson(string json)
        {
            // The whitespace check also guarantees that the trimmed text has a first character to
            // index.
            if (string.IsNullOrWhiteSpace(json) || json.TrimStart()[0] != '"')
            {
                return json;
            }

            try
            {
                using var wrapper = JsonDocument.Parse(json);
                if (wrapper.RootElement.ValueKind != JsonValueKind.String)
                {
                    return json;
                }

                var inner = wrapper.RootElement.GetString();
                // The inner text must begin with '{' after leading whitespace. A wrapped array or
                // number is left in its wrapped form.
                if (string.IsNullOrWhiteSpace(inner) || inner.TrimStart()[0] != '{')
                {
                    return json;
                }

                // The inner text is parsed only to confirm it is a well-formed object. A malformed
                // inner text throws JsonException, which is caught below, and the original is
                // returned.
                using var doc = JsonDocument.Parse(inner);
                return doc.RootElement.ValueKind == JsonValueKind.Object ? inner : json;
            }
            catch (JsonException)
            {
                return json;
            }
        }

        #region WebMessage dispatch

        /// <summary>
        /// Refreshes user and organisation, bounded by a configured work budget if there is one.
        /// The ack is then judged from the context built afterwards, not from the refresh task's
        /// outcome.
        /// </summary>
        private async Task HandleContextResolve(string? requestId)
        {
            var hostStartedAt = DateTime.UtcNow;
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            var timedOut = false;

            try
            {
                // The refresh is started before the budget lookup. If no budget is configured for
                // "context:resolve", it is awaited with no time limit.
                var work = RefreshUserAndOrganisationAsync(fromExplicitBind: false);
                if (HostAnswerBudget.TryGetWorkBudgetMs("context:resolve", out var workBudgetMs))
                {
                    // On timeout the refresh is neither awaited nor cancelled. It keeps running,
                    // and the ack reports the context as it stands at that moment.
                    timedOut = !await CompletedWithinAsync(work, workBudgetMs);
                }
                if (!timedOut)
                {
                    // When the task finished within budget, awaiting it again rethrows any
                    // exception it faulted with, so that exception reaches the catch below.
                    await work;
                }
            }
            catch (Exception ex)
            {
                _flow.Log($"[context:resolve] threw: {ex.GetType().Name}: {ex.Message}");
                // After a failure the method still continues, so an ack is always posted.
                FailContextLookup($"context:resolve threw: {ex.GetType().Name}: {ex.Message}");
            }

            stopwatch.Stop();

            var ctx = BuildObservedContext();
            // Success is decided only by ContextReason being exactly "resolved".
            var resolved = ctx.ContextReason == "resolved";
            // The context echo is pushed before the ack is posted.
            PushWatcherContextEcho(requestId);
            // A resolved context gives Ok even after a timeout, for example when an earlier
            // refresh had already resolved it. Otherwise a timeout gives ContextTimeout, and
            // anything else gives ContextFailed.
            var ackCode = resolved ? BridgeAckCode.Ok : timedOut ? BridgeAckCode.ContextTimeout : BridgeAckCode.ContextFailed;

            _flow.Log($"[context:resolve] resolved={resolved}, timedOut={timedOut}, reason={ctx.ContextReason}, {stopwatch.ElapsedMilliseconds}ms");

            // On failure the message is the context detail, falling back to the reason. The
            // elapsed milliseconds are passed as an int.
            PostAck("context:resolve", requestId, resolved, ackCode,
                resolved ? null : (ctx.ContextDetail ?? ctx.ContextReason),
                new
                {
                    resolved,
                    timedOut,
                    contextReason = ctx.ContextReason,
                    contextDetail = ctx.ContextDetail,
                    system = ctx.System,
                    systemDetermination = ctx.SystemDetermination,
                    user = ctx.User != null,
                    organisation = ctx.OdsCode != null,
                    odsCode = ctx.OdsCode,
                    orgName = ctx.OrgName
                },
                hostStartedAt,
                (int)stopwatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Races the work against a delay of budgetMs. It returns true if the work finishes first,
        /// whether it succeeded, faulted or was cancelled, because WhenAny returns whichever task
        /// completed. With a budget of 500, work taking 200 ms gives true, and work taking 800 ms
        /// gives false after about 500 ms.
        /// </summary>
        private static async Task<bool> CompletedWithinAsync(Task work, int budgetMs)
        {
            var timerCts = new CancellationTokenSource();
            try
            {
                var completed = await Task.WhenAny(work, Task.Delay(budgetMs, timerCts.Token)) == work;
                // Cancelling the delay when the work wins releases its timer early. The token
                // source is disposed in the finally block either way.
                if (completed) timerCts.Cancel();
                return completed;
            }
            finally
            {
                timerCts.Dispose();
            }
        }

        // settings:widget:changed — the widget appearance (colour and/or size) chosen in the
        // React settings. Unrecognised or non-string colour/size names are ignored (not coerced),
        // so an unknown wire value degrades safely. Always answered with an ack.
        private void HandleWidgetAppearanceChange(JsonElement docRootElement, string? requestId)
        {
            // A missing body gets a failed ack with code Unknown. Every other path ends with a
            // successful ack.
            if (!docRootElement.TryGetProperty("body", out var body))
            {
                _flow.Log("[settings:widget:changed] missing body — ignored");
                PostAck("settings:widget:changed", requestId, false, BridgeAckCode.Unknown, "missing body");
                return;
            }

            if (body.TryGetProperty("colour", out var colourEl))
            {
                try
                {
                    // A non-string colour becomes null, so TryParse fails and the value is logged
                    // as unrecognised.
                    var raw = colourEl.ValueKind == JsonValueKind.String ? colourEl.GetString() : null;
                    // Spaces are removed first, so a two-word name written with a space matches a
                    // member spelled without it. IsDefined rejects numeric strings such as "42",
                    // which TryParse would otherwise accept.
                    if (Enum.TryParse<SystemSettingsColour>(raw?.Replace(" ", string.Empty), ignoreCase: true, out var colour)
                        && Enum.IsDefined(colour))
                    {
                        _flow.Log($"[settings:widget:changed] colour={raw}");
                        fc.RequestWidgetColourChange(colour);
                    }
                    else
                    {
                        _flow.Log($"[settings:widget:changed] unrecognised colour '{raw}' — ignored");
                    }
                }
                catch (Exception ex)
                {
                    _flow.Log($"[settings:widget:changed] colour threw: {ex.GetType().Name}: {ex.Message}");
                }
            }

            // Colour and size are handled independently, each in its own try block, so a failure
            // in one does not stop the other from being applied.
            if (body.TryGetProperty("size", out var sizeEl))
            {
                try
                {
                    var raw = sizeEl.ValueKind == JsonValueKind.String ? sizeEl.GetString() : null;
                    // Unlike colour, size text is parsed without removing spaces.
                    if (Enum.TryParse<SystemSettingsSize>(raw, ignoreCase: true, out var size)
                        && Enum.IsDefined(size))
                    {
                        _flow.Log($"[settings:widget:changed] size={raw}");
                        fc.RequestWidgetSizeChange(size);
                    }
                    else
                    {
                        _flow.Log($"[settings:widget:changed] unrecognised size '{raw}' — ignored");
                    }
                }
                catch (Exception ex)
                {
                    _flow.Log($"[settings:widget:changed] size threw: {ex.GetType().Name}: {ex.Message}");
                }
            }

            // The ack reports success even when both values were ignored or threw.
            PostAck("settings:widget:changed", requestId, true, BridgeAckCode.Ok);
        }

        #endregion

        /// <summary>
        /// Executes the host-side part of an option the user picked on a watcher event.
        /// Options without a host-side handler are only logged.
        /// </summary>
        private async Task HandleWatcherEventOption(JsonElement root)
        {
            try
            {
                // GetProperty throws when body is missing, and GetString throws on non-string
                // values. Both are caught below and only logged, with no reply sent.
                var body = root.GetProperty("body");
                var optionId = body.TryGetProperty("optionId", out var oi) ? oi.GetString() : null;
                var eventId = body.TryGetProperty("eventId", out var ei) ? ei.GetString() : null;
                _flow.Log($"watcher:event:option received, optionId={optionId ?? "<null>"}, eventId={eventId ?? "<null>"}");

                // A null optionId falls to the default case.
                switch (optionId)
                {
                    case "altatec-switch":
                        // The await sits inside the try, so exceptions from the switch handler are
                        // logged here.
                        await HandleAltatecSwitchOption(body);
                        break;

                    case "altatec-stay":
                        // The user deferred the Switch prompt; the host takes no action.
                        _flow.Log("altatec-stay: user deferred; React holds the pending decision");
                        break;

                    default:
                        _flow.Log($"optionId '{optionId}' has no host-side handler (React-only intent)");
                        break;
                }
            }
            catch (Exception ex)
            {
                _flow.Log($"HandleWatcherEventOption threw: {ex.GetType().Name}: {ex.Message}");
            }
        }

        /// <summary>
        /// Answers watcher:describe with the host context: version, contract version, clinical
        /// system, the bound observer instance (if any) and the advertised capabilities.
        /// </summary>
        private void HandleWatcherDescribe(JsonElement root, string? requestId)
        {
            var hostStartedAt = DateTime.UtcNow;
            try
            {
                // The bound instance is searched for under one system only. ALTATEC is tried first
                // when its bind flag and code are both set, and SystmOne is used only otherwise.
                string? boundInstanceId = null;
                // Without an observer, instances is null, which gives bound=false and an instance
                // count of 0.
                var instances = _clinicalObserver?.Instances;
                if (instances != null)
                {
                    if (_altatecBound && _altatecInitialisedCode is { } code)
                    {
                        // The code is compared with InstanceKey as invariant-culture text.
                        var codeText = code.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        foreach (var inst in instances)
                        {
                            if (inst.System == VelraTix.ClinicalObserver.ClinicalSystem.Altatec && inst.InstanceKey == codeText)
                            {
                                boundInstanceId = inst.Id.ToString();
                                break;
                            }
                        }
                    }
                    else if (_systmOneBound && !string.IsNullOrEmpty(SystmOneDeviceId))
                    {
                        foreach (var inst in instances)
                        {
                            // Instances without an organisation name are skipped. The rest match
                            // when cmgr maps their organisation to the current SystmOneDeviceId.
                            if (inst.System == VelraTix.ClinicalObserver.ClinicalSystem.SystmOne
                                && !string.IsNullOrWhiteSpace(inst.OrganisationName)
                                && cmgr.TryGetSystmOneDeviceIdForOrg(inst.OrganisationName) == SystmOneDeviceId)
                            {
                                boundInstanceId = inst.Id.ToString();
                                break;
                            }
                        }
                    }
                }

                var bound = boundInstanceId != null;
                // bound reflects a ledger match, not the bind flags alone, so a flag set with no
                // matching instance still reports false.
                if ((_altatecBound || _systmOneBound) && !bound)
                {
                    _flow.Log("[watcher:describe] bind flag set but no matching observer-ledger instance — reporting bound=false");
                }

                // blockedReasons is always an empty array in this answer.
                var hostContext = new
                {
                    hostVersion = _hostVersion,
                    contractVersion = BridgeContractVersion,
                    clinicalSystem = VelraTixWebViewModel.ToCanonicalClinicalSystem(ActiveClinicalSystem),
                    bound,
                    instanceId = boundInstanceId,
                    observerInstanceCount = instances != null ? instances.Count : 0,
                    lastObserverEvent = _lastWatcherEventAt,
                    blockedReasons = Array.Empty<string>(),
                    // Capability words the React side gates on by name.
                    attachments = HostCapabilities.Attachments,
                    altatecExecute = HostCapabilities.AltatecExecute,
                    altatecListRecordRead = HostCapabilities.AltatecListRecordRead,
                    windowPosition = HostCapabilities.WindowPosition,
                    windowResizeGrip = HostCapabilities.WindowResizeGrip
                };
                _flow.Log($"[watcher:describe] requestId={requestId ?? "<null>"} → ok, clinicalSystem={hostContext.clinicalSystem ?? "<null>"}, bound={bound}, observerInstanceCount={hostContext.observerInstanceCount}");
                // Timestamps use the round-trip "O" format, so the page can compare host start and
                // completion times.
                Post("watcher:describe:ack", new { requestId, ok = true, code = BridgeAckCode.Ok.ToString(), message = (string?)null, detail = (string?)null, hostContext, hostStartedAt = hostStartedAt.ToString("O"), hostCompletedAt = DateTime.UtcNow.ToString("O") });
            }
            catch (Exception ex)
            {
                _flow.Log($"[watcher:describe] threw: {ex.GetType().Name}: {ex.Message}");
                // On failure the reply still carries the requestId, with the exception message and
                // a null hostContext.
                Post("watcher:describe:ack", new { requestId, ok = false, code = BridgeAckCode.Unknown.ToString(), message = ex.Message, detail = ex.Message, hostContext = (object?)null, hostStartedAt = hostStartedAt.ToString("O"), hostCompletedAt = DateTime.UtcNow.ToString("O") });
            }
        }

        /// <summary>
        /// Request/response from React, dispatched on the envelope's capability:
        /// <c>watcher:extractPatient</c>, <c>watcher:screenState</c>,
        /// <c>workstation:getIdentity</c> and <c>workstation:claimIdentity</c>. Any other
        /// capability is answered with <c>unknown-capability</c>; a request without a
        /// correlation id cannot be answered and is ignored.
        /// </summary>
        private void HandleBridgeRequest(JsonElement root)
        {
            // id and capability are read only when they are JSON strings. Any other kind counts as
            // absent.
            var id = root.TryGetProperty("id", out var idEl) && idEl.ValueKind == JsonValueKind.String ? idEl.GetString() : null;
            var capability = root.TryGetProperty("capability", out var capEl) && capEl.ValueKind == JsonValueKind.String ? capEl.GetString() : null;
            _flow.Log($"[bridge:request] id={id ?? "<null>"} capability={capability ?? "<null>"}");
            // Replies are keyed by id, so a request without one gets no reply at all.
            if (string.IsNullOrEmpty(id))
            {
                _flow.Log("[bridge:request] missing correlation id, cannot answer; ignored");
                return;
            }

            try
            {
                switch (capability)
                {
                    case "watcher:extractPatient":
                        AnswerExtractPatient(id);
                        break;
                    case "watcher:screenState":
                        AnswerScreenState(id);
                        break;

                    case "workstation:getIdentity":
                        AnswerWorkstationGetIdentity(id, root);
                        break;

                    case "workstation:claimIdentity":
                        AnswerWorkstationClaimIdentity(id);
                        break;

                    default:
                        PostBridgeError(id, "unknown-capability", $"This host build does not handle capability '{capability ?? "<null>"}'.");
                        break;
                }
            }
            catch (Exception ex)
            {
                _flow.Log($"[bridge:request] threw: {ex.GetType().Name}: {ex.Message}");
                // An exception in any answer method becomes a host-error reply carrying the
                // exception message.
                PostBridgeError(id, "host-error", ex.Message);
            }
        }

        /// <summary>
        /// Answers <c>watcher:extractPatient</c> from already-parsed observer evidence of the
        /// active instance (or the only observed one).
        /// <para>Response shapes:
        /// <list type="bullet">
        /// <item><c>{ nhsNumber }</c> — the banner shows a patient.</item>
        /// <item><c>{ nhsNumber: null }</c> — the banner is readable but no patient is open.</item>
        /// <item><c>not-readable</c> error — the banner cannot be read right now.</item>
        /// <item><c>no-instance</c> error — no observed instance, or several with none active.</item>
        /// </list></para>
        /// </summary>
        private void AnswerExtractPatient(string id)
        {
            if (_clinicalObserver == null)
            {
                _flow.Log("[bridge:request] watcher:extractPatient: no ClinicalObserver injected in this build");
                PostBridgeError(id, "no-observer", "This host build has no clinical observer to read from.");
                return;
            }

            var instances = _clinicalObserver.Instances;
            var instance = _clinicalObserver.Active;
            // With exactly one observed instance the ask is unambiguous even when none is active.
            if (instance == null && instances.Count == 1)
            {
                // With several instances and none active, instance stays null and the request gets
                // no-instance.
                instance = instances[0];
            }
            if (instance == null)
            {
                var detail = instances.Count == 0
                    ? "No clinical system instance is currently observable."
                    : $"No active instance among {instances.Count} observed; cannot tell which window the ask is about.";
                _flow.Log($"[bridge:request] watcher:extractPatient id={id}: no-instance ({detail})");
                PostBridgeError(id, "no-instance", detail);
                return;
            }

            // Present with no patient object falls through to not-readable, as does any presence
            // other than Present or Absent.
            switch (instance.PatientPresence)
            {
                case VelraTix.ClinicalObserver.PatientPresence.Present when instance.Patient is { } patient:
                    // The log records only whether an NHS number is present, never its value.
                    _flow.Log($"[bridge:request] watcher:extractPatient id={id}: ok (presence=Present, nhsNumber={(string.IsNullOrEmpty(patient.NhsNumber) ? "<absent>" : "<present>")})");
                    PostBridgeOk(id, new
                    {
                        nhsNumber = patient.NhsNumber
                    });
                    return;

                case VelraTix.ClinicalObserver.PatientPresence.Absent:
                    _flow.Log($"[bridge:request] watcher:extractPatient id={id}: ok (presence=Absent, no patient open)");
                    PostBridgeOk(id, new
                    {
                        nhsNumber = (string?)null
                    });
                    return;
            }

            _flow.Log($"[bridge:request] watcher:extractPatient id={id}: not-readable (presence={instance.PatientPresence})");
            PostBridgeError(id, "not-readable", $"The observed {instance.System} instance's banner is not readable right now (presence={instance.PatientPresence}).");
        }

        /// <summary>
        /// Answers <c>watcher:screenState</c>. Purely passive: reads the observer's instance
        /// ledger snapshot, the active-instance identity and the observation-availability flag.
        /// </summary>
        private void AnswerScreenState(string id)
        {
            if (_clinicalObserver == null)
            {
                _flow.Log("[bridge:request] watcher:screenState: no ClinicalObserver injected in this build");
                PostBridgeError(id, "no-observer", "This host build has no clinical observer to read from.");
                return;
            }

            // The snapshot is built once, so the logged count and the returned list describe the
            // same instances.
            var body = BuildObserverInstancesSnapshot(_clinicalObserver);
            var active = _clinicalObserver.Active;
            _flow.Log($"[bridge:request] watcher:screenState id={id}: ok (instances={body.Instances.Count}, active={active?.Id.ToString() ?? "<none>"}, observationAvailable={_clinicalObserver.IsObservationAvailable})");
            PostBridgeOk(id, new
            {
                observedAt = DateTime.UtcNow.ToString("O"),
                observation = new
                {
                    available = _clinicalObserver.IsObservationAvailable,
                    reason = _clinicalObserver.ObservationUnavailableReason
                },
                activeInstanceId = active?.Id.ToString(),
                instances = body.Instances
            });
        }

        /// <summary>
        /// Answers <c>workstation:getIdentity</c>: reads the challenge from the request, builds
        /// the workstation identity for this machine and session, and consumes the challenge.
        /// Every failure is answered as <c>host-identity-unavailable</c>.
        /// </summary>
        private void AnswerWorkstationGetIdentity(string id, JsonElement root)
        {
            // The steps run in this order: read the challenge, get the machine id, build the
            // identity, then consume. The challenge is therefore only consumed after an identity
            // exists, and earlier failures never reach TryConsume.
            if (!TryReadWorkstationIdentityChallenge(root, out var challenge))
            {
                _flow.Log($"[bridge:request] workstation:getIdentity id={id}: challenge unavailable");
                PostBridgeError(id, "host-identity-unavailable", "The workstation identity challenge is unavailable or invalid.");
                return;
            }
            string machineId;
            try
            {
                machineId = VelraTix.Core.Helpers.Helpers.GetMachineId();
            }
            catch (Exception ex)
            {
                _flow.Log($"[bridge:request] workstation:getIdentity id={id}: machine identity unavailable ({ex.GetType().Name})");
                PostBridgeError(id, "host-identity-unavailable", "The host machine identity is unavailable.");
                return;
            }
            // This overload takes the challenge, so the identity is built against it. Failures
            // pass the builder's own detail to the page.
            if (!TryBuildWorkstationIdentity(machineId, _sessionId, DateTime.UtcNow, challenge,
                    out var identity, out var identityFailureDetail))
            {
                _flow.Log($"[bridge:request] workstation:getIdentity id={id}: identity unavailable");
                PostBridgeError(id, "host-identity-unavailable", identityFailureDetail);
                return;
            }
            // Consumption is checked against this session. If it fails, the identity already built
            // is discarded and the same error code is returned.
            if (!WorkstationIdentityChallengeRegistry.TryConsume(challenge, _sessionId))
            {
                _flow.Log($"[bridge:request] workstation:getIdentity id={id}: challenge unavailable");
                PostBridgeError(id, "host-identity-unavailable", "The workstation identity challenge is unavailable or invalid.");
                return;
            }
            _flow.Log($"[bridge:request] workstation:getIdentity id={id}: ok");
            PostBridgeOk(id, identity);
        }

        /// <summary>
        /// Explicit scan-only identity diagnostic that does not consume the current
        /// challenge.
        /// </summary>
        private void AnswerWorkstationClaimIdentity(string id)
        {
            string machineId;
            try
            {
                machineId = VelraTix.Core.Helpers.Helpers.GetMachineId();
            }
            catch (Exception ex)
            {
                _flow.Log($"[bridge:request] workstation:claimIdentity id={id}: machine identity unavailable ({ex.GetType().Name})");
                PostBridgeError(id, "host-identity-unavailable", "The host machine identity is unavailable.");
                return;
            }
            // This overload takes no challenge, and TryConsume is never called, so the current
            // challenge stays available.
            if (!TryBuildWorkstationIdentity(machineId, _sessionId, DateTime.UtcNow, out var identity,
                    out var identityFailureDetail))
            {
                _flow.Log($"[bridge:request] workstation:claimIdentity id={id}: identity unavailable");
                PostBridgeError(id, "host-identity-unavailable", identityFailureDetail);
                return;
            }
            _flow.Log($"[bridge:request] workstation:claimIdentity id={id}: ok");
            PostBridgeOk(id, identity);
        }

        /// <summary>
        /// Posts a published challenge to this view's page. It returns true only when the message
        /// was actually handed to WebView2, and false when the view is disposed, the challenge
        /// belongs to another session, or the view or dispatcher is missing.
        /// </summary>
        private bool OnWorkstationIdentityChallengePublished(
            WorkstationIdentityChallengeRegistry.ChallengePublication publication)
        {
            if (_disposed || !IsWorkstationIdentityChallengeForSession(publication, _sessionId))
            {
                return false;
            }

            if (_webView == null || _dispatcher == null) return false;

            // The envelope carries this session id as browserInstanceId, and nests requestId and
            // challenge under body.
            var body = new
            {
                type = "workstation:identityChallenge",
                browserInstanceId = _sessionId,
                host = "wpf",
                sentAt = DateTime.UtcNow.ToString("O"),
                body = new
                {
                    requestId = publication.RequestId,
                    challenge = publication.Challenge
                }
            };
            var json = JsonSerializer.Serialize(body, _jsonOpts);

            var delivered = false;
            // delivered is set only after PostWebMessageAsJson returns, so a throw leaves it
            // false.
            void Dispatch()
            {
                _webView!.CoreWebView2.PostWebMessageAsJson(json);
                delivered = true;
            }
            try
            {
                // On the UI thread the post runs directly. Otherwise Invoke blocks the caller
                // until the post finishes, so delivered is settled before it is returned.
                if (_dispatcher.CheckAccess()) Dispatch();
                else _dispatcher.Invoke(Dispatch);
            }
            catch
            {
                // Any exception from dispatching or posting is reported as not delivered.
                return false;
            }
            return delivered;
        }
    }
}
