using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.ClinicalObserver;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Altatec;
using VelraTix.Altatec.Contracts;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

public partial class VelraTixWebViewModel : IDisposable
{
    private void PostBridgeResponse(object frame)
    {
        // Both references are needed: the WebView for posting and the dispatcher for marshalling.
        // Without either, the reply is dropped and only a log line records it.
        if (_webView is null || _dispatcher is null)
        {
            // Host no longer holds the WebView — silently skip. Surface as a
            // flow-log line so a reply that was generated but could not be
            // delivered is observable.
            _flow.Log(
                "WV-OUT skipped (webview not ready): type=bridge:response");
            return;
        }

        // Serialisation runs on the caller's thread, so the logged byte count is the payload
        // length in UTF-16 characters, not encoded bytes.
        var json = JsonSerializer.Serialize(frame, _jsonOpts);
        _flow.Log($"WV-OUT type=bridge:response, bytes={json.Length}");

        // PostWebMessageAsString is a COM call on the WebView2 STA thread, so
        // marshal through the dispatcher.
        _dispatcher.InvokeAsync(() =>
        {
            try
            {
                // CoreWebView2 is null until the control has initialised, and the null-conditional
                // makes the post a no-op then.
                _webView.CoreWebView2?.PostWebMessageAsString(json);
            }
            catch
            {
                // Best-effort delivery — React layer Promise will time out if
                // the marshal slips through a teardown window.
            }
        });
    }

    private void PostBridgeOk(string id, object value) =>
        PostBridgeResponse(new { type = "bridge:response", id, ok = true, value });

    private void PostBridgeError(string id, string code, string message) =>
        PostBridgeResponse(new
        {
            type  = "bridge:response",
            id,
            ok    = false,
            error = new { code, message },
        });

    // The altatec-switch handler changes the active ALTATEC codeType to
    // context.targetCode. Re-uses EnsureAltatecInitialisedAsync(targetCode) so
    // the same guards apply, then pushes fresh user / org / patient data so
    // the dashboard reflects the new system.
    private async Task HandleAltatecSwitchOption(JsonElement body)
    {
        // Without the injected service the switch is dropped with no reply to React.
        if (_altatecService is null)
        {
            _flow.Log("altatec-switch ignored: altatecService not injected");
            return;
        }

        var targetCodeStr =
            body.TryGetProperty("context", out var ctx) &&
            ctx.TryGetProperty("targetCode", out var code)
                ? code.GetString()
                : null;
        // targetCode arrives as a JSON string, not a number. A numeric JSON value makes GetString
        // throw, not return null.
        if (string.IsNullOrEmpty(targetCodeStr) ||
            !int.TryParse(targetCodeStr, out var targetCode))
        {
            _flow.Log($"altatec-switch failed: context.targetCode missing or unparseable ('{targetCodeStr ?? "<null>"}')");
            return;
        }

        _flow.Log($"altatec-switch: targetCode={targetCode} → EnsureAltatecInitialisedAsync");

        // On failure the previously initialised code stays active and nothing is refreshed.
        var ok = await EnsureAltatecInitialisedAsync(targetCode);
        if (!ok)
        {
            _flow.Log($"altatec-switch: Initialise({targetCode}) failed; staying on {_altatecInitialisedCode}");
            return;
        }

        // Clearing the approval-pushed marker for the new code lets the approval push run again
        // for this system. This happens only after initialisation succeeded, so a failed switch
        // keeps the old state.
        _altatecApprovalPushedCodes.Remove(targetCode);
        _flow.Log($"altatec-switch: now bound to {targetCode} → RefreshUserAndOrganisationAsync + RefreshPatientAsync");

        // User and organisation data are refreshed before the patient, and each call is awaited,
        // so the two refreshes never overlap.
        await RefreshUserAndOrganisationAsync(false);
        await RefreshPatientAsync(false);
    }

