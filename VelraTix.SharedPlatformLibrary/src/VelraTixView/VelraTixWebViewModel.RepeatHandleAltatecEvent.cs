// VelraTixWebViewModel.AttachmentsHealthCheckAndDispose.cs's HandleAltatecEvent (root before requestId), a repeat of VelraTixWebViewModel.AltatecEvent.cs's, which
// matches AltatecWriteLedger.Claim. Moved here unchanged from VelraTixWebViewModel.AttachmentsHealthCheckAndDispose.cs; left out of the build.
using VelraTix.Core.Common;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Ehr;
using VelraTix.Core.ProactiveCare;
using VelraTix.Altatec;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SessionManager.Interface;
using Microsoft.Web.WebView2.Core;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

public partial class VelraTixWebViewModel : System.IDisposable
{
    private async Task HandleAltatecEvent(string type, string method, JsonElement root, string? requestId, DateTime hostStartedAt)
    {
        // If ALTATEC is not live, immediately return a typed error ack with stage=eventDispatch.
        if (agp is null)
        {
            _flow.Log($"[ehr:altatec] GUARD: '{type}' blocked — agp null. Transport dead. Returning typed error ack.");
            PostAck(type, requestId, false, BridgeAckCode.AltatecUnavailable,
                "ALTATEC integration not available",
                hostStartedAt, patientId: 0,
                stage: BridgeStage.EventDispatch);
            return;
        }
        // RelaunchApplication and EnsureStarted bring up a dormant process, so they recover
        // the transport rather than only checking it.
        bool restartRecovery = method.Equals("RelaunchApplication", StringComparison.OrdinalIgnoreCase)
                            || method.Equals("EnsureStarted", StringComparison.OrdinalIgnoreCase);
        // The recovery path blocks the caller until the dormant process is back, so a relaunch
        // request only proceeds on a live transport.
        var transportReady = restartRecovery
            ? agp.RecoverAfterDormantAsync(CancellationToken.None).GetAwaiter().GetResult()
            : agp.EnsureStarted();
        if (!transportReady)
        {
            _flow.Log($"[ehr:altatec] GUARD: '{type}' blocked — EnsureStarted=false (transport dead). Returning typed error ack.");
            PostAck(type, requestId, false, BridgeAckCode.AltatecUnavailable,
                "ALTATEC transport is dead",
                hostStartedAt, patientId: 0,
                stage: BridgeStage.EventDispatch);
            return;
        }
        // We're about to touch ALTATEC. Pin the patient permanently — ALTATEC is a stateful COM
        // engine and Reset() is the only safe way to change the active user.
        agk.Lock();

        // InitializeUser and InitializePatient use a strict-validation Request
        // envelope — ALTATEC does not honour the requestId shape. Send attempt 1 with
        // no requestId so the payload arrives in shapes ALTATEC handles natively.
        bool omitRequestIdOnAttempt1 =
            method.Equals("InitializeUser", StringComparison.OrdinalIgnoreCase) ||
            method.Equals("InitializePatient", StringComparison.OrdinalIgnoreCase);

        object argsForAttempt1 = ConvertRequestArgsForAltatec(root);

        _altatecListReader?.OnMethodCalled(method);
        if (string.Equals(method, "Logon", StringComparison.OrdinalIgnoreCase))
        {
            // A fresh Logon drops any switch left pending from an earlier one;
            // ReconcileAltatecSwitchAfterInvokeAsync sets it again once the new logon settles.
            _pendingCredentialedAltatecSwitchCdb = null;
        }

        // Captured for the closure; the compiler cannot narrow agp across the guard above.
        var agpAtDispatch = agp!;
        string fullPayloadJson = SerializeAltatecInvocationPayload(root);
        var invokeTask = Task.Run(() => InvokeAltatecMethodWithLogging(
            agpAtDispatch, method, "with-arg", argsForAttempt1, omitRequestIdOnAttempt1, hostStartedAt).Result);
        // InitializeWithId is never registered as an idempotent write, so repeated calls always
        // get a fresh ack instead of a replay.
        if (!string.Equals(method, "InitializeWithId", StringComparison.Ordinal)
            && _altatecWrites.TryBegin(requestId, type, fullPayloadJson, out var duplicate))
        {
            // A finished earlier write is replayed with its stored code, body and elapsed time, so
            // a retried request sees the same answer as the first one.
            if (duplicate.TryGetReplay(out var replay))
            {
                _flow.Log("[ehr:altatec] " + type + " duplicate idempotencyKey terminal — returning byte-identical success");
                PostAltatecAck(replay.EventType, duplicate.RequestId, replay.Success, replay.Code, replay.Reason,
                    hostStartedAt, patientId: 0, body: replay.Body?.Clone(), elapsedMs: replay.ElapsedMs,
                    databaseId: replay.DatabaseId, idempotencyKey: replay.IdempotencyKey);
            }
            else
            {
                // A write still in flight gets no ack here; the caller waits for the answer tied
                // to the registered write.
                _flow.Log("[ehr:altatec] " + type + " duplicate idempotencyKey pending — waiting for the one registered write");
            }
            return;
        }
        // The ack below only confirms dispatch; the real ALTATEC result lands later in the write
        // registry under the same key.
        _ = CompleteAltatecWriteWhenDone(requestId, invokeTask, patientId: null);
        PostAltatecAck(type, requestId, true, BridgeAckCode.Ok, null, hostStartedAt,
            patientId: 0, body: null, elapsedMs: null, databaseId: null,
            idempotencyKey: requestId);
    }

}
