/*
 * Handles one SystmOne bridge request and answers it with a protocol ack. It picks one of four
 * paths by method name and request scope. "bind" attaches SystmOne to a device and refreshes user,
 * organisation and patient. "RefreshPatient" reloads the open patient within a work budget.
 * "GetPatientRecord" is served from the open-patient cache and refused if the NHS number does not
 * match. Everything else becomes an S1Request sent through s1.SendAsync, with base64 attachments
 * first written to a per-request folder. The finally block passes the folder key and the timeout
 * and throw flags to ReleaseAttachments, so the folder's fate depends on how the call ended.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Telemetry;
using VelraTix.Services.Implementation;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace VelraTix.SharedPlatformLibrary.VelraTixView {

    public partial class VelraTixWebViewModel : IDisposable {

        private async Task HandleSystmOneEvent(string type, string method, JsonElement root, string requestId, DateTime hostStartedAt) {
            // Stays null on every path that never reaches the attachment step, so the finally
            // block's ReleaseAttachments call gets a null key there.
            string attachmentFolderKey=null;   //set only when an attachment folder was actually written this request
            bool attachmentCallTimedOut=false; //the call outlived its wait and may still read the folder
            bool attachmentCallThrew=false;
            // Wrapping the whole body means a throw anywhere, including a missing "body" property,
            // still produces a HostError ack, and the finally block still runs.
            try {
            // Every branch below must write exactly one protocol response via PostSystmOneAck.
            _flow.Log(
                $"[ehr:systmone:{method}] Handling method " +
                $"(requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}, " +
                $"deviceId={(string.IsNullOrEmpty(SystmOneDeviceId) ? "<missing>" : "<set>")}, " +
                $"_systmOneBound={_systmOneBound})");
            if(string.Equals(method,"bind",StringComparison.OrdinalIgnoreCase)) {
                // GetProperty throws KeyNotFoundException when "body" is absent, which lands in
                // the outer catch as a HostError ack.
                JsonElement bindBody=root.GetProperty("body");
                // A missing or JSON-null deviceId becomes an empty string, so BindAsync never
                // receives null.
                string deviceId=bindBody.TryGetProperty("deviceId",out JsonElement deviceProp)?deviceProp.GetString()??"":"";
                // Accepts either "instanceId" or "InstanceId", tried in that order. It is null
                // when neither is present.
                string instanceId=bindBody.TryGetProperty("instanceId",out JsonElement instanceProp)?instanceProp.GetString():bindBody.TryGetProperty("InstanceId",out JsonElement instanceProp2)?instanceProp2.GetString():null;
                _flow.Log($"[ehr:systmone:bind] deviceId={(string.IsNullOrEmpty(deviceId)?"<empty>":"<set>")}, " +
                    $"instanceId={(string.IsNullOrEmpty(instanceId)?"<null>":"<set>")}, " +
                    $"requestId={(string.IsNullOrEmpty(requestId)?"<null>":"<set>")}");
                // A non-null string means the bind is refused. This check runs before BindAsync,
                // so a refused instance is never bound and no flags change.
                string refusal=RejectBindIfUnreachable(ClinicalSystem.SystmOne,null,instanceId);
                if(refusal!=null) {
                    _flow.Log("[ehr:systmone:bind] rejected — "+refusal);
                    _hostEvents.Report("clinical.bind","blocked","S1_BIND_UNREACHABLE_INSTANCE",null,null,ClinicalSystem.SystmOne);
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.RejectedByPolicy, refusal, hostStartedAt);
                    return;
                }
                // Times only BindAsync. The same elapsed value goes to telemetry and to the ack.
                Stopwatch bindStopwatch=Stopwatch.StartNew();
                bool bindOk=await s1.BindAsync(deviceId);
                bindStopwatch.Stop();
                if(bindOk) {
                    // Captured before the flags below change, so the clear step can compare
                    // against the resolution that held before this bind.
                    ClinicalSystemResolution resolutionBeforeCommit=CurrentSystemResolution;
                    // These flags are set before the refresh calls, which depend on _systmOneBound
                    // being true.
                    _systmOneBound=true;
                    _explicitBoundSystem=ClinicalSystem.SystmOne;
                    _lastChosenSystem=ClinicalSystem.SystmOne;
                    // Also propagate DeviceId to SessionManager so other
                    // consumers know SystmOne is the active deviceId.
                    sm.UpdateDeviceId(deviceId,ClinicalSystem.SystmOne);
                    _flow.Log("[ehr:systmone:bind] _systmOneBound = true, ActiveClinicalSystem = SystmOne, "+
                        "SystmOne deviceId propagated — refresh gate open");
                    // Clear any patient loaded on another system before the refresh below.
                    ClearOtherSystemsPatientOnBind(ClinicalSystem.SystmOne,resolutionBeforeCommit,"ehr:systmone:bind");
                    // Post-bind refresh of user/org/patient so the DataContext reflects the just-bound instance.
                    try {
                        // User and organisation are refreshed before the patient. A throw from
                        // either is only logged, and the bind is still acked as successful.
                        await RefreshUserAndOrganisationAsync(false);
                        await RefreshPatientAsync(false);
                    } catch(Exception ex) {
                        _flow.Log($"[ehr:systmone:bind] post-bind refresh threw: {ex.GetType().Name}: {ex.Message}");
                    }
                    // Runs whether or not the refresh calls threw, so the echo follows every
                    // successful bind.
                    PushWatcherContextEcho(requestId);
                }
                // Success reports "ok"/S1_BIND_OK. A false return from BindAsync reports
                // "unavailable"/S1_BIND_REFUSED with the same timing.
                _hostEvents.Report("clinical.bind",bindOk?"ok":"unavailable",
                    bindOk?"S1_BIND_OK":"S1_BIND_REFUSED",bindStopwatch.ElapsedMilliseconds,null,
                    ClinicalSystem.SystmOne);
                // A refused bind carries no specific code, so it is acked as Unknown with a fixed
                // message.
                PostSystmOneAck(type,requestId, bindOk, bindOk ? BridgeAckCode.Ok : BridgeAckCode.Unknown,
                    bindOk ? null : "BindAsync returned false", hostStartedAt, null, null, (int)bindStopwatch.ElapsedMilliseconds, null);
                return;
            }
            if(string.Equals(method,"RefreshPatient",StringComparison.OrdinalIgnoreCase)) {
                // Gate refresh on _systmOneBound.
                _flow.Log($"[ehr:systmone:RefreshPatient] requestId={(string.IsNullOrEmpty(requestId)?"<null>":"<set>")}, _systmOneBound={_systmOneBound}");
                // Without a prior successful bind no refresh is attempted, and the caller gets
                // SystmOneNotBound.
                if(!_systmOneBound) {
                    _flow.Log("[ehr:systmone:RefreshPatient] skipped — SystmOne not bound; call ehr.systmone.bind first");
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.SystmOneNotBound, "SystmOne not bound — call ehr.systmone.bind first", hostStartedAt);
                    return;
                }
                // Measures the refresh, including any time spent waiting on the budget.
                Stopwatch bindStopwatch=Stopwatch.StartNew();
                bool refreshTimedOut=false;
                try {
                    // The refresh starts before the budget check. If it misses the budget it keeps
                    // running unawaited, and any later exception it raises is not seen here.
                    Task refresh=RefreshSystmOnePatientAsync();
                    // When no work budget exists for this type, refreshTimedOut stays false and
                    // the await below waits for as long as the refresh takes.
                    if(HostAnswerBudget.TryGetWorkBudgetMs(type,out int refreshBudgetMs)) {
                        refreshTimedOut=!await CompletedWithinAsync(refresh,refreshBudgetMs);
                    }
                    if(!refreshTimedOut) {
                        await refresh;
                    }
                } catch(Exception ex) {
                    _flow.Log($"[ehr:systmone:RefreshPatient] threw: {ex.GetType().Name}: {ex.Message}");
                }
                bindStopwatch.Stop();
                // Pushed on both the timeout path and the success path, after the stopwatch stops.
                PushWatcherContextEcho(requestId);
                if(refreshTimedOut) {
                    _flow.Log($"[ehr:systmone:RefreshPatient] no answer within the deadline ({bindStopwatch.ElapsedMilliseconds}ms) — acking Timeout instead of a late success");
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.Timeout, "SystmOne did not return the patient within the deadline.", hostStartedAt, null, null, (int)bindStopwatch.ElapsedMilliseconds, null);
                    return;
                }
                PostSystmOneAck(type,requestId, true, BridgeAckCode.Ok, null, hostStartedAt, null, null, (int)bindStopwatch.ElapsedMilliseconds, null);
                return;
            }
            // A list-scope request skips the cache branch below and goes through the direct send,
            // with NHS pinning checks before and after it.
            bool listScope=BridgePatientScope.IsListScope(root);
            if(listScope) {
                _flow.Log("[ehr:systmone:"+method+"] list-scope read declared by the caller — bypassing the open-patient cache");
            }
            // GetPatientRecord: try the cache first; a list-scope read goes straight to the direct send below.
            if(_s1ClientApiService!=null && string.Equals(method,"GetPatientRecord",StringComparison.OrdinalIgnoreCase) && !listScope) {
                // Reads the NHS number from body.rawXml when both exist and passes null otherwise.
                // A blank result turns off the mismatch check below.
                string requestedNhs=ExtractRequestedNhsNumber(root.TryGetProperty("body",out JsonElement bodyProp)&&bodyProp.TryGetProperty("rawXml",out JsonElement rawXmlProp)?rawXmlProp.GetString():null);
                _flow.Log($"[ehr:systmone:GetPatientRecord] routing through S1ClientApiService cache (apiKey={(string.IsNullOrEmpty(cmgr.SystmOneApiKey)?"<missing>":"<set>")}, deviceId={(string.IsNullOrEmpty(SystmOneDeviceId)?"<missing>":"<set>")}, requestedNhs={(string.IsNullOrEmpty(requestedNhs)?"<none>":"<set>")})");
                Stopwatch bindStopwatch=Stopwatch.StartNew();
                // Null key or device ids become empty strings. The wait is capped by
                // InteractiveRecordWaitLimit, and the null-after-full-wait check further down
                // relies on that cap.
                S1Response cachedResponse=await _s1ClientApiService.GetFullPatientRecordAsync(cmgr.SystmOneApiKey??"",SystmOneDeviceId??"",default,S1ClientApiService.InteractiveRecordWaitLimit);
                bindStopwatch.Stop();
                int cachedMs=(int)bindStopwatch.ElapsedMilliseconds;
                if(cachedResponse!=null && cachedResponse.IsSuccess) {
                    // Reject the cached record if it doesn't match the caller's NHS number.
                    string cachedNhs=cachedResponse.GetValue<string>("//Identity/NHSNumber");
                    // Mismatch needs both numbers non-blank. The comparison trims and ignores
                    // case, so " 943 " matches "943".
                    if(!string.IsNullOrWhiteSpace(requestedNhs) && !string.IsNullOrWhiteSpace(cachedNhs) && !string.Equals(requestedNhs.Trim(),cachedNhs.Trim(),StringComparison.OrdinalIgnoreCase)) {
                        // When the open patient is the requested one, the cache is only behind:
                        // wait briefly for the refill instead of refusing.
                        string openNhs=CurrentFramePatient(ClinicalSystem.SystmOne).Patient?.NHSNumber;
                        if(!string.IsNullOrWhiteSpace(openNhs) && string.Equals(requestedNhs.Trim(),openNhs.Trim(),StringComparison.OrdinalIgnoreCase)) {
                            // Bounded by the request's own deadline, less a margin and the time already spent.
                            int waitBudgetMs=Math.Min(StaleCacheRefillWaitMs,HostAnswerBudget.DeadlineMsFor(type)-250-cachedMs);
                            Stopwatch waitStopwatch=Stopwatch.StartNew();
                            S1Response refilled=null;
                            // A poll only starts if its delay still fits the budget. With a 1000
                            // ms budget and 200 ms polls, at most five polls run, and fewer if the
                            // delays overshoot.
                            while(waitStopwatch.ElapsedMilliseconds+StaleCacheRefillPollMs<=waitBudgetMs) {
                                await Task.Delay(StaleCacheRefillPollMs);
                                // Each poll reads whatever the cache holds right now. Only a
                                // successful record whose NHS number equals the requested one ends
                                // the wait early.
                                S1Response cand=_s1ClientApiService.PeekCachedPatientRecord();
                                string candNhs=cand!=null && cand.IsSuccess?cand.GetValue<string>("//Identity/NHSNumber"):null;
                                if(!string.IsNullOrWhiteSpace(candNhs) && string.Equals(requestedNhs.Trim(),candNhs.Trim(),StringComparison.OrdinalIgnoreCase)) {
                                    refilled=cand;
                                    break;
                                }
                            }
                            waitStopwatch.Stop();
                            // The reported time covers both the first cache wait and the refill
                            // polling.
                            int refillMs=cachedMs+(int)waitStopwatch.ElapsedMilliseconds;
                            if(refilled!=null) {
                                _flow.Log($"[ehr:systmone:GetPatientRecord] cache was behind the open patient; host reload refilled it, served in {refillMs}ms, xmlBytes={refilled.Document?.OuterXml?.Length??0} → PostSystmOneAck ok=true");
                                // Answers with the refilled record's XML and RequestUID, not the
                                // stale response's.
                                PostSystmOneAck(type,requestId, true, BridgeAckCode.Ok, null, hostStartedAt,refilled.Document?.OuterXml,refilled.RequestUID,refillMs);
                                return;
                            }
                            _flow.Log($"[ehr:systmone:GetPatientRecord] cache still behind the open patient after {refillMs}ms "
                                +"→ PostSystmOneAck ok=false code=Unknown (retryable, no xml)");
                            // Retryable: no XML is returned, and the stale response's RequestUID
                            // is reported.
                            PostSystmOneAck(type,requestId, false, BridgeAckCode.Unknown,
                                "The open patient's SystmOne record is still loading in VelraTix; ask again.", hostStartedAt,null,cachedResponse.RequestUID,refillMs);
                            return;
                        }
                        // A different patient's record is never returned.
                        _flow.Log($"[ehr:systmone:GetPatientRecord] PATIENT MISMATCH in {cachedMs}ms — requested NHS != currently-open patient NHS; "
                            +"refusing to return a different patient's record → PostSystmOneAck ok=false code=PatientMismatch (no xml)");
                        // No XML is sent. Only the stale response's RequestUID and the timing go
                        // back.
                        PostSystmOneAck(type,requestId, false, BridgeAckCode.PatientMismatch,
                            "Currently-open SystmOne patient does not match the requested NHS number; refusing to return a different patient's record.", hostStartedAt,null,cachedResponse.RequestUID,cachedMs);
                        return;
                    }
                    // Counts UTF-16 characters of OuterXml, so the "xmlBytes" figure in the log is
                    // a character count.
                    int cachedXmlBytes=cachedResponse.Document?.OuterXml?.Length??0;
                    _flow.Log($"[ehr:systmone:GetPatientRecord] cache served in {cachedMs}ms, xmlBytes={cachedXmlBytes}, "
                        +$"requestUID={(string.IsNullOrEmpty(cachedResponse.RequestUID)?"<null>":"<set>")} → PostSystmOneAck ok=true");
                    PostSystmOneAck(type,requestId, true, BridgeAckCode.Ok, null, hostStartedAt,cachedResponse.Document?.OuterXml,cachedResponse.RequestUID,cachedMs);
                    return;
                }
                // A null after the full interactive wait means the record is still loading, not unavailable.
                if(cachedResponse==null && cachedMs>=(int)S1ClientApiService.InteractiveRecordWaitLimit.TotalMilliseconds) {
                    _flow.Log($"[ehr:systmone:GetPatientRecord] record still loading after {cachedMs}ms, stopped waiting at the 15 s limit (case 6133) → PostSystmOneAck ok=false code=Unknown (retryable, no xml)");
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.Unknown,
                        "The open patient's SystmOne record is still loading in VelraTix; ask again.", hostStartedAt,null,null,cachedMs);
                    return;
                }
                // Covers a failed response and a null returned before the wait limit. The
                // response's own error message is preferred when it has one.
                _flow.Log($"[ehr:systmone:GetPatientRecord] cache returned null/failure in {cachedMs}ms ('{cachedResponse?.ErrorMessage}') → PostSystmOneAck ok=false");
                PostSystmOneAck(type,requestId, false, BridgeAckCode.Unknown, cachedResponse?.ErrorMessage??"GetFullPatientRecordAsync returned null", hostStartedAt,null,cachedResponse?.RequestUID,cachedMs);
                return;
            }
            // Unlike the cache path, a missing "body" here throws and is acked as HostError by the
            // outer catch.
            JsonElement body=root.GetProperty("body");
            string rawXml=body.TryGetProperty("rawXml",out JsonElement rawProp)?rawProp.GetString():null;
            // Inbound attachments arrive as base64 and must exist as real files, one folder per
            // request, before the call runs.
            if(!SystmOneAttachments.TryParse(body,out IReadOnlyList<SystmOneAttachments.Attachment> attachments,out string attachmentRefusal)) {
                // A parse refusal ends the request before any folder is created, so
                // attachmentFolderKey is still null.
                _flow.Log($"[ehr:systmone:{method}] attachments refused before sending: {attachmentRefusal}");
                PostSystmOneAck(type,requestId, false, BridgeAckCode.AttachmentRefused, attachmentRefusal, hostStartedAt);
                return;
            }
            // Stays null when nothing was written, so the final ack then carries no attachment
            // summary.
            object attachmentAckData=null;
            // Tokens in rawXml trigger the folder step even with no attachments, so that unmatched
            // tokens can be refused by TryResolveTokens.
            if(attachments.Count>0 || SystmOneAttachments.HasTokens(rawXml)) {
                // Runs before the new folder is chosen.
                SweepAttachmentsOnce();
                // Assigned before WriteAll, so the finally block receives the key even when the
                // write throws.
                attachmentFolderKey=SystmOneAttachments.FolderKey(requestId);
                IReadOnlyList<string> writtenPaths;
                try {
                    writtenPaths=SystmOneAttachments.WriteAll(SystmOneAttachments.RootFolder,attachmentFolderKey,attachments);
                } catch(Exception ex) {
                    _flow.Log($"[ehr:systmone:{method}] could not write {attachments.Count} attachment(s): {ex.GetType().Name}: {ex.Message}");
                    // A write failure is a host-side error, not a refusal of the caller's input,
                    // hence HostError.
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.HostError, SystmOneAttachments.WriteFailureReason(ex), hostStartedAt);
                    return;
                }
                // Replaces tokens in rawXml with the paths just written. The resolved XML is what
                // goes to SystmOne.
                if(!SystmOneAttachments.TryResolveTokens(rawXml,writtenPaths,out string resolvedXml,out string tokenRefusal)) {
                    _flow.Log($"[ehr:systmone:{method}] attachments refused before sending: {tokenRefusal}");
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.AttachmentRefused, tokenRefusal, hostStartedAt);
                    return;
                }
                rawXml=resolvedXml;
                // Keeps only each file's name and byte length, so the log and the ack never carry
                // attachment contents.
                var writtenAttachments=attachments.Select(a=>new {fileName=a.FileName,bytes=a.Bytes.Length}).ToArray();
                attachmentAckData=new {attachments=writtenAttachments};
                _flow.Log($"[ehr:systmone:{method}] wrote {attachments.Count} attachment(s): {string.Join(", ",writtenAttachments.Select(a=>$"{a.fileName} ({a.bytes} bytes)"))}");
            }
            // Taken from rawXml after token resolution, and only for list-scope GetPatientRecord.
            // On every other path it is null, which skips the post-send pin check.
            string listReadNhs=listScope && string.Equals(method,"GetPatientRecord",StringComparison.OrdinalIgnoreCase)?ExtractRequestedNhsNumber(rawXml):null;
            if(listScope && string.Equals(method,"GetPatientRecord",StringComparison.OrdinalIgnoreCase)) {
                // Both arguments are the requested number, so this pre-send check can only judge
                // the request's own pin. The returned record is checked against it after the send.
                string refusal=BridgePatientScope.SystmOneListReadRefusal(listReadNhs,listReadNhs);
                if(refusal!=null) {
                    _flow.Log("[ehr:systmone:"+method+"] list-scope read refused — no NHS number pinned in the request");
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.PatientScopeRefused, refusal, hostStartedAt);
                    return;
                }
            }
            // An empty or null rawXml is sent as null parameters, not as an empty string.
            S1Request request=new S1Request {
                ApiKey=cmgr.SystmOneApiKey??"",DeviceId=SystmOneDeviceId??"",
                Function=method,
                RawXmlParameters=string.IsNullOrEmpty(rawXml)?null:rawXml
            };
            _flow.Log($"[ehr:systmone:{method}] SendAsync → S1Client (rawXmlBytes={rawXml?.Length ?? 0}, " +
                $"apiKey={(string.IsNullOrEmpty(request.ApiKey)?"<missing>":"<set>")}, " +
                $"deviceId={(string.IsNullOrEmpty(request.DeviceId)?"<missing>":"<set>")})");
            Stopwatch sendStopwatch=Stopwatch.StartNew();
            // The send starts before the budget check so that the wait below can race it.
            Task<S1Response> seamTask=s1.SendAsync(request);
            // When no work budget exists for the type, the condition is false and the await below
            // waits without limit.
            if(HostAnswerBudget.TryGetWorkBudgetMs(type,out int s1BudgetMs) && !await CompletedWithinAsync(seamTask,s1BudgetMs)) {
                sendStopwatch.Stop();
                _flow.Log($"[ehr:systmone:{method}] no answer within {s1BudgetMs}ms — acking Timeout "
                    +"(the call is left running; any result lands as an uncorrelated push)");
                // Makes KeepForLateAnswer in the finally block account for a call that may still
                // read the folder.
                attachmentCallTimedOut=true; // the call may still read the folder
                PostSystmOneAck(type,requestId, false, BridgeAckCode.Timeout,
                    $"SystmOne did not answer {method} within {s1BudgetMs}ms.", hostStartedAt, null, null, (int)sendStopwatch.ElapsedMilliseconds, null);
                return;
            }
            // After a passed budget check the task has already finished, so this await only
            // unwraps its result or exception.
            S1Response response=await seamTask;
            sendStopwatch.Stop();
            int sendMs=(int)sendStopwatch.ElapsedMilliseconds;
            //A list-scope read must return the pinned patient; a foreign NHS number is refused here.
            if(response.IsSuccess && listReadNhs!=null) {
                // Null when there is no document or no NHS node. SystmOneListReadRefusal then
                // judges that null against the pinned number.
                string actualNhs=response.Document?.SelectSingleNode("//Identity/NHSNumber")?.InnerText;
                string refusal=BridgePatientScope.SystmOneListReadRefusal(listReadNhs,actualNhs);
                if(refusal!=null) {
                    _flow.Log($"[ehr:systmone:{method}] list-scope PATIENT MISMATCH in {sendMs}ms — returned record is not the pinned patient; refusing to release it");
                    PostSystmOneAck(type,requestId, false, BridgeAckCode.PatientMismatch, refusal, hostStartedAt,null,response.RequestUID,sendMs);
                    return;
                }
            }
            // Reached only when no pin refusal fired. Success and failure both include the
            // attachment summary.
            if(response.IsSuccess) {
                int bytes=response.Document?.OuterXml?.Length??0;
                _flow.Log($"[ehr:systmone:{method}] SendAsync ← success in {sendMs}ms, xmlBytes={bytes}, "
                    +$"requestUID={(string.IsNullOrEmpty(response.RequestUID)?"<null>":"<set>")} → PostSystmOneAck ok=true");
                PostSystmOneAck(type,requestId, true, BridgeAckCode.Ok, null, hostStartedAt, response.Document?.OuterXml, response.RequestUID, sendMs, attachmentAckData);
            } else {
                // A failed response is acked as Unknown and carries its own error message and
                // RequestUID.
                _flow.Log($"[ehr:systmone:{method}] SendAsync ← failure in {sendMs}ms, error='{response.ErrorMessage}' → PostSystmOneAck ok=false");
                PostSystmOneAck(type,requestId, false, BridgeAckCode.Unknown, response.ErrorMessage, hostStartedAt, null, response.RequestUID, sendMs, attachmentAckData);
            }
            } catch(Exception ex) {
                _flow.Log($"[ehr:systmone:{method}] threw: {ex.GetType().Name}: {ex.Message}");
                // Records the throw so the folder release in the finally block can take it into
                // account.
                attachmentCallThrew=true;
                PostSystmOneAck(type,requestId, false, BridgeAckCode.HostError, ex.Message, hostStartedAt);
            } finally {
                // Runs after every return above, including those before any attachment work, where
                // the key is still null.
                ReleaseAttachments(method,attachmentFolderKey,SystmOneAttachments.KeepForLateAnswer(attachmentCallTimedOut,attachmentCallThrew));
            }
        }
    }
}