    // ---- Patient Alert Record submission ----
    //
    // Envelope body:
    //   {
    //     referenceId: "<reference id>",
    //     pillar:      "<pillar name>",
    //     message:     "<XML file content>",
    //     nhsNumber:   "<optional; overrides the patient's NHS number>",
    //     snomedCodes: [ "<code>", ... ]
    //   }
    //
    // Host responds with record:submitted:ack carrying ok/failure +
    // elapsedMs; React renders the detailed wording. The list of clinical
    // codes is assembled by React and shipped in the same envelope.
    private async Task HandleRecordSubmitted(JsonElement root, string requestId)
    {
        var hostStartedAt = DateTime.UtcNow;
        string? referenceId = null;
        string? pillar = null;

        try
        {
            // With no body there is no ack at all, so the React pending record waits on its own
            // timeout.
            if (!root.TryGetProperty("body", out var body))
            {
                _flow.Log("[record:submitted] envelope has no body — dropping");
                return;
            }

            // GetProperty throws KeyNotFoundException when a required field is absent. If
            // referenceId is the missing one, no ack is posted, because referenceId is still null
            // in the catch block.
            referenceId            = body.GetProperty("referenceId").GetString();
            pillar                 = body.GetProperty("pillar").GetString();
            var message            = body.GetProperty("message").GetString();
            var nhsNumberOverride  = body.TryGetProperty("nhsNumber", out var nhsEl) ? nhsEl.GetString() : null;
            var snomedCodesArr     = body.GetProperty("snomedCodes");
            // Blank or null codes are kept as empty strings and then filtered out, so an array of
            // only blank entries gives an empty code list, not an error. A missing snomedCodes
            // property throws and takes the catch path.
            var snomedCodes = snomedCodesArr.EnumerateArray().Select(s =>
                new SnomedCode("", s.GetString() ?? "", "")
            ).Where(c => !string.IsNullOrWhiteSpace(c.Code)).ToList();

            _flow.Log(
                $"[record:submitted] referenceId={referenceId}, pillar={pillar}, snomedCodes={snomedCodes.Count}, " +
                $"nhsOverride={(string.IsNullOrWhiteSpace(nhsNumberOverride) ? "<none>" : "<set>")}");

            // Build the canonical request envelope and override the
            // patient NHS number when the React payload supplies one.
            var request = new FilebackRequest(
                "VelraTix " + pillar,
                message ?? "",
                snomedCodes,
                "velratix_" + pillar);
            if (!string.IsNullOrWhiteSpace(nhsNumberOverride))
            {
                request.WithPatient(nhsNumberOverride);
            }

            // 30-second timeout for the fileback round-trip. The host
            // bridge waits for this task to complete before posting the
            // ack, so a stuck filebacker would otherwise hang the React
            // UI's pending record indefinitely.
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            var stopwatch = Stopwatch.StartNew();
            var filebackTask = cmgr.Fileback(request);

            // The delay never completes on its own; it only ends through cancellation after 30
            // seconds. So the winner is the fileback task exactly when fileback finished first. A
            // faulted fileback task is rethrown below and acked as a failure.
            var winner = await Task.WhenAny(filebackTask, Task.Delay(Timeout.Infinite, cts.Token));
            stopwatch.Stop();

            // A fileback that finished first is awaited so its result is read and its exception is
            // observed. On timeout the fileback task keeps running after the ack.
            var done    = winner == filebackTask;
            var ok      = done && await filebackTask;
            var errMsg  = ok ? null : done ? "Fileback failed" : "Fileback timed out after 30 seconds";

            Post("record:submitted:ack", new
            {
                requestId,
                ok,
                code          = (ok ? BridgeAckCode.Ok : done ? BridgeAckCode.Unknown : BridgeAckCode.FilebackTimeout).ToString(),
                message       = errMsg,
                hostStartedAt = hostStartedAt.ToString("O"),
                hostEndedAt   = DateTime.UtcNow.ToString("O"),
                elapsedMs     = (int)stopwatch.ElapsedMilliseconds,
                referenceId,
                pillar,
            });
        }
        catch (Exception ex)
        {
            // Log the exception and, once a referenceId is known, post a
            // structured failure so React doesn't wait on silence.
            _flow.Log($"[record:submitted] threw: {ex.GetType().Name}: {ex.Message}");

            // A failure before referenceId is read leaves React without an ack. When the ack is
            // posted, it carries no elapsedMs.
            if (!string.IsNullOrWhiteSpace(referenceId))
            {
                Post("record:submitted:ack", new
                {
                    requestId,
                    ok            = false,
                    code          = BridgeAckCode.Unknown.ToString(),
                    message       = ex.Message,
                    hostStartedAt = hostStartedAt.ToString("O"),
                    hostEndedAt   = DateTime.UtcNow.ToString("O"),
                    referenceId,
                    pillar,
                });
            }
        }
    }

