using System;
using System.Threading.Tasks;
using VelraTix.Core.Enums;
namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel : IDisposable
    {
        #region Session identity injection (ALTATEC Web)

        /// <summary>
        /// Reads User In Role ID/GUID and the current practice (Organisation)
        /// from the ALTATEC service, caches them as the ALTATEC session identity,
        /// and pushes the identity to the page as an outbound
        /// <c>session:identity</c> message.
        /// </summary>
        private async System.Threading.Tasks.Task InjectAltatecSessionIdentifier()
        {
            if (ActiveClinicalSystem != ClinicalSystem.ALTATEC) return;
            if (_altatecService == null) return;
            // When not yet activated, the database code is resolved and ALTATEC initialised first;
            // any failure leaves the cached identity and the page untouched.
            if (!_altatecService.Settings.IsActivated)
            {
                if (!TryGetAltatecDbCode(out int btauDbCode)) return;
                if (!await EnsureAltatecInitialisedAsync(btauDbCode)) return;
                await _altatecService.GetOrganisation();
            }
            var org = _altatecService.Settings.Organisation;
            var user = _altatecService.Settings.CurrentUser;

            // Normalise absent ids to empty strings so the page sees a consistent shape
            // (empty string, not the key missing or null, when a value is unavailable).
            string locationRefId = org?.LocationRefId ?? string.Empty;
            string locationGuid = org?.LocationGUID ?? string.Empty;
            string locationName = org?.Name ?? string.Empty;
            string locationTypeGuid = org?.LocationTypeGUID ?? string.Empty;
            string locationTypeRefId = org?.LocationTypeRefId ?? string.Empty;
            string locationTypeDescription = org?.LocationTypeDescription ?? string.Empty;
            // Once user is non-null, both ids become text even when they are default values, so
            // the empty fallback applies only to a missing user.
            string authorRefId = user?.UserInRoleId.ToString() ?? string.Empty;
            string authorGuid = user?.UserInRoleGuid.ToString() ?? string.Empty;

            // Cache the identity, then push it to the page.
            _altatecSessionIdentity = new AltatecSessionIdentity(
                    authorRefId: NullIfEmpty(authorRefId),
                    authorGuid: NullIfEmpty(authorGuid),
                    locationRefId: NullIfEmpty(locationRefId),
                    locationGuid: NullIfEmpty(locationGuid),
                    locationName: NullIfEmpty(locationName));

            // Only whether each id is set is logged, never the identifiers themselves.
            _flow.Log($"InjectAltatecSessionIdentifier: cached identity authorRefId={(_altatecSessionIdentity.AuthorRefId is null     ? "<null>" : "<set>")}, locationRefId={(_altatecSessionIdentity.LocationRefId is null ? "<null>" : "<set>")}");

            // The page gets empty strings for missing values, while the cached identity keeps
            // nulls for the same values.
            Post("session:identity", new
            {
                user = new { userInRoleId = authorRefId, userInRoleGuid = authorGuid, name = user?.UserDisplayName ?? string.Empty, userLoginName = user?.UserLoginName ?? string.Empty },
                organisation = new { locationRefId, locationGuid, locationName, locationType = new { locationTypeRefId, locationTypeGuid,locationTypeDescription } }
            });
        }
        #endregion
        #region Observer active-instance changed handler

        /// <summary>
        /// Arrival handler. Fires when the observer resolves or switches the monitored process:
        /// re-reads the arriving process for its clinical context (patient banner + the active
        /// clinical system's own context).
        /// </summary>
        private async void OnObserverActiveChanged(object? sender, VelraTix.ClinicalObserver.ActiveChangedEventArgs e)
        {
            // Dead processes are pruned and ambiguity recomputed before anything else, so the
            // state pushed below reflects only live instances.
            PruneDeadPids();
            RecomputeMultiInstanceAmbiguity();
            var newSystemBeforeSwitch = e.Current?.System;
            _flow.Log($"OnObserverActiveChanged entered, previous={e.Previous?.System.ToString() ?? "<none>"}, current={newSystemBeforeSwitch?.ToString() ?? "<none>"}");
            if (e.Current == null)
            {
                // With no active instance there is nothing to re-read; the page still receives the
                // emptied state.
                PushCurrentState("observer-patient-changed:no-active-instance");
                return;
            }
            var detectedSystem = ConvertObserverSystem(e.Current.System);
            var switchedFrom = ActiveClinicalSystem;

            // Capture BEFORE the assignment below: afterwards the two views can be identical.
            _observerActiveSystem = detectedSystem;

            var resolution = CurrentSystemResolution;
            // Compared against the system held before this event, not the one just observed, so a
            // foreground process that differs from the host binding does not count as a switch.
            var systemSwitchedViaObserver = resolution.System != switchedFrom;
            // Only logged: the reported system follows the host binding, not whichever process
            // happens to be in front.
            if (!systemSwitchedViaObserver && detectedSystem != resolution.System)
            {
                // Foreground says one system, the host is bound to another.
                _flow.Log($"OnObserverActiveChanged: foreground is {detectedSystem} but the host is bound to {resolution.System} ({resolution.WireCode}) — reported system unchanged");
            }
            if (systemSwitchedViaObserver)
                _flow.Log($"OnObserverActiveChanged: active clinical system {switchedFrom} → {resolution.System} (determination={resolution.WireCode})");
            if (systemSwitchedViaObserver)
            {
                // The page must stop treating the previous system's patient/context as
                // current; clear the cached patient before announcing the new target.
                try { await sm.ClearPatientAsync(); }
                catch (Exception clearEx)
                {
                    _flow.Log($"OnObserverActiveChanged: system-switch ClearPatientAsync threw: {clearEx.GetType().Name}: {clearEx.Message}");
                }
                // An ALTATEC bridge identity must never be reported as another system's patient.
                ForgetAltatecPatientDbId("clinical-system switch (an ALTATEC dbid must never be reported under another system)");
            }
            // Set even when no switch happened, so any active-instance event marks a clinical
            // process as detected.
            _clinicalSystemProcessDetected = true;

            PushCurrentState("observer-active-changed");

            // One try covers both refreshes, so if the identity refresh throws, the patient
            // refresh is skipped for this event.
            try
            {
                // User and organisation are re-read only on a real switch; the patient is re-read
                // on every arrival.
                if (systemSwitchedViaObserver)
                    await RefreshUserAndOrganisationAsync(fromExplicitBind: false);
                await RefreshPatientAsync(fromExplicitBind: false);
            }
            catch (Exception refreshEx)
            {
                _flow.Log($"OnObserverActiveChanged refresh threw: {refreshEx.GetType().Name}: {refreshEx.Message}");
            }
        }
        #endregion
        #region Observer patient-changed handler (banner change)

        /// <summary>
        /// Handles the observer's <c>PatientChanged</c> event — the title banner reshaped, i.e.
        /// the patient was loaded, cleared, or became unreadable.
        /// </summary>
        /// <remarks>
        /// Absent after a found patient goes through a grace timer instead of an instant clear;
        /// Unknown only pushes state.
        /// </remarks>
        private async void OnObserverPatientChanged(object? sender, VelraTix.ClinicalObserver.PatientChangedEventArgs e)
        {
            // Instances are pushed before pruning, so this push can still list a process whose pid
            // has just died.
            PushObserverInstances();
            PruneDeadPids();
            RecomputeMultiInstanceAmbiguity();
            _flow.Log($"OnObserverPatientChanged entered, pid={e.Current.ProcessId}, system={e.Current.System}, {e.Previous.PatientPresence} → {e.Current.PatientPresence}");

            // Raised before any early return, so the acknowledgement always carries the
            // current banner decode and the raising process.
            RaiseOcrSignalAcknowledged(
                "PatientChanged",
                e.Current.ProcessId,
                e.Current.Patient?.DisplayLabel,
                e.Current.Patient?.BannerKind.ToString(),
                e.Current.PatientPresence.ToString(),
                DateTimeOffset.UtcNow);

            var observedSystem = e.Current.System;
            // Only Absent, Unknown and Found are handled separately; any other presence value goes
            // the Found route.
            var patientAbsentAtChange = e.Current.PatientPresence == VelraTix.ClinicalObserver.PatientPresence.Absent;

            if (patientAbsentAtChange)
            {
                // The grace path runs only when the previous state was Found; Absent after Unknown
                // or Absent only pushes state.
                var patientWasHeld = e.Previous.PatientPresence == VelraTix.ClinicalObserver.PatientPresence.Present;
                _flow.Log(patientWasHeld
                    ? $"OnObserverPatientChanged: Present→Absent → grace timer ({PatientGraceSeconds}s), Stale=true, push state"
                    : $"OnObserverPatientChanged: {e.Previous.PatientPresence}→Absent (no patient was held) → push state only");
                if (patientWasHeld)
                {
                    // Nothing is cleared immediately: a slow page or an unreadable banner would
                    // otherwise blank a patient the user is looking at. The reader stops
                    // reporting the patient right away and the grace timer settles the rest.
                    var absentSystem = ConvertObserverSystem(observedSystem);
                    // An Unknown system has no patient slot to forget, so only the grace timer is
                    // started.
                    if (absentSystem != ClinicalSystem.None)
                        sm.ForgetPatientOf(absentSystem);
                    StartPatientGraceTimer();
                }
                PushCurrentState("observer-patient-changed:absent");
                return;
            }

            if (e.Current.PatientPresence == VelraTix.ClinicalObserver.PatientPresence.Unknown)
            {
                _flow.Log("OnObserverPatientChanged: Unknown transition → push state only");
                PushCurrentState("observer-patient-changed:unknown");
                return;
            }

            // Found. Cancel any pending grace "clear" — the patient is back — and clear the
            // observer-level absent latch.
            CancelPatientGraceTimer();
            // Cleared after the grace timer is cancelled, so a late timer tick cannot blank the
            // returned patient.
            _patientObservedAbsent = false;
            // If the banner reports a different ALTATEC instance from the one we have
            // initialised for, surface the explicit approval event — the host never
            // silently rebinds.
            if (ActiveClinicalSystem == ClinicalSystem.ALTATEC
                && _altatecInitialisedCode is int boundDbCode
                && TryGetAltatecOrgCodeForPid(e.Current.ProcessId, out int liveOrgCode)
                && liveOrgCode != boundDbCode)
            {
                // Latched per code, so repeated PatientChanged events do not re-push
                // "changeRequired" with no user action in between.
                if (_altatecApprovalPushedCodes.Add(liveOrgCode))
                {
                    _flow.Log($"OnObserverPatientChanged: pid={e.Current.ProcessId} title-derived dbCode={liveOrgCode}, bound={_altatecInitialisedCode} → pushing ALTATEC_INSTANCE_CHANGE_REQUIRES_APPROVAL");
                    PushWatcherEvent(BuildAltatecInstanceChangeApprovalEvent(boundDbCode, liveOrgCode, liveOrgCode.ToString()));
                }
                else
                    _flow.Log($"OnObserverPatientChanged: pid={e.Current.ProcessId} title-derived dbCode={liveOrgCode} already pending approval — skipping re-push");
                // The patient refresh is skipped while approval is pending, so the bound
                // instance's data is not replaced by the other instance's patient.
                PushCurrentState("observer-patient-changed:altatec-approval-pending");
                return;
            }
            try
            {
                // Poll-driven systems are refreshed by the poll loop itself.
                if (ActiveClinicalSystem == ClinicalSystem.ALTATEC
                    || ActiveClinicalSystem == ClinicalSystem.SystmOne)
                {
                    _flow.Log($"OnObserverPatientChanged: {ActiveClinicalSystem} is poll-driven (JP-2119) — skipping OCR-triggered refresh");
                }
                else
                    await RefreshPatientAsync(fromExplicitBind: false);
            }
            catch (Exception refreshEx)
            {
                _flow.Log($"OnObserverPatientChanged refresh threw: {refreshEx.GetType().Name}: {refreshEx.Message}");
            }
            // Runs even after a failed or skipped refresh, so the page always receives the latest
            // presence.
            PushCurrentState("observer-patient-changed:post-refresh");
        }
        #endregion
    }
}
