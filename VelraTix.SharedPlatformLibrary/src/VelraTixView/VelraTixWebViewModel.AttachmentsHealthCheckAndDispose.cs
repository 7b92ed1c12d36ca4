/*
 * Handles several bridge duties for the webview model: removing staged SystmOne attachment
 * folders, now or after a delay; parsing legacy ALTATEC initialise requests; settling idempotent
 * ALTATEC writes once their invoke task ends; adopting a credentialed ALTATEC database switch
 * after Logon; acknowledging settings and health-check messages; opening external referrals;
 * answering list-scoped ALTATEC record reads; publishing proactive-care progress and nudges; and
 * disposal. A Logon switch is parked in `_pendingCredentialedAltatecSwitchCdb` by
 * `ReconcileAltatecSwitchAfterInvokeAsync` and stays there until
 * `TryReconcilePendingCredentialedAltatecSwitchAsync` adopts or discards it. `_proactiveCareGate`
 * guards the progress visibility flag and its replay store. Progress frames and nudges draw their
 * sequence numbers from the same `_sequence` counter.
 */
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
    /// <summary>The attachments this flow stages, removed now.</summary>
    private void ReleaseAttachments(string method, string? folderKey, bool late)
    {
        // A null key means this flow staged no folder, so there is nothing to remove.
        if (folderKey is null) return;
        if (!late)
        {
            // `Cleanup` reports whether the folder went. A folder left behind is only logged here;
            // `SweepAttachmentsOnce` removes folders once they are older than `SweepAge`.
            var removed = SystmOneAttachments.Cleanup(SystmOneAttachments.RootFolder, folderKey);
            _flow.Log(
                "[ehr:systmone:" + method + "] attachment folder " + (removed ? "removed" : "could not be removed; the sweep will take it"));
            return;
        }

        // The caller timed out, but the answer may still complete a moment later.
        // Keep the folder until that window has passed.
        _flow.Log(
            $"[ehr:systmone:{method}] attachment folder kept {SystmOneAttachments.LateCleanupDelay.TotalMinutes:0} min for a late answer");
        // The delayed removal is fire-and-forget: the task is discarded, so the caller returns at
        // once, and the result of the second `Cleanup` is neither logged nor awaited.
        _ = Task.Run(async () =>
        {
            // `ConfigureAwait(false)` lets the removal resume on a pool thread rather than the
            // caller's context.
            await Task.Delay(SystmOneAttachments.LateCleanupDelay).ConfigureAwait(false);
            SystmOneAttachments.Cleanup(SystmOneAttachments.RootFolder, folderKey);
        });
    }

    /// <summary>
    /// `Interlocked.Exchange` stores 1 and returns the old value, so only the first caller sees 0
    /// and runs the sweep, even when calls race.
    /// </summary>
    private void SweepAttachmentsOnce()
    {
        // Exactly once per process.
        if (Interlocked.Exchange(ref _attachmentsSwept, 1) == 1)
        {
            return;
        }
        // Age is measured against the current UTC time, and the return value is the number of
        // folders removed.
        var swept = SystmOneAttachments.SweepOlderThan(
            SystmOneAttachments.RootFolder, SystmOneAttachments.SweepAge, DateTime.UtcNow);
        // An empty sweep is not logged, which keeps routine starts quiet.
        if (swept > 0)
        {
            _flow.Log($"[ehr:systmone] attachment sweep removed {swept} folder(s) older than {SystmOneAttachments.SweepAge.TotalHours:0}h");
        }
    }

    /// <summary>
    /// Checks run in order, and the first broken rule sets `error` and returns false. All three
    /// outputs are set to empty first, so a caller gets defined values on every path.
    /// </summary>
    internal static bool TryReadLegacyAltatecInitialiseRequest(
        JsonElement root, out string databaseName, out string trigger, out string error)
    {
        databaseName = string.Empty;
        trigger = string.Empty;
        error = string.Empty;
        if (!root.TryGetProperty("body", out var body) || body.ValueKind != JsonValueKind.Object)
        {
            error = "LegacyInitializeWithId requires a body";
            return false;
        }

        // The id may arrive as a JSON string or as a whole number. For example, 42 becomes "42",
        // while 4.5 or a missing property leaves the id empty, which then fails the parse below.
        if (body.TryGetProperty("databaseName", out var databaseProp))
        {
            databaseName = databaseProp.ValueKind switch
            {
                JsonValueKind.String => databaseProp.GetString() ?? string.Empty,
                JsonValueKind.Number when databaseProp.TryGetInt32(out var number) => number.ToString(),
                _ => string.Empty
            };
        }

        // The id is trimmed, then parsed and written back in canonical form, so " 0042 " becomes
        // "42". Zero, negatives and non-numbers are refused.
        databaseName = databaseName.Trim();
        if (!int.TryParse(databaseName, out var cdb) || cdb <= 0)
        {
            error = "databaseName must be a positive ALTATEC CDB ID";
            return false;
        }
        databaseName = cdb.ToString();

        // Only a JSON string counts as a trigger, and the match below is exact and case-sensitive.
        trigger = body.TryGetProperty("trigger", out var triggerProp) && triggerProp.ValueKind == JsonValueKind.String
            ? triggerProp.GetString() ?? string.Empty
            : string.Empty;
        if (trigger is not ("activation-required" or "user-initiated"))
        {
            error = "trigger must be activation-required or user-initiated";
            return false;
        }
        return true;
    }

    /// <summary>
    /// The invoke task is awaited here, away from the original request, and the outcome is stored
    /// under the idempotency key. A success and a failed result both go to `Complete`; only a
    /// thrown exception goes to `Release`.
    /// </summary>
    private async Task CompleteAltatecWriteWhenDone(string idempotencyKey, Task<Result<object>> invokeTask, int? patientId)
    {
        try
        {
            var result = await invokeTask;
            if (result.IsSuccess)
            {
                // The value is serialised with the bridge's JSON options and parsed back, so the
                // stored ack holds the same shape a direct reply would carry.
                var raw = JsonSerializer.Serialize(result.Value, _jsonOpts);
                // The parsed element is cloned so the stored replay body stays valid after the
                // JsonDocument is disposed.
                using var doc = JsonDocument.Parse(raw);
                var element = doc.RootElement.Clone();
                _altatecWrites.Complete(idempotencyKey, new AltatecWriteAck(true, BridgeAckCode.Ok, null,
                    element, null, patientId));
                return;
            }
            // A failed result is still completed with success false and code `Unknown`, and it
            // keeps the result's error message when there is one.
            _altatecWrites.Complete(idempotencyKey, new AltatecWriteAck(false, BridgeAckCode.Unknown,
                result.Error?.Message, null, null, patientId));
        }
        catch (Exception ex)
        {
            _flow.Log($"[ehr:altatec] late write result threw: {ex.GetType().Name}: {ex.Message}");
            // An exception uses `Release` instead of `Complete`, still with a failure ack carrying
            // the exception message.
            _altatecWrites.Release(idempotencyKey, new AltatecWriteAck(false, BridgeAckCode.Unknown,
                ex.Message, null, null, patientId));
        }
    }

    private async Task ReconcileAltatecSwitchAfterInvokeAsync(string method)
    {
        // Only a Logon call (matched case-insensitively) with an ALTATEC service present can start
        // a switch.
        if (_altatecService is null || !string.Equals(method, "Logon", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }
        var settings = _altatecService.Settings.DatabaseKey;
        // Nothing to do when the settings have no database key or it equals the bound code. For
        // example, bound 12 with settings 12 returns here; settings 34 parks 34 as pending.
        if (settings is not { } settingsCdb || settingsCdb == _altatecInitialisedCode)
        {
            return;
        }
        _pendingCredentialedAltatecSwitchCdb = settingsCdb;
        await TryReconcilePendingCredentialedAltatecSwitchAsync("Logon completed");
    }

    private async Task TryReconcilePendingCredentialedAltatecSwitchAsync(string trigger)
    {
        // The in-flight flag stops a second reconciliation from overlapping one already awaiting
        // the refresh. With no pending value there is nothing to adopt.
        if (_credentialedAltatecSwitchReconciliationInFlight
            || _altatecService is null
            || _pendingCredentialedAltatecSwitchCdb is not { } switchedCdb)
        {
            return;
        }

        var currentSettingsCdb = _altatecService.Settings.DatabaseKey;
        // The settings moved again after the switch was parked. For example, pending 34 with
        // settings now 56 drops the pending value rather than adopting a stale database.
        if (currentSettingsCdb != switchedCdb)
        {
            _flow.Log($"[ehr:altatec:Logon] pending switched session discarded after {trigger} — vendor CDB changed again");
            _pendingCredentialedAltatecSwitchCdb = null;
            return;
        }

        // A non-null refusal means the database cannot be bound yet. The pending value is kept, so
        // a later call can still adopt it.
        var refusal = RejectBindIfUnreachable(ClinicalSystem.ALTATEC, switchedCdb.ToString(), null);
        if (refusal is not null)
        {
            _flow.Log($"[ehr:altatec:Logon] switched session adoption pending after {trigger} — {refusal}");
            return;
        }

        // The flag is set and the pending value cleared before the first await, so a concurrent
        // call returns at the guard above.
        _credentialedAltatecSwitchReconciliationInFlight = true;
        _pendingCredentialedAltatecSwitchCdb = null;
        _flow.Log($"[ehr:altatec:Logon] credentialed switch detected: bound {_altatecInitialisedCode?.ToString() ?? "<null>"} → {switchedCdb} — adopting CDB and refreshing user/org so session:state stops reporting the old org");
        try
        {
            // The previous resolution is read before the binding fields change, so the patient
            // clearing compares against the old system.
            var previous = CurrentSystemResolution;
            _altatecInitialisedCode = switchedCdb;
            _altatecBound = true;
            _explicitBoundSystem = ClinicalSystem.ALTATEC;
            _lastChosenSystem = ClinicalSystem.ALTATEC;
            ClearOtherSystemsPatientOnBind(ClinicalSystem.ALTATEC, previous, "ehr:altatec:Logon");
            // The refresh is marked as an explicit bind. Any exception it throws is only logged,
            // and the new binding fields stay set.
            await RefreshAltatecUserAndOrganisationAsync(fromExplicitBind: true);
        }
        catch (Exception ex)
        {
            _flow.Log($"[ehr:altatec:Logon] post-switch user/org refresh threw: {ex.GetType().Name}: {ex.Message}");
        }
        finally
        {
            // Resetting in `finally` keeps a failed refresh from blocking every later
            // reconciliation.
            _credentialedAltatecSwitchReconciliationInFlight = false;
        }
    }

    private void HandleSettingsChanged(JsonElement root, string? requestId)
    {
        try
        {
            // The message body is not read; the host acknowledges success at once, and only a
            // throw from that post leads to a failure ack.
            PostAck("settings:changed", requestId, true, BridgeAckCode.Ok, null);
        }
        catch (Exception ex)
        {
            _flow.Log($"[settings:changed] threw: {ex.GetType().Name}: {ex.Message}");
            PostAck("settings:changed", requestId, false, BridgeAckCode.Unknown, ex.Message);
        }
    }

    private void HandleHealthCheckSubmitted(JsonElement root, string? requestId)
    {
        // The receipt time is taken before any parsing, so the ack's two timestamps bracket the
        // host's handling.
        var hostReceivedUtc = DateTime.UtcNow;
        try
        {
            if (!root.TryGetProperty("body", out var body))
            {
                _flow.Log("[healthcheck:submitted] envelope has no body — dropping");
                return;
            }
            // `GetString` returns null for JSON null but throws for other non-string kinds. That
            // throw lands in the catch below, and then no ack is sent.
            string? healthCheckId = body.TryGetProperty("healthCheckId", out var hcId)
                ? hcId.GetString() : null;

            // The EHR write is UI-driven via ehr.*; the bridge only acknowledges the submission.
            _flow.Log($"[healthcheck:submitted] received, healthCheckId={healthCheckId ?? "<null>"} — acknowledging (EHR write is UI-driven via ehr.*)");
            // Both timestamps use the round-trip "O" format, and a missing id is sent as an empty
            // string rather than null.
            Post("healthcheck:submitted:ack",
                new
                {
                    requestId,
                    success = true,
                    code    = BridgeAckCode.Ok.ToString(),
                    reason  = (string?)null,
                    hostReceivedUtc = hostReceivedUtc.ToString("O"),
                    hostAckedUtc    = DateTime.UtcNow.ToString("O"),
                    healthCheckId   = healthCheckId ?? string.Empty,
                    acknowledged    = true,
                    error           = (string?)null
                });
        }
        catch (Exception ex)
        {
            // Failures are only logged here; unlike settings:changed, no failure ack is posted.
            _flow.Log($"[healthcheck:submitted] threw: {ex.GetType().Name}: {ex.Message}");
        }
    }

    private void HandleHealthCheckAutosave(JsonElement root)
    {
        // Autosave is informational; no host-side write is needed.
        try
        {
            if (root.TryGetProperty("referenceId", out var refId))
                _ = refId.GetString();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Handles an external-provider referral request from React. React sends the whole row,
    /// so the bridge builds a minimal <see cref="Listing"/> and opens the existing
    /// ExternalReferralWebView.
    /// </summary>
    internal async Task HandleExternalReferralAsync(JsonElement root)
    {
        // Declared outside the try so the catch can log the id and decide whether to post an
        // error.
        string? listingId = null;
        try
        {
            if (!root.TryGetProperty("body", out var body))
            {
                _flow.Log("[refer:external] envelope has no body — dropping");
                return;
            }

            // `GetProperty` throws when a key is missing, so all four fields are required. Any
            // throw ends in the catch below.
            listingId = body.GetProperty("listingId").GetString();
            var listingName = body.GetProperty("listingName").GetString();
            var providerName = body.GetProperty("providerName").GetString();
            var externalUrl = body.GetProperty("externalUrl").GetString();

            // Log the values REACT sent — not derived defaults.
            _flow.Log($"[refer:external] Inbound → " +
                         $"listingId={listingId ?? "<null>"}, " +
                         $"listingName='{listingName ?? "<null>"}', " +
                         $"provider='{providerName ?? "<null>"}', " +
                         $"url={externalUrl ?? "<null>"}");

            // A blank URL is raised as an exception so it takes the same error path as a malformed
            // body.
            if (string.IsNullOrWhiteSpace(externalUrl))
                throw new ArgumentException("External URL is required");

            // Listing.Id is an int; a non-numeric listingId falls back to Listing.Id=0.
            var isNumericListingId = int.TryParse(listingId, out var numericListingId);
            if (!isNumericListingId)
            {
                _flow.Log($"[refer:external] listingId '{listingId}' is non-numeric — falling back to Listing.Id=0 (round-trip filtering on the React side may not match)");
            }

            // For example, "17" gives Id 17 and Slug "17", "abc" gives Id 0 and Slug "abc", and a
            // blank id gives Id 0 and an empty Slug, because `int.TryParse` fails on blank input.
            var listing = new Listing
            {
                Id = isNumericListingId ? numericListingId : 0,
                Slug = string.IsNullOrWhiteSpace(listingId)
                    ? (isNumericListingId ? numericListingId.ToString() : string.Empty) : listingId,
                Title = listingName ?? string.Empty,
                OrganizationName = providerName ?? string.Empty,
                ExternalReferralLink = externalUrl,
            };

            _flow.Log($"[refer:external] Opening ExternalReferralWebView for listing {listing.Id} '{listing.Title}' (provider='{listing.OrganizationName}')");
            fc.ShowExternalReferralWebView(listing);
            await Task.CompletedTask;
        }
        catch (Exception ex)
        {
            _flow.Log($"[refer:external] threw: {ex.GetType().Name}: {ex.Message} (listingId={listingId ?? "<null>"})");
            // The error event carries the listing id. When the failure came before the id was
            // read, or the id was blank, the error is only logged.
            if (!string.IsNullOrWhiteSpace(listingId))
            {
                Post("refer:external:error", BuildExternalReferralErrorPayload(
                    listingId,
                    listingName: null,
                    error: "Failed to open external referral: " + ex.Message));
            }
        }
    }

    /// <summary>
    /// `SuppressFinalize` stops the finalizer from running a second, non-disposing pass after an
    /// explicit dispose.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~VelraTixWebViewModel()
    {
        // The finalizer passes false, so only the registry unsubscription below runs and managed
        // members are left alone.
        Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
        // The flag is set before any cleanup, so repeated or concurrent-after-first calls do
        // nothing.
        if (_disposed) return;
        _disposed = true;

        // This unsubscription runs on both the disposing and the finalizer path, and clearing the
        // flag prevents a second removal.
        if (_workstationChallengeSubscribed)
        {
            WorkstationIdentityChallengeRegistry.Published -= OnWorkstationIdentityChallengePublished;
            _workstationChallengeSubscribed = false;
        }

        if (disposing)
        {
            // Clean up WebView2 event handlers
            var core = _webView?.CoreWebView2;
            // `CoreWebView2` stays null until the WebView2 control is initialised, and then there
            // are no handlers to detach.
            if (core is not null)
            {
                core.WebMessageReceived -= OnWebMessageReceived;
                core.NavigationCompleted -= OnNavigationCompleted;
                core.NewWindowRequested -= OnNewWindowRequested;
            }
            CancelPatientGraceTimer();
            s1.TransportLost -= OnSystmOneTransportLost;
            // The ALTATEC service is optional, so its handler is detached only when the service
            // exists.
            if (_altatecService is not null) _altatecService.TransportLost -= OnAltatecTransportLost;

            // Clean up SessionManager event handlers
            sm.PatientChanged -= OnSessionChanged;
            sm.UserLoginChanged -= OnSessionChanged;
            sm.AltatecActivationRequired -= OnAltatecActivationRequired;
            extRef.Completed -= OnExternalReferralCompleted;
            extRef.Cancelled -= OnExternalReferralCancelled;
            extRef.QuickFillRequested -= OnQuickFillRequested;
            _flow.Log($"Dispose: unsubscribed from SessionManager, sessionId={_sessionId ?? "<null>"}");

            // Clean up ClinicalObserver event handlers.
            if (_clinicalObserver is not null)
            {
                _clinicalObserver.InstanceAppeared -= OnObserverInstanceAppeared;
                _clinicalObserver.InstanceDisappeared -= OnObserverInstanceDisappeared;
                _clinicalObserver.PatientChanged -= OnObserverPatientChanged;
                _clinicalObserver.FooterContextChanged -= OnObserverFooterContextChanged;
                _clinicalObserver.ActiveChanged -= OnObserverActiveChanged;
                _clinicalObserver.OrganisationChanged -= OnObserverOrganisationChanged;
                _clinicalObserver.ApiReachabilityChanged -= OnObserverApiReachabilityChanged;
            }

            // Stop the SystmOne patient poll timer.
            StopSystmOnePatientPoll();

            // Stop the ALTATEC patient poll timer.
            StopAltatecPatientPoll();

            // Drop the Windows session-switch subscription.
            Microsoft.Win32.SystemEvents.SessionSwitch -= OnSessionSwitch;
        }
    }

    private async Task HandleAltatecListReadAsync(
        string type, JsonElement root, string? requestId, DateTime hostStartedAt)
    {
        // Scope is checked before transport and binding, so a malformed request gets
        // SchemaMismatch even when ALTATEC is down.
        if (!BridgePatientScope.IsListScope(root))
        {
            // Refusals use `PostListReadRefusal`, which sends the outcome's wire name and zero
            // events. The checks run in order: scope, then service presence, then binding.
            PostListReadRefusal(type, requestId, hostStartedAt, AltatecListReadOutcome.InvalidRequest,
                BridgeAckCode.SchemaMismatch, "ehr.altatec.GetRecordByNhsNumber must declare patientScope: \"list\"");
            return;
        }
        if (_altatecService is null)
        {
            PostListReadRefusal(type, requestId, hostStartedAt, AltatecListReadOutcome.Failed,
                BridgeAckCode.AltatecUnavailable, "ALTATEC integration not available");
            return;
        }
        if (!_altatecBound)
        {
            PostListReadRefusal(type, requestId, hostStartedAt, AltatecListReadOutcome.Failed,
                BridgeAckCode.NotBound, "ALTATEC not bound; call ehr.altatec.bind first");
            return;
        }

        string? nhsNumber = null;
        // The NHS number is optional; when it is absent or not a string, null is passed to the
        // reader unchanged.
        if (root.TryGetProperty("body", out var body)
            && body.ValueKind == JsonValueKind.Object
            && body.TryGetProperty("nhsNumber", out var nn)
            && nn.ValueKind == JsonValueKind.String)
        {
            nhsNumber = nn.GetString();
        }

        // The reader is created once on first use and then reused; it is also told of each ALTATEC
        // method call in HandleAltatecEvent.
        _altatecListReader ??= new VelraTix.Altatec.AltatecListRecordReader(
            _altatecService, WindowsUserInputClock.Instance, AltatecListReadGate.Shared,
            log: line => _flow.Log(line));

        VelraTix.Altatec.AltatecListReadResult result;
        try
        {
            // `CancellationToken.None` means the bridge never cancels a read once it has started.
            result = await _altatecListReader.ReadAsync(nhsNumber, CancellationToken.None);
        }
        catch (Exception ex)
        {
            // Only the exception type is logged, and the reply carries fixed text rather than the
            // exception message.
            _flow.Log($"[altatec-list-read] threw {ex.GetType().Name}");
            PostListReadRefusal(type, requestId, hostStartedAt, AltatecListReadOutcome.Failed,
                BridgeAckCode.Unknown, "The record read failed on this computer");
            return;
        }

        // Only the `Record` outcome counts as success, and the reader's reason is sent only on
        // failure.
        var success = result.Outcome == AltatecListReadOutcome.Record;
        // `retryAfterMs` is rounded up, so 1.2 ms becomes 2 and none stays null. `ehrDurationMs`
        // truncates the elapsed milliseconds to an int.
        PostAltatecAck(type, requestId, success, AltatecListReadAck.CodeFor(result.Outcome),
            success ? null : result.Reason,
            hostStartedAt, patientId: null,
            payload: new
            {
                outcome = VelraTix.Altatec.AltatecListRecordReader.Wire(result.Outcome),
                patientScope = BridgePatientScope.List,
                nhsNumber = result.NhsNumber,
                databaseId = result.AltatecDbId,
                events = result.Events,
                totalEvents = result.Events.Count,
                retryAfterMs = result.RetryAfter is { } ra
                    ? (long)Math.Ceiling(ra.TotalMilliseconds) : (long?)null
            },
            ehrDurationMs: (int)result.ElapsedMs,
            altatecDbId: result.AltatecDbId);
    }

    private void PostListReadRefusal(string type, string? requestId, DateTime hostStartedAt,
        AltatecListReadOutcome outcome, BridgeAckCode code, string message)
    {
        // The elapsed time is logged as 0 because refusals return before any read is attempted.
        _flow.Log($"[altatec-list-read] outcome={VelraTix.Altatec.AltatecListRecordReader.Wire(outcome)} code={code} elapsed_ms=0");
        PostAltatecAck(type, requestId, false, code, message, hostStartedAt, patientId: null,
            payload: new
            {
                outcome = VelraTix.Altatec.AltatecListRecordReader.Wire(outcome),
                patientScope = BridgePatientScope.List,
                totalEvents = 0
            });
    }

    /// <summary>
    /// Whether this webview currently draws the proactive-care progress line.
    /// </summary>
    public bool ShowProactiveCareProgress
    {
        get
        {
            // Reading under the same lock as the setter gives a value consistent with the latest
            // change.
            lock (_proactiveCareGate) { return _showProactiveCareProgress; }
        }
    }

    /// <summary>
    /// Snapshot of this bridge's live progress-band state.
    /// </summary>
    internal IReadOnlyList<ProactiveCareProgressEvent> LiveProactiveCareProgress
    {
        get
        {
            // The replay's live list is read under the gate, so it is never taken partway through
            // a `Remember`.
            lock (_proactiveCareGate) { return _proactiveCareProgressReplay.Live; }
        }
    }

    /// <summary>
    /// Raised when an option is selected on a proactive-care nudge.
    /// </summary>
    public event EventHandler<ProactiveCareNudgeOptionSelectedEventArgs>? ProactiveCareNudgeOptionSelected;

    /// <summary>
    /// Raised when this webview starts or stops drawing the progress line.
    /// </summary>
    public event EventHandler? ProactiveCareProgressVisibilityChanged;

    /// <summary>
    /// Records whether this webview draws the progress line. Until it does, progress
    /// publications other than IDLE are dropped.
    /// </summary>
    public void SetProactiveCareProgressVisible(bool visible)
    {
        lock (_proactiveCareGate)
        {
            // An unchanged value returns without logging, clearing or raising the event.
            if (_showProactiveCareProgress == visible) return;

            _showProactiveCareProgress = visible;
        }

        // Logging, clearing and raising the event all happen after the lock is released, so
        // subscribers never run while the gate is held.
        _flow.Log($"proactive-care:progress visible={visible} (show_progress)");

        // Leaving the drawn state also settles this webview's pending progress band, so the
        // next screen does not inherit a wait it never announced.
        if (!visible)
        {
            // A Cleared frame passes the visibility filter in `PublishProactiveCareProgress` even
            // though visibility is now off.
            PublishProactiveCareProgress(ProactiveCareProgressEvent.Cleared());
        }

        try
        {
            // Subscriber exceptions are logged through Serilog and do not reach the caller.
            ProactiveCareProgressVisibilityChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "[VelraTixWebViewModel:ProactiveCare] progress visibility subscriber threw");
        }
    }

    /// <summary>
    /// Posts a progress frame. If this pane is not drawing progress, the frame is dropped;
    /// IDLE is the exception, because it clears a skeleton an earlier load started.
    /// </summary>
    public void PublishProactiveCareProgress(ProactiveCareProgressEvent progress)
    {
        ArgumentNullException.ThrowIfNull(progress);

        lock (_proactiveCareGate)
        {
            // When progress is hidden, only the `Cleared` state gets through; every other state is
            // logged and dropped without being remembered.
            if (!_showProactiveCareProgress
                && progress.State != ProactiveCareProgressState.Cleared)
            {
                _flow.Log(
                    $"proactive-care:progress skipped (show_progress off): " +
                    $"state={ProactiveCareProgressEvent.WireName(progress.State)}, hasLoad={progress.LoadId is not null}");
                return;
            }

            // Accepted frames are remembered inside the lock, so the replay sees them in
            // acceptance order.
            _proactiveCareProgressReplay.Remember(progress);
        }

        // Each frame gets a fresh GUID id and the next value of the shared `_sequence` counter.
        // The body is built outside the lock.
        var body = BuildProactiveCareProgressBody(
            progress,
            Guid.NewGuid().ToString("N"),
            Interlocked.Increment(ref _sequence),
            DateTime.UtcNow.ToString("O"));
        _flow.Log(
            $"proactive-care:progress state={body.State}, background={body.Background}, " +
            $"hasLoad={body.LoadId is not null}");
        Post("proactive-care:progress", body);
    }

    /// <summary>
    /// Posts the nudge as one body. The eventId is minted and registered BEFORE Post, so an
    /// answer arriving immediately already finds its registration.
    /// </summary>
    public string PublishProactiveCareNudge(ProactiveCareNudge nudge)
    {
        ArgumentNullException.ThrowIfNull(nudge);

        // A new id is minted for each call, so two identical nudges still get distinct
        // registrations.
        var eventId = MintProactiveCareNudgeId();
        var body = BuildProactiveCareNudgeEvent(
            nudge,
            eventId,
            Interlocked.Increment(ref _sequence),
            DateTime.UtcNow.ToString("O"),
            ToReactClinicalSystem(ActiveClinicalSystem) ?? "UNKNOWN",
            sm.CurrentPatient?.NHSNumber);
        // The registration is keyed by the posted event id and keeps the event type, kind, record
        // id and patient reference for matching an answer.
        Remember(body.EventId, new ProactiveCareNudgeRegistration(
            nudge.EventType,
            nudge.Kind,
            nudge.RecordId,
            nudge.PatientRef));
        _flow.Log(
            $"advisory:event eventType={body.EventType}, eventId={body.EventId}, " +
            $"kind={nudge.Kind}, waiting={nudge.Waiting}");
        Post("advisory:event", body);
        // The id is returned so the caller can relate a later option-selected answer to this
        // nudge.
        return body.EventId;
    }
}