    // ---- Window control (bridge) ----

    private void HandleWindowClose(string requestId)
    {
        try
        {
            // Fire-and-forget ack so the React launcher gets confirmation
            // immediately — the window teardown happens on the UI thread
            // and may race the ack otherwise.
            PostAck("window:close", requestId, true, BridgeAckCode.Ok);

            _dispatcher?.InvokeAsync(() =>
            {
                fc.CloseVelraTixWebView();
            });
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:close] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:close", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    // ---- Window control (v2) — additive minimize/maximize/restore/resize ----
    //
    // Minimize/maximize/restore go through the fat controller; resize, drag
    // and state act on the owner window. All window work is marshalled
    // through the dispatcher, and the ack is posted right after queuing.

    private void HandleWindowMinimize(string requestId)
    {
        try
        {
            // The ack reports only that the command was queued. It does not confirm the window
            // changed, and a null dispatcher still produces an ok ack.
            _dispatcher?.InvokeAsync(() => fc.MinimizeVelraTixWebView());
            PostAck("window:minimize", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:minimize] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:minimize", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleWindowMaximize(string requestId)
    {
        try
        {
            _dispatcher?.InvokeAsync(() => fc.MaximizeVelraTixWebView());
            PostAck("window:maximize", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:maximize] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:maximize", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleWindowRestore(string requestId)
    {
        try
        {
            _dispatcher?.InvokeAsync(() => fc.NormalVelraTixWebView());
            PostAck("window:restore", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:restore] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:restore", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleWindowResize(JsonElement root, string requestId)
    {
        WindowResizeRequest request;
        try
        {
            // Parse runs before anything is queued, so a malformed body is acked as a failure and
            // the window is not touched.
            request = WindowResizeRequest.Parse(root.GetProperty("body"));

            _dispatcher?.InvokeAsync(() =>
            {
                var win = GetOwnerWindow();
                if (win is not null)
                {
                    // A window currently hidden off screen keeps its position and gets only the
                    // new size. This prevents a resize from pulling a deliberately hidden window
                    // back into view.
                    if (request.HasPosition &&
                        !WindowResizeRequest.IsHiddenOffScreen(win.Left, win.Top))
                    {
                        // Virtual-screen bounds span the full multi-monitor desktop
                        // (x/y may be negative), so a drop on a secondary display is
                        // kept; only off-virtual-screen coordinates are pulled back in.
                        var (left, top) = WindowResizeRequest.ClampToDesktop(
                            request.X!.Value, request.Y!.Value,
                            request.Width, request.Height,
                            SystemParameters.VirtualScreenLeft,
                            SystemParameters.VirtualScreenTop,
                            SystemParameters.VirtualScreenWidth,
                            SystemParameters.VirtualScreenHeight);
                        win.Left = left;
                        win.Top  = top;
                    }

                    // Size is applied after position, so the clamp uses the requested size, not
                    // the old one.
                    win.Width  = request.Width;
                    win.Height = request.Height;
                }
            });

            PostAck("window:resize", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:resize] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:resize", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleWindowDragStart(string requestId)
    {
        try
        {
            // Host-side WPF Window.DragMove() — the window moves with the cursor
            // locally, so no per-frame WebMessage round-trips are needed.
            _dispatcher?.InvokeAsync(() => GetOwnerWindow()?.DragMove());
            PostAck("window:drag:start", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:drag:start] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:drag:start", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    // Native edge/corner resize — mirrors HandleWindowDragStart. The requested
    // edge is translated to a hit-test code and handed to WindowResizeGrip, so
    // the OS runs its own resize loop and tracks the cursor locally. No
    // per-frame message round-trips.
    private void HandleWindowResizeStart(JsonElement root, string requestId)
    {
        int? hitTest;
        try
        {
            // A null hit-test code means the edge name was not recognised. It is acked as a
            // failure before any window work is queued.
            hitTest = WindowResizeGrip.HitTestFor(root);
            if (hitTest is null)
            {
                PostAck("window:resize:start", requestId, false, BridgeAckCode.Unknown, "unknown edge");
                return;
            }

            _dispatcher?.InvokeAsync(() =>
            {
                var win = GetOwnerWindow();
                // A drag only makes sense on the normal-size window — a live
                // maximized window must not be torn out by edge/corner chrome.
                if (win is null || win.WindowState != WindowState.Normal)
                {
                    return;
                }
                // The native handle is read inside the callback because WindowInteropHelper needs
                // the UI thread.
                WindowResizeGrip.Start(new WindowInteropHelper(win).Handle, hitTest.Value);
            });

            PostAck("window:resize:start", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:resize:start] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:resize:start", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleWindowDragEnd(JsonElement root, string requestId)
    {
        try
        {
            // An envelope without a body is read from the root itself, so both shapes are
            // accepted.
            var body = root.TryGetProperty("body", out var bEl) ? bEl : root;
            if (body.TryGetProperty("finalX", out var x))
            {
                // The values are read only to validate them. A non-integer coordinate throws and
                // produces a failed ack, and the position is never applied.
                x.GetInt32();
            }
            if (body.TryGetProperty("finalY", out var y))
            {
                y.GetInt32();
            }
            PostAck("window:drag:end", requestId, true, BridgeAckCode.Ok);
        }
        catch (Exception ex)
        {
            _flow.Log($"[window:drag:end] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("window:drag:end", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleWindowStateRequest()
    {
        // Host-pushed state echo; carries no requestId so the launcher can
        // re-sync to the window's current state.
        try
        {
            // The state is read and posted from the UI thread because WPF window properties belong
            // to that thread.
            _dispatcher?.InvokeAsync(() =>
            {
                var win = GetOwnerWindow();
                if (win is not null)
                {
                    // Emit state from the host's authoritative WindowState.
                    string wState = win.WindowState switch
                    {
                        WindowState.Minimized => "minimized",
                        WindowState.Maximized => "maximized",
                        _ => "normal",
                    };
                    Post("window:state", new
                    {
                        state = wState,
                        width  = (int)win.Width,
                        height = (int)win.Height,
                        x      = (int)win.Left,
                        y      = (int)win.Top,
                    });
                }
            });
        }
        catch (Exception)
        {
            // No post — the launcher's poll loop will retry on its own cadence.
        }
    }

    // ---- WarmBoot bind rejection (v2-todo §2.8) ----
    //
    // Asks the observer whether the supplied instanceKey / instanceId
    // identifies an instance it can actually reach over the API. Returns
    // null when the instance is known and reachable — caller proceeds with
    // the bind. Returns a human-readable diagnostic when the observer hasn't
    // observed the instance, hasn't yet confirmed its reachability, or has
    // determined it's not API-reachable.
    private string? RejectBindIfUnreachable(VelraTix.Core.Enums.ClinicalSystem system, string? instanceKey, string? instanceId)
    {
        // Without an observer every bind is allowed.
        if (_clinicalObserver is null)
        {
            // No observer, no rejection.
            return null;
        }

        // Every system other than ALTATEC maps to SystmOne, so Unknown is resolved as SystmOne.
        var observerSystem = system switch
        {
            VelraTix.Core.Enums.ClinicalSystem.ALTATEC => VelraTix.ClinicalObserver.ClinicalSystem.Altatec,
            _ => VelraTix.ClinicalObserver.ClinicalSystem.SystmOne,
        };

        var target = ResolveObserverBindTarget(
            _clinicalObserver.Instances,
            observerSystem,
            instanceKey,
            instanceId,
            out var rejection);
        if (target is null)
        {
            return rejection;
        }

        // IsApiReachable has three states. Only an explicit true lets the bind proceed, and null
        // (not yet probed) and false get different messages.
        if (target.IsApiReachable == true)
        {
            return null;
        }

        if (target.IsApiReachable is null)
        {
            return
                $"Instance API reachability is not yet confirmed for {system}; " +
                "wait for a complete listener-ownership probe before binding.";
        }

        return
            "Instance is not API-reachable — a complete probe confirms this " +
            $"{system} instance does not own the API port; switch to a reachable instance.";
    }

    // Resolution order: for ALTATEC the instanceKey (machine/host identity) is
    // authoritative, and the candidates are the requested-system matches for that
    // key. SystmOne has a real persisted instance id, so the instanceId decides —
    // but only an instance of the expected system matches it.
    // instanceKey is never used to identify a SystmOne instance.
    internal static ClinicalSystemInstance? ResolveObserverBindTarget(
        IEnumerable<ClinicalSystemInstance> instances,
        VelraTix.ClinicalObserver.ClinicalSystem expectedSystem,
        string? instanceKey,
        string? instanceId,
        out string? rejection)
    {
        if (expectedSystem == VelraTix.ClinicalObserver.ClinicalSystem.SystmOne)
        {
            // Guid.TryParse returns false for null, so a missing id is rejected here.
            if (!Guid.TryParse(instanceId, out var instanceGuid))
            {
                rejection = "SystmOne instance is not confirmed by the observer — " +
                            "a valid observer instance ID is required before binding.";
                return null;
            }

            // The system check comes before the id check, so an id belonging to an ALTATEC instance
            // never matches.
            var byIdentity = instances.FirstOrDefault(
                instance => instance.System == expectedSystem && instance.Id == instanceGuid);

            if (byIdentity is null)
            {
                // The id names no instance of the triggering system — an id owned
                // by an ALTATEC instance must not authorise a SystmOne bind.
                rejection = "SystmOne instance is not confirmed by the observer — " +
                            "the requested instance ID does not match a running SystmOne instance.";
                return null;
            }

            rejection = null;
            return byIdentity;
        }

        if (string.IsNullOrWhiteSpace(instanceKey))
        {
            rejection = "ALTATEC instance is not confirmed by the observer — " +
                        "a non-empty instance key is required before binding.";
            return null;
        }

        var matches = instances
            .Where(instance =>
                instance.System == expectedSystem &&
                string.Equals(
                    instance.InstanceKey,
                    instanceKey,
                    StringComparison.OrdinalIgnoreCase))
            .ToList();

        if (matches.Count == 0)
        {
            rejection = "ALTATEC instance is not confirmed by the observer — " +
                        "the requested instance key does not match a running ALTATEC instance.";
            return null;
        }

        rejection = null;
        // Prefer a confirmed-reachable match, then one whose reachability is still unknown, then
        // any match. This keeps a duplicate key from binding to an unreachable instance while a
        // reachable one exists, and the caller still rejects the chosen instance unless
        // IsApiReachable is true.
        return matches.FirstOrDefault(instance => instance.IsApiReachable == true)
            ?? matches.FirstOrDefault(instance => instance.IsApiReachable is null)
            ?? matches[0];
    }

    // ======================================================================
    // Clinical system events (ALTATEC / SystmOne dispatch)
    // ======================================================================

    private async Task HandleClinicalSystemEvent(string type, JsonElement root, string requestId)
    {
        var hostStartedAt = DateTime.UtcNow;
        try
        {
            // Event type format: ehr.<system>.<method>
            // e.g., "ehr.ALTATEC.Activate", "ehr.systmone.bind"
            var parts = type.Split('.');
            // The split is on every dot, so a method name that contains a dot gives more than
            // three parts and the event is dropped without an ack.
            if (parts.Length != 3 || parts[0] != "ehr")
            {
                _flow.Log($"[ehr] Invalid EHR event type format: '{type}' (expected ehr.<system>.<method>) — dropping");
                return;
            }

            var clinicalSystem = parts[1];
            var method = parts[2];

            // Only whether a requestId is present is logged, never its value.
            _flow.Log($"[ehr] Received → system={clinicalSystem}, method={method}, requestId={(string.IsNullOrEmpty(requestId) ? "<null>" : "<set>")}");

            // Dispatch-authority gate. An event naming a system other than the
            // host's attach-time determination (CurrentSystemResolution) is
            // rejected at the boundary and never dispatched. The bind and
            // activation control messages are never gated.
            var refusal = DescribeSystemDisagreement(clinicalSystem, method);
            if (refusal is not null)
            {
                _flow.Log($"[ehr] refusing dispatch — {refusal}");
                PostAck(type, requestId, false, BridgeAckCode.NotBound, refusal, raw: new
                {
                    receivedSystem    = clinicalSystem,
                    hostBoundTo       = ToReactClinicalSystem(ActiveClinicalSystem),
                    authorityWire     = CurrentSystemResolution.WireCode,
                }, hostStartedAt);
                return;
            }

            // The system name is matched case-insensitively, so "ALTATEC" and "altatec" reach the same
            // handler.
            switch (clinicalSystem.ToLowerInvariant())
            {
                case "systmone":
                    await HandleSystmOneEvent(type, method, root, requestId, hostStartedAt);
                    break;

                case "altatec":
                    await HandleAltatecEvent(type, method, requestId, root, hostStartedAt);
                    break;

                default:
                    _flow.Log($"[ehr] Unsupported clinical system: '{clinicalSystem}' — posting Unknown ack");
                    PostAck(type, requestId, false, BridgeAckCode.Unknown, $"Unsupported clinical system: {clinicalSystem}", hostStartedAt: hostStartedAt);
                    break;
            }
        }
        catch (Exception ex)
        {
            _flow.Log($"[ehr] HandleClinicalSystemEvent threw: {ex.GetType().Name}: {ex.Message} (type={type})");
            PostAck(type, requestId, false, BridgeAckCode.Unknown, ex.Message, hostStartedAt: hostStartedAt);
        }
    }

    // ---- Dispatch-authority gate ----
    //
    // Rejects clinical-system EHR events that disagree with the host's
    // attach-time determination (CurrentSystemResolution):
    //
    //   • bind, Activate and LegacyInitializeWithId are never gated.
    //   • an unrecognised system name is left to the caller's default branch.
    //   • once the requested system is bound, the event is served.
    //   • otherwise a binding authority refuses an event naming the other
    //     system; a non-binding (or agreeing) authority refuses nothing.
    private string? DescribeSystemDisagreement(string requestedSystem, string method)
    {
        // These control messages establish the binding, so gating them would stop a host from ever
        // binding to its own system.
        if (string.Equals(method, "bind", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(method, "Activate", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(method, "LegacyInitializeWithId", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        var requestedClinicalSystem = requestedSystem.ToLowerInvariant() switch
        {
            "altatec" => VelraTix.Core.Enums.ClinicalSystem.ALTATEC,
            "systmone" => VelraTix.Core.Enums.ClinicalSystem.SystmOne,
            _ => VelraTix.Core.Enums.ClinicalSystem.None,
        };

        if (requestedClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.None)
        {
            // An unrecognised system name is reported by the caller's default
            // branch (ack code Unknown); the gate owns only the
            // known-vs-known disagreement below.
            return null;
        }

        // Once the requested system is bound, the event is served.
        var bound = requestedClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.ALTATEC
            ? _altatecBound
            : _systmOneBound;
        // An already bound system is served even when it disagrees with the attach-time authority.
        if (bound)
        {
            return null;
        }

        var authority = CurrentSystemResolution;
        // The refusal applies only when the authority is binding and names a different known
        // system.
        if (!authority.IsBinding || authority.System == requestedClinicalSystem)
        {
            // Non-binding authority, or the request agrees with the authority:
            // unbound hosts fall through to the call-site unbound Acks.
            return null;
        }

        return $"Host is attached to {authority.System} ({authority.WireCode}) and is not " +
               $"bound to {requestedClinicalSystem} — refusing to dispatch {method} against a " +
               "system this host does not report.";
    }
}
