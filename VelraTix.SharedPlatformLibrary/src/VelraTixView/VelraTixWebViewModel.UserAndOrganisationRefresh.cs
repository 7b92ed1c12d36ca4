using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Telemetry;
using VelraTix.Core.Common;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities.Errors;
using AltatecEntities = VelraTix.Altatec.Entities;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SessionManager.Interface;
using VelraTix.SystmOne;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using VelraTix.ClinicalObserver;
using ClinicalSystem = VelraTix.Core.Enums.ClinicalSystem;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel : IDisposable
    {
        /// <summary>
        /// Handles an organisation change reported by the clinical observer: republishes the
        /// observed instances, reconciles any pending credentialed ALTATEC switch, and — when an ALTATEC
        /// instance changes its DB code under the same PID — asks the clinician to approve the switch.
        /// </summary>
        private async void OnObserverOrganisationChanged(object? sender, OrganisationChangedEventArgs e)
        {
            // The handler is async void, so an exception from the awaited reconcile is not
            // returned to any caller. It surfaces on the synchronisation context instead, which
            // makes everything after the first await best-effort.
            _flow.Log($"OnObserverOrganisationChanged entered, pid={e.Current.ProcessId}, system={e.Current.System}, " +
                $"key: {e.Previous.InstanceKey ?? "<null>"} → {e.Current.InstanceKey ?? "<null>"}, " +
                $"org: {e.Previous.OrganisationName ?? "<null>"} → {e.Current.OrganisationName ?? "<null>"}");

            // Instances are republished before the await, so the host sees the new instance list
            // even if reconciliation is slow or throws.
            PushObserverInstances();

            // Reconcile FIRST, then answer the switch-approval ask with the settled answer.
            await TryReconcilePendingCredentialedAltatecSwitchAsync("observer organisation changed");

            // This only acts once an ALTATEC bind has recorded a code. Before any bind there is
            // nothing to compare against, so no approval is requested. SystmOne changes stop after
            // republishing and reconciling.
            if (e.Current.System == ClinicalObserver.ClinicalSystem.Altatec && _altatecInitialisedCode.HasValue
                && TryGetAltatecOrgCodeForPid(e.Current.ProcessId, out var newDbCode))
            {
                // If the on-screen code equals the bound code, nothing is pushed, not even current
                // state. A title that still shows the bound code is treated as no change.
                if (newDbCode != _altatecInitialisedCode.Value)
                {
                    // Genuine same-PID rebind — the code changed without a host restart.
                    // Push the approval event once per code: the HashSet is cleared whenever
                    // ambiguity resolves, so a later switch pushes a fresh event.
                    if (_altatecApprovalPushedCodes.Add(newDbCode))
                    {
                        _flow.Log($"OnObserverOrganisationChanged: pid={e.Current.ProcessId} dbCode rebind {_altatecInitialisedCode} → {newDbCode} (same PID) → pushing ALTATEC_INSTANCE_CHANGE_REQUIRES_APPROVAL");
                        PushWatcherEvent(
                            BuildAltatecInstanceChangeApprovalEvent(
                                currentCode: _altatecInitialisedCode.Value,
                                newCode: newDbCode,
                                newRawOrgCode: newDbCode.ToString()),
                            isLockBanner: false);
                    }
                    else
                    {
                        _flow.Log($"OnObserverOrganisationChanged: pid={e.Current.ProcessId} dbCode {newDbCode} already pending approval — skipping re-push");
                    }

                    // Current state is pushed whether or not the approval event was re-sent, so
                    // the host stays in step on every genuine mismatch.
                    PushCurrentState("observer-organisation-changed");
                }
            }
        }

        private static ClinicalSystem ConvertObserverSystem(ClinicalObserver.ClinicalSystem system)
        {
            // Any observer system this enum does not list maps to None, which the refresh switches
            // treat as a no-op.
            return system switch
            {
                ClinicalObserver.ClinicalSystem.Altatec => ClinicalSystem.ALTATEC,
                ClinicalObserver.ClinicalSystem.SystmOne => ClinicalSystem.SystmOne,
                _ => ClinicalSystem.None
            };
        }

        /// <summary>Drops PIDs that have exited from <see cref="_activePids"/>.</summary>
        private void PruneDeadPids()
        {
            // With no tracked PIDs there is nothing to probe, and the list is never allocated.
            if (_activePids.Count == 0) return;
            List<int>? dead = null;
            foreach (var pid in _activePids)
            {
                bool isAlive;
                try
                {
                    using var p = Process.GetProcessById(pid);
                    isAlive = !p.HasExited;
                }
                catch (ArgumentException)
                {
                    // GetProcessById throws ArgumentException when no process has that id, which
                    // means the instance has exited.
                    isAlive = false;
                }
                catch
                {
                    // Any other failure keeps the PID tracked, so a probe that merely cannot read
                    // the process does not drop a running instance.
                    isAlive = true;
                }
                // The list is allocated only on the first dead PID, so the common all-alive pass
                // allocates nothing.
                if (!isAlive) (dead ??= new List<int>()).Add(pid);
            }
            if (dead is null) return;
            // Removal is deferred to a second loop because modifying _activePids while enumerating
            // it would throw.
            foreach (var pid in dead)
            {
                _activePids.Remove(pid);
                _flow.Log($"pruned dead PID {pid} from activePids");
            }
        }

        /// <summary>
        /// Recomputes whether the machine is in an ambiguous multi-instance state — more than one
        /// tracked clinical-system instance open. Reports the instance count as an
        /// <c>INSTANCES_CHANGED</c> host event whenever it changes, and when ambiguity clears
        /// re-arms the ALTATEC switch-approval gate.
        /// </summary>
        private void RecomputeMultiInstanceAmbiguity()
        {
            var prior = _isAmbiguousMultiInstance;
            // Ambiguity depends only on the count of tracked PIDs, across both systems. One ALTATEC
            // plus one SystmOne instance counts as ambiguous, the same as two ALTATEC instances.
            _isAmbiguousMultiInstance = _activePids.Count > 1;

            // Report the unfiltered instance count only when it actually changes.
            if (_activePids.Count != _lastReportedInstanceCount)
            {
                // The cached count is updated before reporting, so repeated calls at the same
                // count report nothing.
                _lastReportedInstanceCount = _activePids.Count;
                _hostEvents.Report("clinical.instances", "ok", reasonCode: "INSTANCES_CHANGED",
                    count: _activePids.Count, clinicalSystem: ActiveClinicalSystem);
            }

            if (_isAmbiguousMultiInstance != prior)
            {
                _flow.Log(
                    $"multi-instance ambiguity: {prior} → {_isAmbiguousMultiInstance} (active PIDs = [{string.Join(",", _activePids)}])");

                // When ambiguity clears the machine is back to a single clean instance — re-arm the
                // switch-approval gate so the next transition prompts the clinician again.
                if (!_isAmbiguousMultiInstance && _altatecApprovalPushedCodes.Count > 0)
                {
                    _flow.Log($"ambiguity resolved → clearing _altatecApprovalPushedCodes (was [{string.Join(",", _altatecApprovalPushedCodes)}])");
                    _altatecApprovalPushedCodes.Clear();
                }
            }
        }

        /// <summary>
        /// Drives SessionManager's user+organisation context from the active clinical system.
        /// <c>fromExplicitBind</c> is forwarded to <see cref="RefreshAltatecUserAndOrganisationAsync"/>
        /// so a clinician-driven <c>ehr.altatec.bind</c> can reconcile SessionManager to the org
        /// actually on screen; automatic callers leave it false so the drift guard stays in force.
        /// </summary>
        private Task RefreshUserAndOrganisationAsync(bool fromExplicitBind = false)
        {
            // Provider isn't bound yet — bail until ehr.systmone.bind / ehr.altatec.bind is dispatched.
            if (ActiveClinicalSystem == ClinicalSystem.SystmOne && !_systmOneBound)
            {
                // No call is made until the matching bind command has been handled. Refreshing
                // before then would query a provider with no device or session.
                _flow.Log("RefreshUserAndOrganisationAsync skipped — SystmOne not bound (waiting for ehr.systmone.bind)");
                return Task.CompletedTask;
            }
            if (ActiveClinicalSystem == ClinicalSystem.ALTATEC && !_altatecBound)
            {
                _flow.Log("RefreshUserAndOrganisationAsync skipped — ALTATEC not bound (waiting for ehr.altatec.bind)");
                return Task.CompletedTask;
            }

            // ALTATEC with no injected client falls through to the default arm and completes without
            // doing anything.
            return ActiveClinicalSystem switch
            {
                ClinicalSystem.SystmOne => RefreshSystmOneUserAndOrganisationAsync(),
                // Gate on the injected client: without an ALTATEC service this correctly no-ops.
                ClinicalSystem.ALTATEC when _altatecService is not null
                    => RefreshAltatecUserAndOrganisationAsync(fromExplicitBind),
                _ => Task.CompletedTask
            };
        }

        /// <summary>
        /// Single entry point for refreshing the patient context of the active clinical system.
        /// </summary>
        private Task RefreshPatientAsync(bool fromExplicitBind = false)
        {
            // Provider isn't bound yet — clear any stale patient from a previous system and bail.
            if (ActiveClinicalSystem == ClinicalSystem.SystmOne && !_systmOneBound)
            {
                _flow.Log("RefreshPatientAsync skipped — SystmOne not bound (waiting for ehr.systmone.bind); clearing any stale carry-over patient");
                // The patient is cleared here, unlike the user and organisation refresh. This
                // stops a patient from a previously bound system being shown against an unbound
                // one.
                sm.ClearPatient();
                return Task.CompletedTask;
            }
            if (ActiveClinicalSystem == ClinicalSystem.ALTATEC && !_altatecBound)
            {
                _flow.Log("RefreshPatientAsync skipped — ALTATEC not bound (waiting for ehr.altatec.bind); clearing any stale carry-over patient");
                sm.ClearPatient();
                return Task.CompletedTask;
            }

            // Gate on the injected client: a null client means there is no ALTATEC service to ask.
            return ActiveClinicalSystem switch
            {
                ClinicalSystem.SystmOne => RefreshSystmOnePatientAsync(),
                ClinicalSystem.ALTATEC when _altatecService is not null
                    => RefreshAltatecPatientAsync(fromExplicitBind),
                _ => Task.CompletedTask
            };
        }

        /// <summary>
        /// The SystmOne-scoped device id, so the read commands target the current SystmOne device
        /// rather than a global device id that an ALTATEC bind may have set.
        /// </summary>
        private string? SystmOneDeviceId
        {
            get
            {
                // A SystmOne-specific id always wins. The global id is only a fallback.
                var s1DeviceId = sm.DeviceIdFor(ClinicalSystem.SystmOne);
                if (!string.IsNullOrEmpty(s1DeviceId))
                    return s1DeviceId;

                // Fall back to the global id unless it is the ALTATEC device id.
                var global = sm.DeviceId;
                // The global id is withheld only when it equals the ALTATEC device id. An empty
                // global id is passed through, and the caller treats it as missing.
                return string.IsNullOrEmpty(global) || global != sm.DeviceIdFor(ClinicalSystem.ALTATEC)
                    ? global
                    : null;
            }
        }

        private async Task RefreshSystmOneUserAndOrganisationAsync()
        {
            // Nulls become empty strings, so a single IsNullOrEmpty check covers both the absent
            // and blank cases.
            var apiKey = cmgr.SystmOneApiKey ?? string.Empty;
            var deviceId = SystmOneDeviceId ?? string.Empty;
            if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(deviceId))
            {
                _flow.Log($"skipped: apiKey={(string.IsNullOrEmpty(apiKey) ? "<missing>" : "<set>")}, deviceId={(string.IsNullOrEmpty(deviceId) ? "<missing>" : "<set>")}");
                return;
            }

            // GetOrganisationMetaData — single request returns both Site (→ organisation) and User (→ user).
            // <LoggedOnUserOnly/> restricts the answer to the currently-signed-in clinician.
            var request = new S1Request
            {
                ApiKey = apiKey,
                DeviceId = deviceId,
                Function = "GetOrganisationMetaData",
                RawXmlParameters = "<LoggedOnUserOnly/>"
            };

            // `finally` closes the lookup whether the call succeeds, returns {Success=false}, or throws.
            BeginContextLookup("systmone GetOrganisationMetaData");
            // The order differs between paths. On a throw, the catch runs FailContextLookup before
            // finally runs EndContextLookup. On a normal return, EndContextLookup runs first and
            // any FailContextLookup below comes after it.
            S1Response response;
            try
            {
                _flow.Log("SendAsync → GetOrganisationMetaData");
                response = await s1.SendAsync(request);
                _flow.Log("SendAsync ← " + (response.IsSuccess ? "success" : "failure: " + response.ErrorMessage));
            }
            catch (Exception ex)
            {
                FailContextLookup($"systmone GetOrganisationMetaData threw: {ex.GetType().Name}: {ex.Message}");
                // The exception is rethrown after being recorded, so the caller still observes the
                // failure.
                throw;
            }
            finally
            {
                EndContextLookup();
            }

            // An unsuccessful answer stops before any field is read. SessionManager keeps whatever
            // organisation and user it had.
            if (!response.IsSuccess)
            {
                FailContextLookup("systmone GetOrganisationMetaData failed: " + (response.ErrorMessage ?? "no error message"));
                return;
            }

            var orgCode = response.GetValue<string>("//Site/ID");
            var orgName = response.GetValue<string>("//Site/Name");
            // The organisation and user are written independently. A response with a user but no
            // Site/ID still updates the user, and the reverse also holds.
            if (!string.IsNullOrEmpty(orgCode))
            {
                // Only a resolved organisation marks the lookup as succeeded. A missing user
                // records a failure but does not undo that success.
                SucceedContextLookup();
                _flow.Log($"parsed org: code={orgCode}, name={orgName ?? "<null>"} → SessionManager.UpdateOrganizationAsync");
                await sm.UpdateOrganizationAsync(new ClinicalSystemOrganisation
                {
                    Code = orgCode,
                    Name = orgName ?? string.Empty
                }, ClinicalSystem.SystmOne);
            }
            else
            {
                _flow.Log("parsed org: <none in response>");
                FailContextLookup("systmone GetOrganisationMetaData answered without a //Site/ID — the organisation cannot be resolved from this response");
            }

            var userName = response.GetValue<string>("//User/UserName");
            if (!string.IsNullOrEmpty(userName))
            {
                _flow.Log($"parsed user: identifier={userName} → SessionManager.UpdateUserAsync");
                // Missing optional fields become empty strings rather than null. Only the
                // identifier is required for the update to happen.
                await sm.UpdateUserAsync(new User
                {
                    Identifier = userName,
                    Title = response.GetValue<string>("//User/Title") ?? string.Empty,
                    FirstName = response.GetValue<string>("//User/FirstName") ?? string.Empty,
                    LastName = response.GetValue<string>("//User/Surname") ?? string.Empty,
                    Email = NormaliseClinicianEmail(response.GetValue<string>("//User/Email")),
                    JobRole = response.GetValue<string>("//User/Role") ?? string.Empty
                }, ClinicalSystem.SystmOne);
            }
            else
            {
                _flow.Log("parsed user: <none in response>");
                FailContextLookup("systmone GetOrganisationMetaData answered without a //User/UserName — no clinician is logged in, or the response is for a different device");
                // A missing user name is also recorded as a clinician-absent answer, separately
                // from the lookup failure.
                NoteClinicianAbsentAnswer("systmone metadata has no user name");
            }
        }

        /// <summary>
        /// Normalises a clinician email out of SystmOne's GetOrganisationMetaData answer: trimmed,
        /// and blanked unless it is shaped like an address (exactly one '@', not at the start, with
        /// a dot in the domain part that is neither right after the '@' nor the last character) and
        /// contains no spaces.
        /// </summary>
        internal static string NormaliseClinicianEmail(string? raw)
        {
            // A null or whitespace-only input becomes empty, and so does any address with an inner
            // space.
            var email = raw?.Trim() ?? string.Empty;
            if (email.Length == 0 || email.Contains(' '))
                return string.Empty;
            var at = email.IndexOf('@');
            return at > 0 && at == email.LastIndexOf('@') && email.IndexOf('.', at) > at + 1 && email.IndexOf('.', at) < email.Length - 1
                ? email
                : string.Empty;
        }

        /// <summary>
        /// Pulls the NHS Number out of an outbound SystmOne request body
        /// (e.g. <c>&lt;NHSNumber&gt;9900000018&lt;/NHSNumber&gt;</c>).
        /// Null when the body has no ten-digit NHSNumber element.
        /// </summary>
        internal static string? ExtractRequestedNhsNumber(string? rawXml)
        {
            if (string.IsNullOrWhiteSpace(rawXml))
                return null;
            // Whitespace inside the element and any tag casing are accepted. "<nhsnumber>
            // 9900000018 </nhsnumber>" yields "9900000018". Nine or eleven digits do not match,
            // and only the first element is used.
            var match = Regex.Match(rawXml!, @"<NHSNumber>\s*([0-9]{10})\s*</NHSNumber>",
                RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>
        /// Resolves the ALTATEC DB code shared by every tracked ALTATEC instance. Returns false when no
        /// ALTATEC instance shows a code, or when the instances disagree.
        /// </summary>
        private bool TryGetAltatecDbCode(out int dbCode)
        {
            // The out value is 0 whenever false is returned, including when the instances
            // disagree.
            dbCode = 0;

            int? resolved = null;
            foreach (var pid in _activePids)
            {
                try
                {
                    using var proc = Process.GetProcessById(pid);
                    // Non-ALTATEC PIDs, and PIDs whose name is unrecognised (null), are skipped
                    // rather than counted as disagreeing.
                    if (InferClinicalSystemFromProcessName(proc.ProcessName) != ClinicalSystem.ALTATEC)
                        continue;

                    if (!TryGetAltatecOrgCodeForPid(pid, out var code))
                        continue;

                    // The first disagreement ends the scan. Two ALTATEC windows on different codes
                    // never yield a code.
                    if (resolved.HasValue && resolved.Value != code)
                        return false;

                    resolved = code;
                }
                catch
                {
                    // A PID that exits mid-scan is skipped. The result then reflects only the
                    // instances still readable.
                    continue;
                }
            }

            if (!resolved.HasValue)
                return false;

            dbCode = resolved.Value;
            return true;
        }

        /// <summary>
        /// Classifies a clinical-system host from its <c>ProcessName</c>. Returns null for an
        /// unrecognised process name — callers treat that as "cannot attribute, do not act".
        /// </summary>
        private static ClinicalSystem? InferClinicalSystemFromProcessName(string? processName)
        {
            if (string.IsNullOrEmpty(processName))
                return null;
            // ALTATEC is matched with Contains, so any process name containing PrivoFen counts. The
            // SystmOne names must match exactly, ignoring case.
            if (processName.Contains("PrivoFen", StringComparison.OrdinalIgnoreCase))
                return ClinicalSystem.ALTATEC;
            if (processName.Equals("javaw", StringComparison.OrdinalIgnoreCase)
                || processName.Equals("java", StringComparison.OrdinalIgnoreCase)
                || processName.Equals("SystmOne", StringComparison.OrdinalIgnoreCase))
                return ClinicalSystem.SystmOne;
            return null;
        }

        /// <summary>
        /// Classifies the first attributable clinical-system host among this machine's tracked
        /// instances by <c>ProcessName</c>. Returns null when no tracked PID is attributable.
        /// </summary>
        private ClinicalSystem? InferActiveClinicalSystemFromActivePids()
        {
            // The first attributable PID in enumeration order decides the result. With mixed
            // systems open, that choice depends on set order.
            foreach (var pid in _activePids)
            {
                try
                {
                    using var proc = Process.GetProcessById(pid);
                    var system = InferClinicalSystemFromProcessName(proc.ProcessName);
                    if (system.HasValue)
                        return system;
                }
                catch
                {
                    // PID may have exited between prune cycles — fall through to the next.
                }
            }
            return null;
        }

        /// <summary>
        /// Extracts the SystmOne organisation display name from the main window title of a
        /// SystmOne PID. Window titles look like:
        /// <c>"SystmOne 1.0 at Example Surgery - User Name"</c>.
        /// </summary>
        private bool TryGetSystmOneOrgNameForPid(int pid, out string orgName)
        {
            orgName = string.Empty;
            try
            {
                using var proc = Process.GetProcessById(pid);
                var title = proc.MainWindowTitle;
                if (string.IsNullOrEmpty(title))
                    return false;
                var atIdx = title.IndexOf(" at ", StringComparison.OrdinalIgnoreCase);
                if (atIdx < 0)
                    return false;
                // Adding 4 skips " at ". "SystmOne 1.0 at Example Surgery - User Name" gives a
                // rest of "Example Surgery - User Name" and a name of "Example Surgery". If no " -
                // " follows, the whole rest is used.
                var rest = title.Substring(atIdx + 4);
                var dashIdx = rest.IndexOf(" - ", StringComparison.OrdinalIgnoreCase);
                // A " - " at position 0 of the rest is not treated as the separator, because
                // dashIdx must be greater than 0.
                var name = dashIdx > 0 ? rest.Substring(0, dashIdx) : rest;
                orgName = name.Trim();
                return !string.IsNullOrEmpty(orgName);
            }
            catch
            {
                return false;
            }
        }

        private bool TryGetSystmOneOrgNameFromActivePids(out string orgName)
        {
            foreach (var pid in _activePids)
            {
                // The first PID with a parsable title wins. An ALTATEC title containing " at " would
                // also parse.
                if (TryGetSystmOneOrgNameForPid(pid, out orgName))
                    return true;
            }
            orgName = string.Empty;
            return false;
        }

        /// <summary>
        /// Extracts the ALTATEC DB code from a PID's main window title. ALTATEC Web titles embed
        /// <c>DB=10075</c> or <c>DB=10075*</c>, so the code is taken by regex match. Returns false
        /// when the title has no <c>DB=</c> token or the PID has exited.
        /// </summary>
        private bool TryGetAltatecOrgCodeForPid(int pid, out int dbCode)
        {
            dbCode = 0;
            try
            {
                using var proc = Process.GetProcessById(pid);
                var title = proc.MainWindowTitle;
                if (string.IsNullOrEmpty(title))
                    return false;
                var match = AltatecDbCodeRegex.Match(title);
                if (!match.Success)
                    return false;
                // int.TryParse returns false, with dbCode 0, for a token too large for an int.
                return int.TryParse(match.Groups[1].Value, out dbCode);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when ALTATEC is already initialised for <paramref name="dbCode"/> and activated;
        /// otherwise false — initialisation is driven by the explicit <c>ehr.altatec.bind</c> flow.
        /// </summary>
        private Task<bool> EnsureAltatecInitialisedAsync(int dbCode)
        {
            if (_altatecService is null)
            {
                _flow.Log("EnsureAltatecInitialisedAsync skipped: altatecService not injected");
                return Task.FromResult(false);
            }

            // Both conditions are required. A matching code whose settings are no longer activated
            // still reports not initialised.
            if (_altatecInitialisedCode == dbCode && _altatecService.Settings.IsActivated)
            {
                _flow.Log($"EnsureAltatecInitialisedAsync: ALTATEC already initialised for {dbCode}");
                return Task.FromResult(true);
            }

            // Auto-init is gated behind the explicit ehr.altatec.bind flow; the caller returns and
            // picks up the bound state later.
            _flow.Log($"EnsureAltatecInitialisedAsync: not initialised for {dbCode} — caller should bind via ehr.altatec.bind first");
            return Task.FromResult(false);
        }

        private async Task RefreshAltatecUserAndOrganisationAsync(bool fromExplicitBind = false)
        {
            if (_altatecService is null)
            {
                _flow.Log("skipped: altatecService not injected");
                return;
            }

            // Auto-init is gated behind the explicit ehr.altatec.bind flow. Guard the drift case: if
            // the ALTATEC org on screen no longer matches the bound code, do not write it into
            // SessionManager unless this refresh comes from an explicit bind.
            if (!_altatecInitialisedCode.HasValue)
            {
                _flow.Log("skipped: ALTATEC not yet initialised (will be driven by the ALTATEC bind / InjectAltatecSessionIdentifier)");
                return;
            }
            // The drift guard applies only when every ALTATEC window agrees on a code different from
            // the bound one. With no readable code, or windows that disagree, the refresh goes
            // ahead.
            if (TryGetAltatecDbCode(out var currentOnScreenCode) && currentOnScreenCode != _altatecInitialisedCode.Value)
            {
                if (!fromExplicitBind)
                {
                    _flow.Log($"skipped: ALTATEC bound to {_altatecInitialisedCode}, current org dbCode is {currentOnScreenCode} — awaiting user switch decision");
                    return;
                }
                // Explicit ehr.altatec.bind re-scraped the on-screen page precisely to reconcile this
                // drift the guard would otherwise hold — fall through to rebind + refresh.
                _flow.Log($"explicit-bind override: ALTATEC bound to {_altatecInitialisedCode}, current org dbCode is {currentOnScreenCode} — running refresh to reconcile");
            }

            BeginContextLookup("altatec GetOrganisation");
            try
            {
                _flow.Log("altatecService.GetOrganisation()");
                var orgResult = await _altatecService.GetOrganisation();
                _flow.Log("altatecService.GetOrganisation ← " + (orgResult.IsSuccess ? "success code=" + orgResult.Value?.NationalCode : $"failure: {orgResult.Error}"));
                // The lookup is ended before the success or failure is recorded, which matches the
                // ordering of the SystmOne path.
                EndContextLookup();
                if (orgResult.IsSuccess && orgResult.Value is { } organisation)
                {
                    SucceedContextLookup();
                    _flow.Log("→ SessionManager.UpdateOrganizationAsync, code=" + organisation.NationalCode);
                    await sm.UpdateOrganizationAsync(new ClinicalSystemOrganisation
                    {
                        Code = organisation.NationalCode,
                        Name = organisation.Name
                    }, ClinicalSystem.ALTATEC);
                }
                else
                {
                    FailContextLookup("altatec GetOrganisation failed: " + (orgResult.Error?.Message ?? "no error message"));
                }
            }
            catch (Exception ex)
            {
                EndContextLookup();
                FailContextLookup($"altatec GetOrganisation threw: {ex.GetType().Name}: {ex.Message}");
                throw;
            }

            _flow.Log("altatecService.GetCurrentUser()");
            // The user is fetched even when the organisation lookup failed, so a user can be
            // written without an organisation.
            var userResult = _altatecService.GetCurrentUser();
            _flow.Log("altatecService.GetCurrentUser ← " + (userResult.IsSuccess ? "success login=" + userResult.Value?.UserLoginName : $"failure: {userResult.Error}"));
            if (userResult.IsSuccess && userResult.Value is AltatecEntities.AltatecUser altatecUser)
            {
                var captured = altatecUser;
                TryParseAltatecDisplayName(captured.UserDisplayName, out var parsedTitle, out var parsedFirst, out var parsedLast);
                _flow.Log($"→ SessionManager.UpdateUserAsync, identifier={captured.UserLoginName}, parsed title='{parsedTitle}' first='{parsedFirst}' last='{parsedLast}' (raw display='{captured.UserDisplayName}')");
                await sm.UpdateUserAsync(new User
                {
                    Identifier = captured.UserLoginName,
                    Title = parsedTitle,
                    FirstName = parsedFirst,
                    LastName = parsedLast
                }, ClinicalSystem.ALTATEC);
            }
            else
            {
                FailContextLookup("altatec GetCurrentUser failed: " + (userResult.Error?.Message ?? "no error message"));
                // Only the user-not-resolved error counts as a clinician-absent answer. Other
                // errors are recorded only as a lookup failure.
                if (userResult.Error is AltatecUserNotResolvedError)
                    NoteClinicianAbsentAnswer("altatec GetCurrentUser: no logged-in ALTATEC user");
            }
        }

        /// <summary>
        /// ALTATEC hands <see cref="AltatecEntities.AltatecUser"/> a single <c>UserDisplayName</c> like
        /// <c>"Admin, David (A)"</c> (last,first with an optional parenthesised title/initial). The
        /// <c>User</c> entity wants those fields split out, so this does a best-effort parse: take
        /// a parenthesised part (not at the start) as the title, split on a comma for last vs
        /// first, and fall back to whitespace-split when there's no comma (e.g. <c>"David Admin"</c>).
        /// A single token lands in <c>FirstName</c> with Title/LastName blank.
        /// </summary>
        internal static void TryParseAltatecDisplayName(string? raw, out string title, out string firstName, out string lastName)
        {
            title = string.Empty;
            firstName = string.Empty;
            lastName = string.Empty;
            if (string.IsNullOrWhiteSpace(raw))
                return;

            var working = raw.Trim();

            // Pull out a parenthesised title or initial: "Admin, David (A)" → title "A".
            // A parenthesis at the very start is left in place.
            var openParen = working.IndexOf('(');
            var closeParen = working.IndexOf(')');
            // A parenthesis at index 0 is left in place, as is ")" found before "(". "Admin, David
            // (A)" gives the title "A" and the working text "Admin, David".
            if (openParen > 0 && closeParen > openParen)
            {
                title = working.Substring(openParen + 1, closeParen - openParen - 1).Trim();
                working = (working.Substring(0, openParen) + working.Substring(closeParen + 1)).Trim();
            }

            var commaIdx = working.IndexOf(',');
            // A comma at index 0 is not used as a separator, so ",David" falls through to the
            // whitespace split.
            if (commaIdx > 0)
            {
                // Only the surname is title-cased. The first name keeps its original casing.
                lastName = TitleCase(working.Substring(0, commaIdx).Trim());
                firstName = working.Substring(commaIdx + 1).Trim();
                return;
            }

            // No comma — split on whitespace. With two or more tokens, treat the final as last
            // and the rest as first (catches middle names without forcing them into a
            // middle-name field the User model doesn't have).
            var parts = working.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 1)
            {
                firstName = parts[0];
            }
            else if (parts.Length >= 2)
            {
                // "David Admin" gives first "David" and last "Admin". "Mary Ann Smith" gives first
                // "Mary Ann" and last "Smith".
                lastName = TitleCase(parts[^1]);
                firstName = string.Join(' ', parts[..^1]);
            }
        }

        private static string TitleCase(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
                return string.Empty;
            // ToTitleCase only uppercases the first letter of each "word" token; force the
            // remainder to lowercase first so "DENNIS" → "Dennis" rather than "DENNIS".
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(raw.ToLowerInvariant());
        }
    }
}
