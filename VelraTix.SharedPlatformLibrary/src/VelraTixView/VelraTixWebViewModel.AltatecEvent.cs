/*
 * Answers one ALTATEC bridge request on the web view model, choosing a path from the method name
 * and the JSON root and replying through PostAltatecAck. LegacyInitializeWithId, bind, Activate
 * and RefreshPatient are handled here: bind and Activate set the shared bound-state fields
 * (_altatecBound, _explicitBoundSystem, _lastChosenSystem, _altatecInitialisedCode), and
 * RefreshPatient refuses until _altatecBound is set. Every other method takes the generic path:
 * the body is flattened into an argument dictionary, checked against the open patient's scope,
 * deduplicated through the _altatecWrites ledger when it is a patient-record write, and passed to
 * InvokeAsync within a per-type time budget. One outer catch turns any exception into an
 * AltatecDependencyFailed ack and releases a ledger key this call still owns.
 */
using VelraTix.Core.Enums;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Entities.Errors;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.Json;
using System.Threading.Tasks;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel : IDisposable
    {
        /// <summary>
        /// ALTATEC channel dispatch. Handles the lifecycle methods (LegacyInitializeWithId, bind,
        /// Activate, RefreshPatient) itself and routes every other method to the ALTATEC service,
        /// answering each request with an ack.
        /// </summary>
        private async System.Threading.Tasks.Task HandleAltatecEvent(string type, string method, string? requestId, JsonElement root, System.DateTime hostStartedAt)
        {
            // Declared outside the try so the catch can see it. It holds a ledger key only while
            // this call owns a claimed write that has not yet been completed or handed on, and
            // every completion path sets it back to null so the catch never releases a finished
            // entry.
            string? ownHostKey = null;
            try {
            // Only the presence of requestId is logged, never its value.
            _flow.Log($"[ehr:altatec:{method}] Handling method (requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}, _altatecBound={_altatecBound}, _altatecInitialisedCode={(_altatecInitialisedCode?.ToString() ?? "<null>")})");

            // Method names match case-insensitively, so "legacyinitializewithid" takes this branch
            // too.
            if (string.Equals(method, "LegacyInitializeWithId", StringComparison.OrdinalIgnoreCase)) {
                // Once-per-boot call that initialises the legacy ALTATEC data source.
                if (_legacyAltatecInitialiser is null) {
                    // Without an initialiser the body is never read, and the ack goes out before
                    // the later IAltatecService check.
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.AltatecUnavailable,
                        message: "Legacy ALTATEC initialisation is not available in this host build",
                        hostStartedAt: hostStartedAt);
                    return;
                }
                // The parse error text from TryReadLegacyAltatecInitialiseRequest becomes the ack
                // message unchanged.
                if (!TryReadLegacyAltatecInitialiseRequest(root, out var databaseName, out var trigger, out var parseError)) {
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.ValidationFailed,
                        message: parseError,
                        hostStartedAt: hostStartedAt);
                    return;
                }
                // The database name is logged only as <set>, never its value.
                _flow.Log($"[ehr:altatec:LegacyInitializeWithId] accepted trigger={trigger}, databaseName=<set>, requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}");
                // Times only the initialiser call; the elapsed milliseconds go out as
                // ehrDurationMs.
                var sw = Stopwatch.StartNew();
                var result = await _legacyAltatecInitialiser.InitialiseWithIdAsync(databaseName);
                sw.Stop();
                _flow.Log($"[ehr:altatec:LegacyInitializeWithId] trigger={trigger}, success={result.IsSuccess}, result={result.ResultCode}, outcome={result.Outcome}, durationMs={sw.ElapsedMilliseconds}");
                // Success maps to Ok with no message, and failure to AltatecDependencyFailed
                // carrying result.Error. The trigger, result code and outcome payload is sent in
                // both cases.
                PostAltatecAck(type, requestId,
                    ok: result.IsSuccess,
                    code: result.IsSuccess ? BridgeAckCode.Ok : BridgeAckCode.AltatecDependencyFailed,
                    message: result.IsSuccess ? null : result.Error,
                    hostStartedAt: hostStartedAt,
                    sessionId: null,
                    payload: new { trigger, resultCode = result.ResultCode, outcome = result.Outcome },
                    ehrDurationMs: (int)sw.ElapsedMilliseconds);
                return;
            }

            // This check comes after LegacyInitializeWithId because that path uses
            // _legacyAltatecInitialiser and never needs IAltatecService.
            if (_altatecService is null) {
                // Reached by every method except LegacyInitializeWithId, including bind and
                // Activate.
                _flow.Log($"[ehr:altatec:{method}] IAltatecService not injected — posting AltatecUnavailable ack");
                PostAltatecAck(type, requestId, ok: false,
                    code: BridgeAckCode.AltatecUnavailable,
                    message: "ALTATEC integration not available - IAltatecService not injected",
                    hostStartedAt: hostStartedAt);
                return;
            }

            // GetProperty below throws when the root has no body (or is not an object). The outer
            // catch turns that into an AltatecDependencyFailed ack.
            if (string.Equals(method, "bind", StringComparison.OrdinalIgnoreCase)) {
                // The body names the instance either as a numeric CDB number or as a raw instanceKey.
                var bindBody = root.GetProperty("body");
                // Sources are tried in a fixed order: cdbNumber, CdbNumber, instanceKey,
                // InstanceKey. For example, {"cdbNumber": 42, "instanceKey": "x"} gives "42". A
                // cdbNumber that is a string or does not fit in Int32 falls through to the
                // instanceKey checks. If nothing matches, the empty string goes on to the refusal
                // check and to Bind.
                var instanceKey = "";
                // TryGetProperty matches names exactly, which is why both spellings of each name
                // are checked.
                if (bindBody.TryGetProperty("cdbNumber", out var cdb) && cdb.ValueKind == JsonValueKind.Number && cdb.TryGetInt32(out var cdbInt)) {
                    instanceKey = cdbInt.ToString();
                } else if (bindBody.TryGetProperty("CdbNumber", out var cdbUp) && cdbUp.ValueKind == JsonValueKind.Number && cdbUp.TryGetInt32(out var cdbIntUp)) {
                    instanceKey = cdbIntUp.ToString();
                } else if (bindBody.TryGetProperty("instanceKey", out var ik)) {
                    // GetString throws on a non-string value. The exception reaches the outer
                    // catch and is acked as AltatecDependencyFailed.
                    instanceKey = ik.GetString() ?? "";
                } else if (bindBody.TryGetProperty("InstanceKey", out var ikUp)) {
                    instanceKey = ikUp.GetString() ?? "";
                }
                _flow.Log($"[ehr:altatec:bind] instanceKey={(string.IsNullOrEmpty(instanceKey) ? "<empty>" : instanceKey)}, requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}");
                // The refusal check runs before any call to ALTATEC. A non-null result is the
                // reason text, and it becomes the BindRefused ack message.
                var bindRefusal = RejectBindIfUnreachable(ClinicalSystem.ALTATEC, instanceKey, null);
                if (bindRefusal is not null) {
                    _flow.Log($"[ehr:altatec:bind] rejected — {bindRefusal}");
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.BindRefused,
                        message: bindRefusal,
                        hostStartedAt: hostStartedAt);
                    return;
                }

                // Times only the Bind call; it is stopped before the post-bind refreshes.
                var sw = Stopwatch.StartNew();
                var result = await _altatecService.Bind(instanceKey);
                sw.Stop();
                if (result.IsSuccess) {
                    // Read before the four bound-state fields change, so
                    // ClearOtherSystemsPatientOnBind receives the value from before this bind.
                    var currentSystemResolution = CurrentSystemResolution;
                    _altatecBound = true;
                    _explicitBoundSystem = ClinicalSystem.ALTATEC;
                    _lastChosenSystem = ClinicalSystem.ALTATEC;
                    // A non-numeric instanceKey leaves _altatecInitialisedCode at its previous value.
                    if (int.TryParse(instanceKey, out var boundCode)) _altatecInitialisedCode = boundCode;
                    _flow.Log($"[ehr:altatec:bind] _altatecBound = true, ActiveClinicalSystem = ALTATEC, _altatecInitialisedCode = {(_altatecInitialisedCode?.ToString() ?? "<null>")} — refresh gate open");
                    ClearOtherSystemsPatientOnBind(ClinicalSystem.ALTATEC, currentSystemResolution, "ehr:altatec:bind");
                    // The refreshes run in order and stop at the first exception. That exception
                    // is only logged, so a successful bind is still acked Ok even if a refresh
                    // fails.
                    try {
                        await RefreshUserAndOrganisationAsync(fromExplicitBind: true);
                        await RefreshPatientAsync(fromExplicitBind: true);
                        await InjectAltatecSessionIdentifier();
                    } catch (Exception refreshEx) {
                        _flow.Log($"[ehr:altatec:bind] post-bind refresh threw: {refreshEx.GetType().Name}: {refreshEx.Message}");
                    }
                    // The watcher context echo is pushed only on a successful bind, after the
                    // refresh attempts.
                    PushWatcherContextEcho(requestId);
                }
                else if (result.Error is AltatecActivationRequiredError) {
                    // Surface the ALTATEC activation screen rather than leaving the bind stuck.
                    _hostEvents.Report("clinical.bind", "refused", "ALTATEC_ACTIVATION_REQUIRED",
                        durationMs: sw.ElapsedMilliseconds, clinicalSystem: ClinicalSystem.ALTATEC);
                    _flow.Log("[ehr:altatec:bind] activation required → pushing ALTATEC_ACTIVATION_REQUIRED watcher event");
                    // This branch reports, pushes the activation event and acks itself, then
                    // returns, so it skips the general host report and ack below.
                    PushWatcherEvent(BuildAltatecActivationRequiredEvent(), isLockBanner: false);
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.AltatecActivationRequired,
                        message: result.Error?.Message,
                        hostStartedAt: hostStartedAt,
                        sessionId: _altatecService.Settings.SessionId,
                        ehrDurationMs: (int)sw.ElapsedMilliseconds);
                    return;
                }
                // A missing ALTATEC user is recorded as a clinician-absent answer and then acked as
                // an ordinary failed bind.
                if (result.Error is AltatecUserNotResolvedError) {
                    // After noting the absent clinician, execution falls through to the ordinary
                    // failed-bind report and ack.
                    NoteClinicianAbsentAnswer("altatec bind: no logged-in ALTATEC user");
                }
                // Reports both success and ordinary failure. Activation-required failures have
                // already returned.
                _hostEvents.Report("clinical.bind", result.IsSuccess ? "ok" : "refused",
                    result.IsSuccess ? "ALTATEC_BIND_OK" : "ALTATEC_BIND_FAILED",
                    durationMs: sw.ElapsedMilliseconds, clinicalSystem: ClinicalSystem.ALTATEC);
                // Arguments follow PostAltatecAck's positional order. The last one is the current
                // patient's db id, which is sent only on success and read after
                // RefreshPatientAsync has run.
                PostAltatecAck(type, requestId,
                    result.IsSuccess,
                    result.IsSuccess ? BridgeAckCode.Ok : BridgeAckCode.AltatecDependencyFailed,
                    result.IsSuccess ? null : result.Error?.Message,
                    hostStartedAt,
                    _altatecService.Settings.SessionId,
                    null,
                    (int)sw.ElapsedMilliseconds,
                    null,
                    null,
                    result.IsSuccess ? AltatecPatientDbIdForCurrentPatient : null);
                return;
            }

            // ── Activate — sign in to ALTATEC, then re-bind off the activated code ────────────
            if (string.Equals(method, "Activate", StringComparison.OrdinalIgnoreCase)) {
                // Unlike bind, a missing body is checked here and acked as ValidationFailed rather
                // than thrown.
                if (!root.TryGetProperty("body", out var activateBody)) {
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.ValidationFailed,
                        message: "Activate requires a body with username and password",
                        hostStartedAt: hostStartedAt);
                    return;
                }
                // GetString returns null for a JSON null but throws for a number or object. A
                // thrown exception reaches the outer catch, while a null is caught by the empty
                // check below.
                string? username = activateBody.TryGetProperty("username", out var uel) ? uel.GetString() : null;
                string? password = activateBody.TryGetProperty("password", out var pel) ? pel.GetString() : null;
                // Only whether a username is present is logged; the password is never logged.
                _flow.Log($"[ehr:altatec:Activate] requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}, hasUsername={!string.IsNullOrEmpty(username)}");
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password)) {
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.ValidationFailed,
                        message: "username and password are required",
                        hostStartedAt: hostStartedAt);
                    return;
                }

                // Unlike bind, this stopwatch covers activation, the re-bind and the post-bind
                // refreshes, because it stops only after all of them.
                var sw = Stopwatch.StartNew();
                var result = await _altatecService.Activate(new PasswordCredentials(username, password));
                // bound and bindRefusal together pick the ack code below. Both keep their defaults
                // when activation fails or leaves no integer DatabaseKey.
                bool bound = false;
                string? bindRefusal = null;
                // Re-bind happens only when activation succeeds and leaves an integer DatabaseKey.
                // Otherwise bound stays false and the ack reports AltatecDependencyFailed.
                if (result.IsSuccess && _altatecService.Settings.DatabaseKey is int activatedCode) {
                    // The activated code goes through the same string form as a numeric bind. A
                    // DatabaseKey of 42 is checked and bound as "42".
                    bindRefusal = RejectBindIfUnreachable(ClinicalSystem.ALTATEC, activatedCode.ToString(), null);
                    if (bindRefusal is null) {
                        var bindResult = await _altatecService.Bind(activatedCode.ToString());
                        bound = bindResult.IsSuccess;
                        if (bound) {
                            // Captured before the bound-state writes, for the same reason as in
                            // bind.
                            var currentSystemResolution = CurrentSystemResolution;
                            _altatecBound = true;
                            _explicitBoundSystem = ClinicalSystem.ALTATEC;
                            _lastChosenSystem = ClinicalSystem.ALTATEC;
                            // Always set here, because the activated code is already an int.
                            _altatecInitialisedCode = activatedCode;
                            ClearOtherSystemsPatientOnBind(ClinicalSystem.ALTATEC, currentSystemResolution, "ehr:altatec:Activate");
                            try {
                                await RefreshUserAndOrganisationAsync(fromExplicitBind: true);
                                await RefreshPatientAsync(fromExplicitBind: true);
                                await InjectAltatecSessionIdentifier();
                            } catch (Exception refreshEx) {
                                _flow.Log($"[ehr:altatec:Activate] post-activation refresh threw: {refreshEx.GetType().Name}: {refreshEx.Message}");
                            }
                            PushWatcherContextEcho(requestId);
                        }
                    } else {
                        // The refusal reason is kept in bindRefusal so the ack can report
                        // BindRefused.
                        _flow.Log($"[ehr:altatec:Activate] activation succeeded; re-bind refused — {bindRefusal}");
                    }
                }
                sw.Stop();
                // Outcomes: activation fails, giving AltatecDependencyFailed with its error
                // message. Activation succeeds but no integer key or the Bind fails, giving
                // AltatecDependencyFailed with result.Error's message or, when that is null, the
                // fixed re-initialisation text. Activation succeeds but the re-bind is refused,
                // giving BindRefused with the refusal reason appended.
                bool ok = result.IsSuccess && bound;
                _flow.Log($"[ehr:altatec:Activate] activate={result.IsSuccess} reBind={bound} → ack ok={ok} ({sw.ElapsedMilliseconds}ms)");
                // BindRefused is reported only when the refusal check blocked the re-bind. Every
                // other failure maps to AltatecDependencyFailed.
                PostAltatecAck(type, requestId, ok,
                    ok ? BridgeAckCode.Ok : (bindRefusal is null ? BridgeAckCode.AltatecDependencyFailed : BridgeAckCode.BindRefused),
                    ok ? null : (bindRefusal is null
                        ? (result.Error?.Message ?? "Activation succeeded but re-initialisation failed")
                        : "Activation succeeded, but re-bind was refused: " + bindRefusal),
                    hostStartedAt: hostStartedAt,
                    sessionId: _altatecService.Settings.SessionId,
                    payload: new { activateOk = result.IsSuccess, reBindOk = bound },
                    ehrDurationMs: (int)sw.ElapsedMilliseconds);
                return;
            }

            // Relies on _altatecBound, which only the bind and Activate success paths set.
            if (string.Equals(method, "RefreshPatient", StringComparison.OrdinalIgnoreCase)) {
                // Re-fetches the patient from the live ALTATEC record; callers must bind first.
                _flow.Log($"[ehr:altatec:RefreshPatient] requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}, _altatecBound={_altatecBound}");
                if (!_altatecBound) {
                    _flow.Log("[ehr:altatec:RefreshPatient] skipped — ALTATEC not bound; call ehr.altatec.bind first");
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.AltatecNotBound,
                        message: "ALTATEC not bound — call ehr.altatec.bind first",
                        hostStartedAt: hostStartedAt);
                    return;
                }
                // The stopwatch covers the whole refresh, or the wait until the budget runs out.
                var sw = Stopwatch.StartNew();
                bool timedOut = false;
                string? refreshError = null;
                try {
                    // Started without awaiting, so the same task can be raced against the budget
                    // and then awaited.
                    var refresh = RefreshAltatecPatientAsync(false);
                    // When no budget exists for this type, timedOut stays false and the refresh is
                    // awaited without a limit.
                    if (HostAnswerBudget.TryGetWorkBudgetMs(type, out var refreshBudgetMs)) {
                        // A false result from CompletedWithinAsync marks a timeout. The refresh
                        // task is then left running and is not awaited here.
                        timedOut = !await CompletedWithinAsync(refresh, refreshBudgetMs);
                    }
                    if (!timedOut) {
                        // Awaiting here brings any refresh exception into the catch, which stores
                        // its message as refreshError.
                        await refresh;
                    }
                } catch (Exception reEx) {
                    _flow.Log($"[ehr:altatec:RefreshPatient] threw: {reEx.GetType().Name}: {reEx.Message}");
                    refreshError = reEx.Message;
                }
                sw.Stop();
                // The echo is pushed on every outcome: success, error and timeout.
                PushWatcherContextEcho(requestId);
                if (timedOut) {
                    _flow.Log($"[ehr:altatec:RefreshPatient] no answer within the deadline ({sw.ElapsedMilliseconds}ms) — acking Timeout instead of a late success");
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.Timeout,
                        message: "ALTATEC did not return the patient within the deadline.",
                        hostStartedAt: hostStartedAt,
                        ehrDurationMs: (int)sw.ElapsedMilliseconds);
                    return;
                }
                // No error gives Ok. A caught exception gives AltatecDependencyFailed with that
                // exception's message.
                PostAltatecAck(type, requestId, ok: refreshError is null,
                    code: refreshError is null ? BridgeAckCode.Ok : BridgeAckCode.AltatecDependencyFailed,
                    message: refreshError,
                    hostStartedAt: hostStartedAt,
                    sessionId: null,
                    ehrDurationMs: (int)sw.ElapsedMilliseconds);
                return;
            }

            // This method is handed over whole; nothing below runs for it and no ack is posted
            // here.
            if (string.Equals(method, "GetRecordByNhsNumber", StringComparison.OrdinalIgnoreCase)) {
                await HandleAltatecListReadAsync(type, root, requestId, hostStartedAt);
                return;
            }

            // A missing body throws into the outer catch. A body that is not an object leaves
            // listArgs null and patientId unset.
            var body = root.GetProperty("body");
            Dictionary<string, object?>? listArgs = null;
            int? patientId = null;
            bool sawPatientIdKey = false;
            string? idempotencyKey = null;
            string? listNhsNumber = null;
            if (body.ValueKind == JsonValueKind.Object) {
                // For example, {"patientId": 7, "note": "x", "urgent": true, "score": 1.5} gives 7
                // as int, "x", true and 1.5 as double. A number outside Int32 becomes a double,
                // and arrays, objects and nulls are stored as their ToString text.
                listArgs = new Dictionary<string, object?>();
                foreach (var prop in body.EnumerateObject()) {
                    // Keep scalar values typed (number / bool) rather than stringified.
                    object? v = prop.Value.ValueKind switch {
                        JsonValueKind.String => prop.Value.GetString() ?? "",
                        JsonValueKind.Number => prop.Value.TryGetInt32(out var i) ? i : prop.Value.GetDouble(),
                        JsonValueKind.True => true,
                        JsonValueKind.False => false,
                        _ => prop.Value.ToString()
                    };
                    // If a name repeats in the body, the later value overwrites the earlier one.
                    listArgs[prop.Name] = v;
                    // A patient id that is named but not readable as an integer must still be
                    // remembered, so the scope check refuses it rather than treating it as absent.
                    if (BridgePatientScope.IsPatientIdKey(prop.Name)) {
                        // Set even when TryReadPatientId fails, so an unreadable id leaves
                        // patientId null with the flag on.
                        sawPatientIdKey = true;
                        if (BridgePatientScope.TryReadPatientId(prop.Value, out var readId))
                            patientId = readId;
                    } else if (BridgePatientScope.IsPatientIdLookalike(prop.Name)) {
                        // Lookalike names only raise the flag; no id is read from them.
                        sawPatientIdKey = true;
                    } else if (string.Equals(prop.Name, "idempotencyKey", StringComparison.OrdinalIgnoreCase)
                        && prop.Value.ValueKind == JsonValueKind.String) {
                        // The else-if chain means a name already recognised as a patient id key is
                        // never taken as idempotencyKey or nhsNumber.
                        idempotencyKey = prop.Value.GetString();
                    } else if (string.Equals(prop.Name, "nhsNumber", StringComparison.OrdinalIgnoreCase)
                        && prop.Value.ValueKind == JsonValueKind.String) {
                        listNhsNumber = prop.Value.GetString();
                    }
                }

                // The fallback uses the exact key "xml", since the dictionary uses the default
                // case-sensitive comparer, and runs only when the value is a string.
                if (listNhsNumber is null
                    && listArgs.TryGetValue("xml", out var xml) && xml is string xmlStr) {
                    listNhsNumber = ExtractRequestedNhsNumber(xmlStr);
                }
            }

            // patientId is never invented here: a missing or unreadable value stays null.
            _flow.Log($"[ehr:altatec:{method}] dispatch begin, paramCount={listArgs?.Count ?? 0}, patientID={(patientId?.ToString() ?? "<null>")}, idempotencyKey={(string.IsNullOrEmpty(idempotencyKey) ? "<null>" : "<set>")}");

            // Checked after parsing but before any scope check or ledger claim, so a missing
            // dispatcher claims no key.
            if (_altatecDispatcher is null) {
                _flow.Log($"[ehr:altatec:{method}] AltatecDispatchApiDispatcher not injected — returning unavailable ack");
                PostAltatecAck(type, requestId, ok: false,
                    code: BridgeAckCode.AltatecUnavailable,
                    message: "ALTATEC dispatch API not available - AltatecDispatchApiDispatcher not injected",
                    hostStartedAt: hostStartedAt);
                return;
            }

            // If the open patient has no db id, the poll key for ALTATEC is used as the scope to
            // compare against.
            var listScopedDbId = AltatecPatientDbIdForCurrentPatient ?? _pollKeys.Altatec;
            // The declared caller scope is a body flag and must not travel on as a dispatch arg.
            bool declaredListScope = BridgePatientScope.IsListScope(root);
            // Removed by exact key, after IsListScope has read the flag from the root.
            listArgs?.Remove("patientScope");
            if (declaredListScope) {
                // Used only in the log below; "unknown" whenever either id is missing.
                string differsFromOpen = patientId.HasValue && listScopedDbId.HasValue
                    ? (patientId.Value != listScopedDbId.Value ? "yes" : "no")
                    : "unknown";
                _flow.Log($"[ehr:altatec:{method}] list-scope read declared by the caller " +
                    $"(namesPatient={(patientId.HasValue ? "yes" : "no")}, differsFromOpen={differsFromOpen})");
            }
            // A non-null return is the refusal message sent in the ack.
            var scopeRefusal = BridgePatientScope.AltatecReadRefusal(
                method,
                declaredListScope,
                patientId,
                listScopedDbId,
                sawPatientIdKey);
            if (scopeRefusal != null)
            {
                // This reason goes only to the log, while the ack carries scopeRefusal. The
                // unreadable-id case is checked first, and the mismatch text is used otherwise:
                // patientId 7 with open db id 9 logs "request targets dbid=7 but the open patient
                // is dbid=9".
                string refusalReason = sawPatientIdKey && !patientId.HasValue
                    ? "a patient id was named but is not bindable (wrong key spelling or not an integer)"
                    : declaredListScope
                        ? "list-scope read named no patient"
                        : $"request targets dbid={patientId} but the open patient is dbid={listScopedDbId?.ToString() ?? "<none>"}";
                _flow.Log($"[ehr:altatec:{method}] refusing — {refusalReason}");
                PostAltatecAck(type, requestId, ok: false,
                    code: BridgeAckCode.AuthorisationContextInvalid,
                    message: scopeRefusal,
                    hostStartedAt: hostStartedAt,
                    patientId: patientId,
                    idempotencyKey: idempotencyKey);
                return;
            }

            // A patient-scoped write must also name the patient that is open in the frame.
            bool isPatientRecordWrite = AltatecPatientScopedMethods.IsPatientRecordWrite(method);
            if (isPatientRecordWrite)
            {
                // The frame patient's NHS number goes through RealNhsOrNull, and is null when no
                // patient is in the frame.
                var frameForWrite     = CurrentFramePatient(ClinicalSystem.ALTATEC);
                var openNhsForWrite   = RealNhsOrNull(frameForWrite.Patient?.NHSNumber);
                var writeScopeRefusal = BridgePatientScope.AltatecWriteRefusal(
                    method,
                    patientId,
                    listScopedDbId,
                    sawPatientIdKey,
                    listNhsNumber,
                    openNhsForWrite);
                if (writeScopeRefusal != null)
                {
                    // The log shows only whether each NHS number is present, never the numbers
                    // themselves.
                    _flow.Log($"[ehr:altatec:{method}] refusing write: request targets dbid={patientId?.ToString() ?? "<unreadable>"}, open patient dbid={listScopedDbId?.ToString() ?? "<none>"}, bodyNhs={(listNhsNumber is null ? "<none>" : "<set>")}, openNhs={(openNhsForWrite is null ? "<none>" : "<set>")}");
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.AuthorisationContextInvalid,
                        message: writeScopeRefusal,
                        hostStartedAt: hostStartedAt,
                        patientId: patientId,
                        idempotencyKey: idempotencyKey);
                    return;
                }
            }

            // ── Write idempotency: only the owner of a ledger key dispatches; a repeat answers
            // with the first write's ack. ──────────────────────────────
            var claim = AltatecWriteClaim.Unkeyed;
            System.Threading.Tasks.Task<AltatecWriteAck>? duplicateAnswer = null;
            var scopedKey = isPatientRecordWrite ? AltatecWriteLedger.ScopedKey(method, patientId, idempotencyKey) : null;
            if (isPatientRecordWrite) {
                // Claims the key at the current UTC time. When the claim is a repeat,
                // duplicateAnswer is the first write's pending ack.
                claim = _altatecWrites.Claim(scopedKey, DateTime.UtcNow, out duplicateAnswer);
            }

            // A Repeat claim without a task does not take this branch. It falls through to
            // dispatch as a non-owner, with no ledger bookkeeping.
            if (claim == AltatecWriteClaim.Repeat && duplicateAnswer is not null) {
                _flow.Log($"[ehr:altatec:{method}] idempotencyKey seen before: answering with the first write's ack, not dispatching to ALTATEC");

                // The first write may still be waiting for ALTATEC; wait within the budget, and if it
                // has not answered, say so instead of sending the write again.
                if (HostAnswerBudget.TryGetWorkBudgetMs(type, out var duplicateBudgetMs)
                    && !await CompletedWithinAsync(duplicateAnswer, duplicateBudgetMs))
                {
                    // The write is not sent again, and the ledger entry is left to the first
                    // writer.
                    PostAltatecAck(type, requestId, ok: false,
                        code: BridgeAckCode.Timeout,
                        message: "ALTATEC has not yet answered the first write with this idempotency key; not sending it again.",
                        hostStartedAt: hostStartedAt,
                        patientId: patientId,
                        idempotencyKey: idempotencyKey);
                    return;
                }

                // Replays the first write's result. patientId and idempotencyKey come from this
                // request, and sessionId is sent as null.
                var acked = await duplicateAnswer;
                PostAltatecAck(type, requestId, acked.Ok, acked.Code, acked.Message,
                    hostStartedAt: hostStartedAt,
                    sessionId: null,
                    payload: acked.Data,
                    ehrDurationMs: acked.EhrDurationMs,
                    patientId: patientId,
                    idempotencyKey: idempotencyKey);
                return;
            }

            // Only an Owner claim completes or releases the ledger entry. Every other claim
            // dispatches without touching it.
            bool isDispatchWriter = claim == AltatecWriteClaim.Owner;
            // Set just before the call starts, so an exception from InvokeAsync, or while awaiting
            // it, releases the key in the catch.
            if (isDispatchWriter) ownHostKey = scopedKey;

            var methodSw = Stopwatch.StartNew();
            _flow.Log($"[ehr:altatec:{method}] Invoking method: {method}");

            // The call starts before the budget race so the same task can later be awaited here or
            // handed on to the ledger.
            var innerCall = _altatecService.InvokeAsync(method, listArgs!, default);
            // Without a budget for this type, the call is awaited without a limit below.
            if (HostAnswerBudget.TryGetWorkBudgetMs(type, out var workBudgetMs)
                && !await CompletedWithinAsync(innerCall, workBudgetMs))
            {
                methodSw.Stop();
                _flow.Log($"[ehr:altatec:{method}] no answer within {workBudgetMs}ms — acking Timeout (the call is left running; any result lands as an uncorrelated push)");
                PostAltatecAck(type, requestId, ok: false,
                    code: BridgeAckCode.Timeout,
                    message: $"ALTATEC did not answer {method} within {workBudgetMs}ms.",
                    hostStartedAt: hostStartedAt,
                    ehrDurationMs: (int)methodSw.ElapsedMilliseconds,
                    patientId: patientId,
                    idempotencyKey: idempotencyKey);

                // The call is not aborted; the ledger entry is completed when it finally answers.
                if (isDispatchWriter)
                {
                    // Move the key out of ownHostKey before handing it on. An exception after this
                    // point must not Release an entry that CompleteAltatecWriteWhenDone will complete
                    // once the call answers.
                    var pendingKey = ownHostKey;
                    // Cleared before handing on, so the outer catch cannot Release a key that
                    // CompleteAltatecWriteWhenDone now owns.
                    ownHostKey = null;
                    // Passes the key, the still-running call and patientId so the ledger entry is
                    // completed once the call answers.
                    CompleteAltatecWriteWhenDone(pendingKey, innerCall, patientId);
                }
                return;
            }

            // An exception here reaches the catch while ownHostKey is still set, so an owned key
            // is released.
            var innerResult = await innerCall;
            methodSw.Stop();
            var durationMs = (int)methodSw.ElapsedMilliseconds;
            _flow.Log($"[ehr:altatec] Method invocation complete - IsSuccess: {innerResult.IsSuccess}");

            if (innerResult.IsSuccess) {
                // Round-trip through JSON to surface a JsonElement for the ack envelope.
                var json = JsonSerializer.Serialize(innerResult.Value, _jsonOpts);
                JsonElement data;
                using (var doc = JsonDocument.Parse(json)) data = doc.RootElement.Clone();
                _flow.Log($"[ehr:altatec:{method}] success → ack ok=true ({durationMs}ms)");
                PostAltatecAck(type, requestId, ok: true,
                    code: BridgeAckCode.Ok,
                    message: null,
                    hostStartedAt: hostStartedAt,
                    sessionId: null,
                    payload: data,
                    ehrDurationMs: durationMs,
                    patientId: patientId,
                    idempotencyKey: idempotencyKey);
                if (isDispatchWriter)
                {
                    // Completed after the ack is posted. A second Clone gives the ledger its own
                    // element, which later repeats replay.
                    _altatecWrites.Complete(
                        ownHostKey,
                        new AltatecWriteAck(true, BridgeAckCode.Ok, null, data.Clone(), durationMs, patientId));
                    // Cleared so that an exception from the reconcile step below cannot Release a
                    // completed entry.
                    ownHostKey = null;
                }
                // Runs only for successful invocations, after the ledger entry has been completed.
                await ReconcileAltatecSwitchAfterInvokeAsync(method);
            } else {
                _flow.Log($"[ehr:altatec:{method}] failed → ack ok=false, error={innerResult.Error}");
                PostAltatecAck(type, requestId, ok: false,
                    code: BridgeAckCode.AltatecDependencyFailed,
                    hostStartedAt: hostStartedAt,
                    sessionId: null,
                    message: innerResult.Error?.Message,
                    ehrDurationMs: durationMs,
                    patientId: patientId,
                    idempotencyKey: idempotencyKey);
                if (isDispatchWriter)
                {
                    // Failures are completed too, so a repeat of this key replays the failure
                    // rather than dispatching again.
                    _altatecWrites.Complete(ownHostKey,
                        new AltatecWriteAck(false, BridgeAckCode.AltatecDependencyFailed,
                            innerResult.Error?.Message, null, durationMs, patientId));
                    ownHostKey = null;
                }
            }
            }
            catch (Exception ex) {
                // Covers every path above, including the lifecycle methods and body parsing.
                _flow.Log($"[ehr:altatec] dispatch threw: {ex.GetType().Name}: {ex.Message}");
                // Non-null only while this call still owns a claimed write that has not been
                // completed or handed on.
                if (ownHostKey is not null) {
                    // Release is used here, not Complete, because the write may never have reached
                    // ALTATEC.
                    _altatecWrites.Release(ownHostKey,
                        new AltatecWriteAck(false, BridgeAckCode.AltatecDependencyFailed, ex.Message, null, null, null));
                    ownHostKey = null;
                }
                // The generic failure ack carries only the exception message, with no session id,
                // duration or patient id.
                PostAltatecAck(type, requestId, ok: false, code: BridgeAckCode.AltatecDependencyFailed,
                    message: ex.Message, hostStartedAt: hostStartedAt);
            }
        }
    }
}
