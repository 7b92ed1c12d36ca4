/*
 * Receives JSON messages posted from a WebView2 page, drops those from a stale session, and
 * dispatches each by its "type" field to a handler. The raw text is unwrapped, parsed into a
 * JsonDocument and logged. Unless the type is exempt, its "sessionId" must equal the host's
 * current session id, or the message is dropped without reply. Messages that pass have their
 * request id registered with a deadline chosen per type before any handler runs. Types prefixed
 * "ehr." go to one clinical-system handler and the rest go through a switch, while any exception
 * in the pipeline is caught and logged.
 */
using System;
using System.Text.Json;
using Microsoft.Web.WebView2.Core;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

public partial class VelraTixWebViewModel : IDisposable
{
    /// <summary>
    /// This is an async void event handler, so the try/catch below is the only place its failures
    /// surface. Exceptions from awaited handlers reach the same catch.
    /// </summary>
    private async void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
    {
        var rawJson = e.WebMessageAsJson;
        // Empty or whitespace payloads return before any logging or answer registration.
        if (string.IsNullOrWhiteSpace(rawJson))
        {
            return;
        }

        try
        {
            // The unwrapped text replaces rawJson, so the parse and the logged byte count use it
            // rather than the original payload.
            rawJson = UnwrapWebMessageJson(rawJson);

            using var document = JsonDocument.Parse(rawJson);
            var root = document.RootElement;
            // A missing "type" property makes GetProperty throw, and a non-string value makes
            // GetString throw; both end in the catch log. A JSON null gives a null type, which is
            // logged as <null>.
            var messageTypeProperty = root.GetProperty("type");
            var messageType = messageTypeProperty.GetString();

            _flow.Log($"WV-IN type={messageType ?? "<null>"}, bytes={rawJson.Length}");

            // Session fence: answers from a webview the host has since
            // abandoned must not resolve the live view's pending answers.
            // Exception: `watcher:ready` from a webview instance the host
            // HASN'T bound to a session yet (bridgeEstablished false) —
            // that's the eager-bootstrap case analogous to observer:request.
            if (messageType != "observer:request" &&
                messageType != "diag:log" &&
                messageType != "bridge:request" &&
                !(messageType == "watcher:ready" && !_bridgeEstablished))
            {
                // A message with no sessionId reads as null, so it passes only while _sessionId is
                // itself null. A view still posting an earlier session's id is dropped here.
                var webviewSessionId = root.TryGetProperty("sessionId", out var sessionIdProperty) ? sessionIdProperty.GetString() : null;
                if (webviewSessionId != _sessionId)
                {
                    return;
                }
            }

            var requestId = TryReadRequestId(root);
            // Registration comes after the session check, so dropped messages never get a
            // deadline. Every message that passes is registered, including types the switch
            // ignores.
            _answers.Register(requestId, HostAnswerBudget.DeadlineMsFor(messageType), DateTime.UtcNow);

            // Any type with this prefix is handled here and never reaches the switch.
            if (messageType?.StartsWith("ehr.") == true)
            {
                await HandleClinicalSystemEvent(messageType, root, requestId);
                return;
            }

            // Types not named below do nothing beyond the log and the answer registration.
            switch (messageType)
            {
                case "diag:log":
                    HandleDiagLog(root);
                    break;
                case "diag:snapshot":
                    await HandleDiagnosticSnapshot(root, requestId);
                    break;
                case "context:resolve":
                    await HandleContextResolve(requestId);
                    break;
                case "watcher:ready":
                    PushObserverInstances();
                    await InjectAltatecSessionIdentifier();

                    // If the host already holds user/patient from a prior
                    // session, push the cached context NOW so the watcher does
                    // not transiently render the "couldn't-find" state while the
                    // refresh proceeds. The refresh still runs below and re-pushes
                    // a verified context on success.
                    if (sm.HasUser || sm.HasPatient)
                    {
                        _flow.Log("watcher:ready → eager push from sessionManager cache (pre-refresh)");
                        PushObservedContext(BuildObservedContext());
                    }

                    // Bootstrap kick: the watcher just got the mode, but nothing
                    // else fires until the next settings:changed / observer:request
                    // arrives from upstream. Kick the full refresh pipeline now.
                    _flow.Log("watcher:ready → bootstrap kick: RefreshUserAndOrganisationAsync + RefreshPatientAsync");
                    // Both refreshes are started without await, so the handler goes on to mark the
                    // bridge and push state while they run.
                    RefreshUserAndOrganisationAsync(false);
                    RefreshPatientAsync(false);
                    // From here on, a later watcher:ready from this host must carry the matching
                    // sessionId to pass the session check.
                    _bridgeEstablished = true;
                    PushCurrentState("watcher-ready");
                    // Replay runs last, after the bridge is marked established and the current
                    // state has been pushed.
                    ReplayProactiveCareProgress();

                    break;
                case "observer:request":
                    PushObserverInstances();
                    break;
                case "watcher:describe":
                    HandleWatcherDescribe(root, requestId);
                    break;
                case "bridge:request":
                    HandleBridgeRequest(root);
                    break;
                case "advisory:option:selected":
                    await HandleAdvisoryOptionSelected(root, requestId);
                    break;
                case "watcher:event:option":
                    await HandleWatcherEventOption(root);
                    break;
                case "record:submitted":
                    await HandleRecordSubmitted(root, requestId);
                    break;
                case "refer:external":
                    HandleExternalReferralAsync(root);
                    break;
                case "refer:external:quickfill:answers":
                    HandleQuickFillAnswers(root);
                    break;
                case "refer:external:quickfill:error":
                    HandleQuickFillError(root);
                    break;
                case "window:close":
                    HandleWindowClose(requestId);
                    break;
                case "window:minimize":
                    HandleWindowMinimize(requestId);
                    break;
                case "window:maximize":
                    HandleWindowMaximize(requestId);
                    break;
                case "window:restore":
                    HandleWindowRestore(requestId);
                    break;
                case "window:resize":
                    HandleWindowResize(root, requestId);
                    break;
                case "window:drag:start":
                    HandleWindowDragStart(requestId);
                    break;
                case "window:resize:start":
                    HandleWindowResizeStart(root, requestId);
                    break;
                case "window:drag:end":
                    HandleWindowDragEnd(root, requestId);
                    break;
                case "window:state:request":
                    HandleWindowStateRequest();
                    break;
                case "settings:changed":
                    HandleSettingsChanged(root, requestId);
                    break;
                case "settings:widget:changed":
                    HandleWidgetAppearanceChange(root, requestId);
                    break;
                case "healthcheck:submitted":
                    HandleHealthCheckSubmitted(root, requestId);
                    break;
                case "healthcheck:autosave":
                    HandleHealthCheckAutosave(root);
                    break;
            }
        }
        catch (Exception ex)
        {
            // Only the exception type and message are logged, and nothing is rethrown.
            _flow.Log($"OnWebMessageReceived threw: {ex.GetType().Name}: {ex.Message}");
        }
    }
}
