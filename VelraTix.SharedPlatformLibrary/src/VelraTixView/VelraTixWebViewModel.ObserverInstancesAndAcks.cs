using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.Core.Enums;
using VelraTix.Altatec.Contracts;
using VelraTix.Services.Interfaces;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SessionManager.Interface;
using VelraTix.SystmOne.Interfaces;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Microsoft.Win32;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel : IDisposable
    {
        /// <summary>
        /// Pushes the host's live instance list to the web layer. Sent on every
        /// observer instance change so the More tab reflects reality.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "VSTHRD100:Avoid async void methods", Justification = "Fires from an observer event; nothing awaits it.")]
        private async void PushObserverInstances()
        {
            // No observer means nothing to push; the web layer keeps whatever list it last
            // received.
            if (_clinicalObserver is null) return;

            // Cached modern device id for the bound org — the fallback when SessionManager holds no session (or a null deviceId).
            // The lookup task is cached, so only one modern device-id read is ever in flight.
            string? modernCachedDeviceId = null;
            string? apiKey = cmgr.SystmOneApiKey;
            // The modern lookup only runs when no session deviceId exists, an API key is
            // configured and at least one SystmOne instance is observed; ALTATEC-only hosts never
            // touch the cache.
            if (string.IsNullOrEmpty(SystmOneDeviceId) && _s1ClientApiService is not null && !string.IsNullOrWhiteSpace(apiKey)
                && _clinicalObserver.Instances.Any(instance => instance.System == ClinicalObserver.ClinicalSystem.SystmOne))
            {
                try
                {
                    // The lookup task is stored on first use and reused by every later push, so
                    // concurrent pushes share one read; a faulted task is cleared in the catch below
                    // so a later push starts a fresh read.
                    _modernSystmOneDeviceIdLookup ??= _s1ClientApiService.GetCachedDeviceIdAsync(apiKey, CancellationToken.None);
                    // ConfigureAwait(true) resumes on the captured context, so the snapshot build
                    // and Post below continue on the dispatcher when the push started there.
                    modernCachedDeviceId = await _modernSystmOneDeviceIdLookup.ConfigureAwait(true);
                    _flow.Log($"PushObserverInstances: modern SystmOne device cache → {(string.IsNullOrWhiteSpace(modernCachedDeviceId) ? "<empty>" : "<set>")}");
                }
                catch (Exception ex)
                {
                    // A failed read leaves the modern id null, so the snapshot still goes out and
                    // falls through to the org lookup and last-bound id.
                    _flow.Log($"PushObserverInstances: modern SystmOne device cache read failed: {ex.GetType().Name}");
                    if (_modernSystmOneDeviceIdLookup is { } failedLookup && (failedLookup.IsFaulted || failedLookup.IsCanceled))
                    {
                        _modernSystmOneDeviceIdLookup = null;
                    }
                }
            }

            // Every instance is listed, including those with no patient; their Patient field is
            // null on the wire.
            var body = BuildObserverInstancesSnapshot(_clinicalObserver, modernCachedDeviceId);
            _flow.Log($"PushObserverInstances → count={body.Instances.Count}");
            Post("observer:instances", body);
        }

        /// <summary>
        /// Builds the observer wire body. SystmOne rows carry the host/session deviceId when SessionManager holds one, else
        /// the modern cache, else the deviceId looked up for the instance's organisation, with
        /// <see cref="IS1Client.BoundDeviceId"/> as the last-bound fallback.
        /// </summary>
        private ObserverInstancesBodyDto BuildObserverInstancesSnapshot(IClinicalObserver observer, string? modernCachedDeviceId = null)
        {
            var instances = observer.Instances;
            var dtoInstances = new List<ObserverInstanceDto>(instances.Count);
            foreach (var instance in instances)
            {
                var systemLabel = instance.System switch
                {
                    ClinicalObserver.ClinicalSystem.Altatec      => "ALTATEC",
                    ClinicalObserver.ClinicalSystem.SystmOne  => "SystmOne",
                    _ => instance.System.ToString()
                };

                string? boundDeviceId = null;
                // Only SystmOne rows get a deviceId; ALTATEC rows always carry a null BoundDeviceId.
                if (instance.System == ClinicalObserver.ClinicalSystem.SystmOne)
                {
                    // SessionManager (host+session) wins; the modern lookup covers the window before a session exists.
                    boundDeviceId = PreferLiveSystmOneDeviceId(SystmOneDeviceId, modernCachedDeviceId);
                    // Org-scoped lookup for the instance's own organisation.
                    if (string.IsNullOrWhiteSpace(boundDeviceId) && !string.IsNullOrWhiteSpace(instance.OrganisationName))
                    {
                        // Skipped when the organisation name is blank, since there is no key to
                        // look up.
                        boundDeviceId = cmgr.TryGetSystmOneDeviceIdForOrg(instance.OrganisationName);
                    }
                    if (string.IsNullOrWhiteSpace(boundDeviceId))
                    {
                        // Last resort: the id bound before a host restart, which may belong to a
                        // different organisation than this instance.
                        boundDeviceId = s1.BoundDeviceId;
                    }
                    // The deviceId itself is never logged, only whether it was found.
                    _flow.Log($"BuildObserverInstancesSnapshot: SystmOne pid={instance.ProcessId} org='{instance.OrganisationName}' → deviceId={(boundDeviceId is null ? "<null>" : "<set>")}");
                }

                var patientDto = BuildPatientSnapshotDto(instance.Patient);

                dtoInstances.Add(new ObserverInstanceDto(
                    Id: instance.Id.ToString(),
                    System: systemLabel,
                    ProcessId: instance.ProcessId,
                    InstanceKey: instance.InstanceKey,
                    OrganisationName: instance.OrganisationName,
                    LoggedOnUser: instance.LoggedOnUser,
                    UserRole: instance.UserRole,
                    IsForeground: instance.IsForeground,
                    IsApiReachable: instance.IsApiReachable,
                    PatientPresence: instance.PatientPresence.ToString(),
                    DeviceId: boundDeviceId,
                    PatientSnapshot: patientDto
                ));
            }
            return new ObserverInstancesBodyDto(dtoInstances);
        }

        /// <summary>
        /// The couplet's SystmOne deviceId, freshest-first (no last-bound fallback — the caller layers that). The session's
        /// deviceId wins whenever present; the modern backend's cached deviceId fills in otherwise.
        /// </summary>
        internal static string? PreferLiveSystmOneDeviceId(string? sessionDeviceId, string? modernCachedDeviceId)
        {
            // Whitespace-only ids count as absent, so a blank session id does not mask the modern
            // cache; e.g. ("  ", "abc") returns "abc", (null, " ") returns null.
            if (!string.IsNullOrWhiteSpace(sessionDeviceId)) return sessionDeviceId;
            if (!string.IsNullOrWhiteSpace(modernCachedDeviceId)) return modernCachedDeviceId;
            return null;
        }

        private static PatientSnapshotDto? BuildPatientSnapshotDto(PatientObservation? obs)
        {
            if (obs is null) return null;
            return new PatientSnapshotDto(
                Hash: obs.Hash,
                DisplayLabel: obs.DisplayLabel,
                BannerKind: MapBannerKindForWire(obs.BannerKind),
                Forenames: obs.Forenames,
                Surname: obs.Surname,
                Title: obs.Title,
                DateOfBirth: obs.DateOfBirth?.ToString("yyyy-MM-dd"),
                Age: obs.Age,
                Sex: obs.Sex,
                NhsNumber: obs.NhsNumber,
                ConfirmedAt: obs.ConfirmedAt.ToString("O"));
        }

        /// <summary>
        /// Maps the banner kind to its wire label: "NhsBased" for an NHS-number banner,
        /// "NameDobSexFallback" for every other kind.
        /// </summary>
        internal static string MapBannerKindForWire(BannerKind bannerKind) => bannerKind == BannerKind.NhsBased
            ? "NhsBased"
            : "NameDobSexFallback";

        /// <summary>
        /// Looks up the <see cref="PatientSnapshotDto"/> for the instance with the
        /// given host-defined identity key. Returns null when no instance with that key is
        /// currently observed.
        /// </summary>
        private PatientSnapshotDto? FindObserverSnapshotForKey(string instanceKey)
        {
            // An empty or null key never matches, even if an instance has an empty InstanceKey.
            if (_clinicalObserver is null || string.IsNullOrEmpty(instanceKey)) return null;
            foreach (var inst in _clinicalObserver.Instances)
            {
                // Keys compare case-insensitively, and the first matching instance wins if two
                // share a key.
                if (string.Equals(inst.InstanceKey, instanceKey, StringComparison.OrdinalIgnoreCase))
                {
                    return BuildPatientSnapshotDto(inst.Patient);
                }
            }
            return null;
        }

        private Window? GetOwnerWindow()
        {
            if (_webView is null) return null;
            // Walks up the visual tree from the WebView to its hosting Window; returns null when
            // the control is not yet inside a Window.
            DependencyObject? cur = VisualTreeHelper.GetParent(_webView);
            while (cur is not null && cur is not Window)
                cur = VisualTreeHelper.GetParent(cur);
            return cur as Window;
        }

        /// <summary>
        /// Builds the Serilog logger that receives the web console output. Entries land at
        /// <c>%LOCALAPPDATA%\VelraTix\Logs\web-console\web-console-YYYYMMDD.log</c>, rolled daily and at 5 MB,
        /// with 7 files retained.
        /// </summary>
        /// <remarks>
        /// Falls back to a logger without sinks when the file sink can't be set up, so a permission
        /// failure never propagates into <c>HandleDiagLog</c>.
        /// </remarks>
        private static Serilog.Core.Logger CreateWebConsoleLogger()
        {
            try
            {
                // The trailing hyphen in the file name is where the rolling sink inserts the date,
                // giving web-console-YYYYMMDD.log.
                var segments = new string[5] { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Logs", "web-console", "web-console-.log" };
                var path = Path.Combine(segments);

                return new Serilog.LoggerConfiguration()
                    .WriteTo.File(
                        path: path,
                        rollingInterval: Serilog.RollingInterval.Day,
                        rollOnFileSizeLimit: true,
                        fileSizeLimitBytes: 5_000_000,
                        outputTemplate: "{Message:lj}{NewLine}",
                        buffered: false,
                        shared: false,
                        retainedFileCountLimit: 7)
                    .CreateLogger();
            }
            catch
            {
                // A logger with no sinks accepts and discards every entry, so callers never need a
                // null check.
                return new Serilog.LoggerConfiguration().CreateLogger();
            }
        }
        private void HandleDiagLog(JsonElement root)
        {
            try
            {
                if (!root.TryGetProperty("body", out var body)) return;
                if (!body.TryGetProperty("entries", out var entries)) return;
                if (entries.ValueKind != JsonValueKind.Array) return;

                // sessionId is only read for the log line below; it is not written into the
                // console file.
                string? sessionId = root.TryGetProperty("sessionId", out var sid) ? sid.GetString() : null;

                // One line per entry: its timestamp (now when missing), level and message.
                var sb = new StringBuilder();
                foreach (var entry in entries.EnumerateArray())
                {
                    var msg = entry.TryGetProperty("msg", out var m) ? m.GetString() : null;
                    // Entries without text are dropped, so the count logged below can exceed the
                    // lines written.
                    if (string.IsNullOrEmpty(msg)) continue; // nothing to log on an empty / missing msg
                    var ts = entry.TryGetProperty("ts", out var t) ? t.GetString() : null;
                    var level = entry.TryGetProperty("level", out var l) ? l.GetString() : "log";
                    // A missing timestamp is stamped with the host's UTC time in round-trip
                    // format; a null level falls back to "log".
                    sb.Append(ts ?? DateTime.UtcNow.ToString("O")).Append(" [").Append(level ?? "log").Append("] ").AppendLine(msg);
                }

                // Nothing worth stamping — don't add a blank line to the log.
                if (sb.Length == 0) return;

                // The whole batch goes in as one event so its lines stay contiguous in the file;
                // trailing newline trimmed because the template adds one.
                _webConsoleLog.Value.Information("{Block}", sb.ToString().TrimEnd());

                _flow.Log($"WV-IN diag:log written: entries={entries.GetArrayLength()}, sessionId={(string.IsNullOrEmpty(sessionId) ? "<null>" : "<set>")}");
            }
            catch
            {
                // Best-effort: diag logging must never block React from rendering or disrupt the bridge.
            }
        }
        /// <summary>
        /// Frames are dropped, not queued, until both the WebView and dispatcher exist, so pushes
        /// before readiness are lost.
        /// </summary>
        private void Post(string type, object? body, string? requestId = null)
        {
            // CoreWebView2 must be touched on the dispatcher thread; a call from any
            // other thread is marshalled there.
            if (_webView is null || _dispatcher is null)
            {
                _flow.Log($"WV-OUT skipped (webview not ready): type={type}");
                return;
            }
            var frame = BridgeFrame.Build(
                type: type,
                sessionId: _sessionId,
                source: "wpf",
                timestamp: DateTime.UtcNow.ToString("O"),
                requestId: requestId,
                body: body);
            // Serialised once on the calling thread so only the string crosses to the dispatcher.
            var json = JsonSerializer.Serialize(frame, _jsonOpts);
            _flow.Log($"WV-OUT type={type}, bytes={json.Length}");

            if (_dispatcher.CheckAccess())
            {
                _webView.CoreWebView2.PostWebMessageAsString(json);
            }
            else
            {
                // Fire-and-forget: ordering relative to other posts from this thread follows
                // dispatcher queue order, and a failure inside the invoke is not observed here.
                _ = _dispatcher.InvokeAsync(() => _webView.CoreWebView2.PostWebMessageAsString(json));
            }
        }

        // diag:snapshot is a request/response pair: React awaits diag:snapshot:ack.
        // When the snapshot service isn't registered, reply with a failure rather than leaving the request unanswered.
        // hostStartedAt is stamped at handler entry.
        private async Task HandleDiagnosticSnapshot(JsonElement root, string requestId)
        {
            // Stamped before any work so hostStartedAt covers the capture time.
            var hostStartedAt = DateTime.UtcNow;
            if (_diagnosticSnapshots is null)
            {
                // The unavailable case still answers through the gate so React's awaited ack
                // arrives.
                PostAck("diag:snapshot", requestId, false, BridgeAckCode.Unknown,
                    message: "diagnostic snapshots are not available in this build");
                return;
            }
            var reason = "react-requested";
            if (root.TryGetProperty("body", out var body) && body.ValueKind == JsonValueKind.Object
                && body.TryGetProperty("reason", out var r) && r.ValueKind == JsonValueKind.String)
            {
                var candidate = r.GetString();
                // A blank reason keeps the default rather than sending an empty one to the capture
                // service.
                if (!string.IsNullOrWhiteSpace(candidate)) reason = candidate;
            }
            try
            {
                var result = await _diagnosticSnapshots.CaptureAsync(reason).ConfigureAwait(true);
                // A completed capture call acks ok; a skip reason rides as the message and in the metadata.
                PostAck("diag:snapshot", requestId,
                    ok: true,
                    code: BridgeAckCode.Ok,
                    message: result.SkipReason,
                    raw: new
                    {
                        captured = result.Captured,
                        snapshotId = result.SnapshotId,
                        reason = result.Reason,
                        windowCount = result.WindowCount,
                        imageCount = result.ImageCount,
                        skipReason = result.SkipReason,
                    },
                    hostStartedAt: hostStartedAt);
            }
            catch (Exception ex)
            {
                _flow.Log($"diag:snapshot threw: {ex.GetType().Name}: {ex.Message}");
                // Failure ack omits raw, so the web side sees only the exception message.
                PostAck("diag:snapshot", requestId,
                    ok: false,
                    code: BridgeAckCode.Unknown,
                    message: ex.Message,
                    hostStartedAt: hostStartedAt);
            }
        }

        // Generic ack factory: the ok / code / message triple plus the raw payload, hostStartedAt / hostAnsweredAt
        // always, and ehrDurationMs only when supplied.
        private void PostAck(string type, string requestId, bool ok, BridgeAckCode code,
            string? message = null, object? raw = null,
            DateTime? hostStartedAt = null, int? ehrDurationMs = null)
        {
            // A request already answered gets no second ack; the check comes before any timing so
            // a suppressed reply costs nothing.
            if (!ClaimAnswer(requestId, type)) return;
            var answeredAt = DateTime.UtcNow;
            Post($"{type}:ack", new
            {
                requestId,
                ok,
                code = code.ToString(),
                message,
                raw,
                hostStartedAt = (hostStartedAt ?? answeredAt).ToString("O"),
                hostAnsweredAt = answeredAt.ToString("O"),
                ehrDurationMs,
            }, requestId);
        }

        /// <summary>
        /// ALTATEC ack factory: the legacy ALTATEC result fields followed by the cross-host ack preamble,
        /// the timing fields and the patient identity fields.
        /// </summary>
        private void PostAltatecAck(
            string type,
            string requestId,
            bool ok,
            BridgeAckCode code,
            string? message,
            DateTime hostStartedAt,
            string? sessionId = null,
            object? payload = null,
            int? ehrDurationMs = null,
            int? patientId = null,
            string? idempotencyKey = null,
            int? altatecDbId = null)
        {
            // Same one-answer-per-request gate as the generic factory.
            if (!ClaimAnswer(requestId, type)) return;
            var hostAnsweredAt = DateTime.UtcNow;
            // Unlike the other factories, no requestId is passed to Post, so the frame's own
            // requestId stays null while the body still carries it.
            Post($"{type}:ack", new
            {
                // ALTATEC legacy result fields:
                success = ok,
                result = ok ? 1 : 0,
                description = message,
                rawData = payload,
                patientID = patientId,
                idempotencyKey,
                // BridgeAckShape preamble (cross-host contract):
                requestId,
                ok,
                code = code.ToString(),
                sessionId,
                message,
                data = payload,
                // Timing fields:
                hostStartedAt = hostStartedAt.ToString("O"),
                hostAnsweredAt = hostAnsweredAt.ToString("O"),
                ehrDurationMs,
                // Host-matching identity:
                altatecDbId,
                patientIdentity = AckPatientIdentity(VelraTix.Core.Enums.ClinicalSystem.ALTATEC),
            });
        }

        // ---- SystmOne ack factory -------------------------------------------------------------------
        // One uniform helper for every SystmOne ack shape: the SystmOne-native result fields, the cross-host
        // BridgeAckShape preamble, hostStartedAt/hostAnsweredAt always and ehrDurationMs only when measured.
        private void PostSystmOneAck(
            string type,
            string requestId,
            bool ok,
            BridgeAckCode code,
            string? message,
            DateTime hostStartedAt,
            string? xml = null,
            string? requestUID = null,
            int? ehrDurationMs = null,
            object? data = null)
        {
            // Same one-answer-per-request gate as the generic factory.
            if (!ClaimAnswer(requestId, type)) return;
            var hostAnsweredAt = DateTime.UtcNow;
            Post($"{type}:ack", new
            {
                // SystmOne-native result fields:
                success = ok,
                description = message,
                responseXml = xml,
                requestUID,
                // BridgeAckShape preamble:
                requestId,
                ok,
                code = code.ToString(),
                message,
                xml,
                data,
                // Timing fields:
                hostStartedAt = hostStartedAt.ToString("O"),
                hostAnsweredAt = hostAnsweredAt.ToString("O"),
                ehrDurationMs,
                // Host-matching identity:
                patientIdentity = AckPatientIdentity(VelraTix.Core.Enums.ClinicalSystem.SystmOne),
            }, requestId);
        }

        // Per-request answer gate. Returns false once this request has already been answered, so a second ack is
        // suppressed; an answer arriving after the caller's deadline is still sent.
        private bool ClaimAnswer(string requestId, string type)
        {
            // Claim records the answer, so any later call for the same requestId returns
            // AlreadyAnswered.
            switch (_answers.Claim(requestId, DateTime.UtcNow))
            {
                case BridgeAnswerClaim.AlreadyAnswered:
                    _flow.Log($"[answer-gate] {type}: correlation already answered — suppressing a second ack");
                    return false;
                case BridgeAnswerClaim.Expired:
                    // A late answer is still sent; the correlation is closed afterwards so nothing
                    // further goes out for it.
                    _flow.Log($"[answer-gate] {type}: answering after the caller's deadline — sent anyway (silence is worse), correlation now closed");
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Raise <see cref="OcrSignalAcknowledged"/>. No-op when the event has no subscribers.
        /// Wrapped in try/catch so a faulty handler can never propagate into the WPF dispatcher.
        /// </summary>
        private void RaiseOcrSignalAcknowledged(
            string sourceKind,
            int processId,
            string? displayLabel,
            string? hashKind,
            string? observationState,
            DateTimeOffset timestamp)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot cause a null invocation.
            var handler = OcrSignalAcknowledged;
            if (handler is null) return;
            try
            {
                handler(this, new OcrSignalAcknowledgedEventArgs
                {
                    SourceKind = sourceKind,
                    ProcessId = processId,
                    Timestamp = timestamp,
                    WatcherDisplayLabel = displayLabel,
                    WatcherHashKind = hashKind,
                    WatcherObservationState = observationState,
                });
            }
            catch { /* swallow — handler-side faults must not reach the WV2 dispatcher thread */ }
        }

        /// <summary>
        /// Subscribes to the clinical observer, starts the patient polls, hydrates the bind state from the
        /// connectors, seeds the active process ids and active system from the observer's current instances,
        /// and backfills the SystmOne deviceId for the observed organisation when none is known.
        /// </summary>
        private void BootstrapFromObserver(IClinicalObserver observer)
        {
            // Subscribe BEFORE snapshotting Instances so a process appearing in the
            // gap between bootstrap and subscription doesn't get dropped.
            observer.InstanceAppeared += OnObserverInstanceAppeared;
            // Handlers are attached before Instances is read below, so an instance arriving in
            // between is caught by the event rather than lost.
            observer.InstanceDisappeared += OnObserverInstanceDisappeared;
            observer.PatientChanged += OnObserverPatientChanged;
            observer.FooterContextChanged += OnObserverFooterContextChanged;
            observer.ActiveChanged += OnObserverActiveChanged;
            observer.OrganisationChanged += OnObserverOrganisationChanged;
            observer.ApiReachabilityChanged += OnObserverApiReachabilityChanged;
            _flow.Log("subscribed to ClinicalObserver: InstanceAppeared, InstanceDisappeared, PatientChanged, FooterContextChanged, ActiveChanged, OrganisationChanged, ApiReachabilityChanged");
            // Polls start only after subscription so their first results meet a live handler set.
            StartSystmOnePatientPoll();
            StartAltatecPatientPoll();

            // Lock / unlock / user switch of the OS session.
            SystemEvents.SessionSwitch += OnSessionSwitch;

            // A SystmOne bind that survived a host restart leaves S1Client.BoundDeviceId set: hydrate _systmOneBound from it.
            if (!string.IsNullOrEmpty(s1.BoundDeviceId))
            {
                // Setting the flag directly skips the bind handshake the web layer would otherwise
                // have to repeat.
                _systmOneBound = true;
                _flow.Log("[bootstrap] hydrated from S1Client.BoundDeviceId — _systmOneBound = true (no React re-bind needed)");
            }

            // Mirror of the SystmOne block above for an ALTATEC bind that survived a host restart.
            var altatecBoundCode = _altatecService?.BoundCdbNumber;
            // A null BoundCdbNumber, or a null ALTATEC service, leaves the ALTATEC bind state untouched.
            if (altatecBoundCode is { } restoredCode)
            {
                _altatecBound = true;
                _altatecInitialisedCode = restoredCode;
                _flow.Log($"[bootstrap] hydrated from AltatecService.BoundCdbNumber={restoredCode} — _altatecBound = true, _altatecInitialisedCode = {restoredCode} (no React re-bind needed)");
            }

            var resolution = CurrentSystemResolution;
            _flow.Log($"[bootstrap] active clinical system = {resolution.System} (determination={resolution.WireCode})");
            if (resolution.IsAmbiguous)
            {
                _flow.Log("[bootstrap] both systems hydrated with no explicit bind — reporting ambiguous; the web picker must drive an ehr.{system}.bind to decide");
            }

            var instances = observer.Instances;
            // _activePids is added to by both this loop and the appeared handler; an instance seen
            // by both is added twice, which a set absorbs.
            foreach (var inst in instances) _activePids.Add(inst.ProcessId);
            // Pushed even with no instances so the web list starts empty rather than stale.
            PushObserverInstances();

            if (instances.Count > 0)
            {
                _flow.Log($"bootstrap from ClinicalObserver.Instances: activePids=[{string.Join(",", _activePids)}]");
                RecomputeMultiInstanceAmbiguity();

                // Seed the observer's active system from the foreground instance (or the first known one).
                var seed = observer.Active ?? instances[0];
                var observerWinner = ConvertObserverSystem(seed.System);
                var before = ActiveClinicalSystem;
                // The observer's choice is only an input; an explicit bind can still decide the
                // reported system, hence the comparison logging below.
                _observerActiveSystem = observerWinner;
                resolution = CurrentSystemResolution;
                if (before != resolution.System)
                {
                    _flow.Log($"bootstrap from ClinicalObserver.Active: active clinical system {before} → {resolution.System} (determination={resolution.WireCode})");
                }
                else if (observerWinner != resolution.System)
                {
                    _flow.Log($"bootstrap: observer foreground is {observerWinner} but the host is bound to {resolution.System} ({resolution.WireCode}) — reporting the bound system");
                }

                // Backfill the SystmOne deviceId from the organisations table once the observer surfaces the SystmOne org,
                // so find-patient requests don't go out unbound.
                if (ActiveClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.SystmOne
                    && string.IsNullOrEmpty(SystmOneDeviceId)
                    && TryGetSystmOneOrgNameFromActivePids(out var orgNameFromObserver))
                {
                    var boundDeviceId = cmgr.TryGetSystmOneDeviceIdForOrg(orgNameFromObserver);
                    if (!string.IsNullOrEmpty(boundDeviceId))
                    {
                        _flow.Log($"bootstrap SystmOne deviceId backfill (observer): org='{orgNameFromObserver}' → deviceId=<set from organisations table>");
                        // A missing row leaves the deviceId unset; nothing retries here, the later
                        // pushes fall back to the org and last-bound lookups.
                        sm.UpdateDeviceId(boundDeviceId, VelraTix.Core.Enums.ClinicalSystem.SystmOne);
                    }
                    else
                    {
                        _flow.Log($"bootstrap SystmOne deviceId backfill (observer): org='{orgNameFromObserver}' → no row in organisations table");
                    }
                }
            }
        }

        private void OnObserverInstanceAppeared(object? sender, InstanceAppearedEventArgs e)
        {
            _flow.Log($"OnObserverInstanceAppeared entered, pid={e.Instance.ProcessId}, system={e.Instance.System}, key={e.Instance.InstanceKey ?? "<null>"}, org={e.Instance.OrganisationName ?? "<null>"}");
            // Ambiguity is recomputed after the pid set changes and before pushing, so the pushed
            // state reflects the new count.
            _activePids.Add(e.Instance.ProcessId);
            RecomputeMultiInstanceAmbiguity();
            PushObserverInstances();
            PushCurrentState("observer-instance-appeared");
        }

        private void OnObserverInstanceDisappeared(object? sender, InstanceDisappearedEventArgs e)
        {
            _flow.Log($"OnObserverInstanceDisappeared entered, pid={e.Instance.ProcessId}, system={e.Instance.System}");
            // Removing a pid that was never added is harmless for a set.
            _activePids.Remove(e.Instance.ProcessId);
            RecomputeMultiInstanceAmbiguity();
            PushObserverInstances();
            PushCurrentState("observer-instance-disappeared");
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "VSTHRD100:Avoid async void methods", Justification = "Observer event handler.")]
        private async void OnObserverApiReachabilityChanged(object? sender, ApiReachabilityChangedEventArgs e)
        {
            // The more-tab dot is per-instance, so any poll result rides out on the snapshot push.
            _flow.Log($"OnObserverApiReachabilityChanged entered, pid={e.Current.ProcessId}, system={e.Current.System}, " +
                      $"isApiReachable: {e.Previous.IsApiReachable?.ToString() ?? "unknown"} → {e.Current.IsApiReachable?.ToString() ?? "unknown"}");
            // Pushed before the ALTATEC reconcile is awaited, so the reachability dot updates even if
            // the reconcile is slow or throws.
            PushObserverInstances();

            // Async void: an exception here escapes to the dispatcher rather than to the observer.
            await TryReconcilePendingCredentialedAltatecSwitchAsync("observer reachability changed");
        }

        private void OnObserverFooterContextChanged(object? sender, FooterContextChangedEventArgs e)
        {
            _flow.Log($"OnObserverFooterContextChanged entered, pid={e.Current.ProcessId}, system={e.Current.System}");
            // A footer change only refreshes the instance list; no full state push follows, unlike
            // instance appear and disappear.
            PushObserverInstances();
        }
    }
}
