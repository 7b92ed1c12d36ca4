using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.WebSockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Common;
using VelraTix.Core.Models;
using VelraTix.Altatec;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Core.Enums;
using VelraTix.ClinicalObserver;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SharedPlatformLibrary.PatientIdentity;
using VelraTix.SystmOne;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using Microsoft.Extensions.DependencyInjection;
using ClinicalSystem = VelraTix.ClinicalObserver.ClinicalSystem;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
   public partial class VelraTixWebViewModel : IDisposable
   {
      /// <summary>
      /// Pulls the currently-bound SystmOne patient via a demographics-only GetPatientRecord and pushes it into SessionManager.
      /// </summary>
      private async Task RefreshSystmOnePatientAsync()
      {
         string apiKey = cmgr.SystmOneApiKey ?? string.Empty;
         string deviceId = SystmOneDeviceId ?? string.Empty;

         if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(deviceId))
         {
            _flow.Log($"skipped: apiKey={(string.IsNullOrEmpty(apiKey) ? "<missing>" : "<set>")}, deviceId={(string.IsNullOrEmpty(deviceId) ? "<missing>" : "<set>")}");
            return;
         }

         // SuppressEventsNotification is set so that this read does not raise SystmOne events of
         // its own.
         S1Request s1Request = new S1Request
         {
            ApiKey = apiKey,
            DeviceId = deviceId,
            Function = "GetPatientRecord",
            SuppressEventsNotification = true,
            // Empty <Filter> with only <Demographics> requested = "current
            // patient" semantics (no Identity element passed) and registration
            // data only (Errands/Prescribing not requested).
            RawXmlParameters = "<Filter><Demographics></Demographics></Filter>"
         };

         _flow.Log("SendAsync → GetPatientRecord (demographics-only, current patient)");
         S1Response response = await s1.SendAsync(s1Request);
         _flow.Log($"SendAsync ← {(response.IsSuccess ? "success" : "failure: " + response.ErrorMessage)}");

         if (!response.IsSuccess)
         {
            // Only the "no open patient" failure clears the held patient. Any other failure
            // returns and keeps the current patient, so a transient API error never wipes the
            // session.
            if (IsSystmOneNoOpenPatient(response))
            {
               // No patient is open right now — drop the stale one.
               _flow.Log("SystmOne reports no open patient — clearing patient");
               // The API answer, poll key, empty-poll streak, grace timer and absence flag are all
               // reset together with the session patient. A later poll then starts from a clean
               // "no patient" state instead of a half-cleared one.
               _systmOneApiAnswer = PatientApiAnswer.NoPatient;
               _pollKeys.SystmOne = null;
               _systmOneEmptyPollStreak = 0;
               CancelPatientGraceTimer();
               _patientObservedAbsent = false;
               sm.ClearPatient();
               // The state is pushed so that the web interface sees the cleared patient straight
               // away.
               PushCurrentState("systmone-refresh:no-open-patient");
            }

            return;
         }

         string nhsNumber = response.GetValue<string>("//Identity/NHSNumber");
         string pseudoNumber = response.GetValue<string>("//Identity/PseudoNumber");
         string identityId = response.GetValue<string>("//Identity/StrategicReportingIdentifier");
         string firstName = response.GetValue<string>("//Demographics/FirstName");
         string lastName = response.GetValue<string>("//Demographics/Surname");

         // A response with no NHS number and no names carries no patient context. Returning here
         // leaves any existing patient and poll key untouched rather than storing a blank patient.
         if (string.IsNullOrEmpty(nhsNumber) && string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(lastName))
         {
            _flow.Log("parsed patient: <empty response — no patient context>");
            return;
         }

         // AddressLine1 from HouseName + HouseNumber + Road
         string houseName = response.GetValue<string>("//Demographics/Address/HouseName");
         string houseNumber = response.GetValue<string>("//Demographics/Address/HouseNumber");
         string road = response.GetValue<string>("//Demographics/Address/Road");
         string locality = response.GetValue<string>("//Demographics/Address/Locality");
         // Blank parts are dropped before joining. For example, HouseName empty, HouseNumber "12"
         // and Road "High St" give "12 High St", with no leading space.
         string addressLine1 = string.Join(" ", new[] { houseName, houseNumber, road }
             .Where(s => !string.IsNullOrWhiteSpace(s)));

         // Title, middle name and known-as name are stored as null, not empty or whitespace, so
         // the session patient and the presence log treat a blank field as absent.
         string title = NullIfEmpty(response.GetValue<string>("//Demographics/Title"));
         string middleName = NullIfEmpty(response.GetValue<string>("//Demographics/MiddleNames"));
         string preferredName = NullIfEmpty(response.GetValue<string>("//Demographics/KnownAs"));
         // SMS consent is a free-text value. The log prints it as it is, and it becomes true only
         // for a case-insensitive "Yes".
         string smsConsent = response.GetValue<string>("//Demographics/SMSConsent");

         // The poll key is set before the session update. It combines NHS number, pseudo number,
         // names and date of birth, so a patient without an NHS number still gets a key.
         _pollKeys.SystmOne = PatientPollKeys.SystmOneIdentityKey(
             nhsNumber,
             pseudoNumber,
             firstName,
             lastName,
             response.GetValue<string>("//Demographics/DateOfBirth"));
         // NEVER log patient-identifying values. Only record presence/absence.
         _flow.Log($"parsed patient: nhs={(string.IsNullOrEmpty(nhsNumber) ? "<null>" : "<set>")}, pseudo={(string.IsNullOrEmpty(pseudoNumber) ? "<null>" : "<set>")}, idNumber={(string.IsNullOrEmpty(identityId) ? "<null>" : "<set>")}, hasName={(!string.IsNullOrEmpty(firstName) || !string.IsNullOrEmpty(lastName))}, title={(title == null ? "<null>" : "<set>")}, middle={(middleName == null ? "<null>" : "<set>")}, knownAs={(preferredName == null ? "<null>" : "<set>")}, sms={smsConsent ?? "<null>"} → SessionManager.UpdatePatientAsync");

         await sm.UpdatePatientAsync(new Patient
         {
            NHSNumber = nhsNumber,
            PseudoNumber = string.IsNullOrEmpty(pseudoNumber) ? null : pseudoNumber,
            IdNumber = string.IsNullOrEmpty(identityId) ? null : identityId,
            Title = title,
            FirstName = firstName,
            MiddleName = middleName,
            LastName = lastName,
            PreferredName = preferredName,
            DateOfBirth = response.GetValue<string>("//Demographics/DateOfBirth"),
            Gender = response.GetValue<string>("//Demographics/Sex"),
            Ethnicity = NullIfEmpty(response.GetValue<string>("//Demographics/Ethnicity/Code/@Term")),
            Email = response.GetValue<string>("//Demographics/EmailAddress"),
            PhoneNumber = response.GetValue<string>("//Demographics/HomeTelephone")
                       ?? response.GetValue<string>("//Demographics/MobileTelephone")
                       ?? string.Empty,
            WorkNumber = response.GetValue<string>("//Demographics/WorkTelephone") ?? string.Empty,
            AlternateNumber = response.GetValue<string>("//Demographics/AlternateTelephone") ?? string.Empty,
            AddressLine1 = string.IsNullOrWhiteSpace(addressLine1) ? null : addressLine1,
            AddressLine2 = locality,
            City = response.GetValue<string>("//Demographics/Address/Town"),
            PostCode = response.GetValue<string>("//Demographics/Address/Postcode"),
            SmsConsent = string.Equals(smsConsent, "Yes", StringComparison.OrdinalIgnoreCase)
         });
      }

      /// <summary>
      /// Whitespace-only values count as empty here, unlike the plain IsNullOrEmpty checks used
      /// elsewhere in this file.
      /// </summary>
      private static string NullIfEmpty(string value)
          => string.IsNullOrWhiteSpace(value) ? null : value;

      /// <summary>
      /// True when a GetPatientRecord failure means "SystmOne has no patient record open" (no Identity supplied, no open patient) — the normal apparent state on first contract contact, not a genuine clinical-system failure.
      /// </summary>
      private static bool IsSystmOneNoOpenPatient(S1Response response)
      {
         if (response.IsSuccess)
         {
            return false;
         }

         // The match is by message text, case-insensitive. A null message is treated as empty so
         // that Contains never throws.
         string message = response.ErrorMessage ?? string.Empty;
         return message.Contains("no open patient record", StringComparison.OrdinalIgnoreCase)
             || message.Contains("No Identity element specified", StringComparison.OrdinalIgnoreCase);
      }

      private static string? RealNhsOrNull(string? nhs) => PatientPollKeys.RealNhsOrNull(nhs);

      /// <summary>
      /// Pulls the current Altatec patient via altatecService.GetCurrentPatient and pushes it into SessionManager.
      /// </summary>
      private async Task RefreshAltatecPatientAsync(bool fromExplicitBind = false, CancellationToken fetchDeadline = default)
      {
         // ALTATEC refreshes need the injected service and a completed initialisation. Without
         // either, the refresh is a no-op and the held patient stays as it is.
         if (_altatecService == null)
         {
            _flow.Log("skipped: altatecService not injected");
            return;
         }

         if (_altatecInitialisedCode == null)
         {
            // ALTATEC isn't initialised yet.
            _flow.Log("skipped: ALTATEC not yet initialised (will be driven by the ALTATEC bind / InjectAltatecSessionIdentifier)");
            return;
         }

         // When the organisation on screen differs from the one ALTATEC was initialised with, polling
         // must not pull a patient from the other organisation until the user has approved the
         // switch. If the current code cannot be read, the refresh proceeds.
         if (TryGetAltatecDbCode(out int currentDbCode) && currentDbCode != _altatecInitialisedCode)
         {
            // Explicit binds go through; polling refreshes stay approval-gated.
            if (!fromExplicitBind)
            {
               _flow.Log($"skipped: ALTATEC bound to {_altatecInitialisedCode}, current org dbCode is {currentDbCode} — awaiting user switch decision");
               return;
            }

            _flow.Log($"explicit-bind override: ALTATEC bound to {_altatecInitialisedCode}, current org dbCode is {currentDbCode} — running refresh to reconcile");
         }

         _flow.Log("altatecService.GetCurrentPatient()");
         Result<AltatecPatient> result = await _altatecService.GetCurrentPatient(fetchDeadline);
         _flow.Log($"altatecService.GetCurrentPatient ← {(result.IsSuccess ? "success nhs=" + (string.IsNullOrEmpty(result.Value?.NhsNumber) ? "<null>" : "<set>") : "failure: " + result.Error)}");
         if (result.IsSuccess)
         {
            AltatecPatient altatec = result.Value;
            if (altatec != null)
            {
               // A DbId of zero or less is treated as having no ALTATEC identity, so the poll key is
               // cleared rather than set to a meaningless number.
               _pollKeys.Altatec = altatec.DbId > 0 ? altatec.DbId : null;
               _flow.Log($"→ SessionManager.UpdatePatientAsync (title={(string.IsNullOrEmpty(altatec.Title) ? "<null>" : "<set>")}, middle={(string.IsNullOrEmpty(altatec.MiddleNames) ? "<null>" : "<set>")}, altatecDbId={altatec.DbId}, phone={(string.IsNullOrEmpty(altatec.HomeTelephone ?? altatec.Mobile) ? "<empty>" : "<set>")})");
               Patient patient = new Patient
               {
                  NHSNumber = altatec.NhsNumber,
                  AltatecDbId = altatec.DbId,
                  Title = altatec.Title,
                  MiddleName = altatec.MiddleNames,
                  FirstName = altatec.FirstName,
                  LastName = altatec.LastName,
                  DateOfBirth = altatec.DateOfBirth,
                  Gender = altatec.Sex,
                  Email = altatec.Email,
                  PhoneNumber = altatec.HomeTelephone ?? altatec.Mobile ?? string.Empty,
                  AddressLine1 = altatec.Address?.Street,
                  City = altatec.Address?.Town,
                  PostCode = altatec.Address?.PostCode
               };
               // The DbId is remembered only when it is positive, alongside the watcher patient id
               // derived from the same patient.
               if (altatec.DbId > 0)
               {
                  RememberAltatecPatientDbId(altatec.DbId, BuildWatcherPatient(patient)?.Id);
               }
               await sm.UpdatePatientAsync(patient, suppressEvent: false);
               return;
            }
         }

         // On a polling refresh a failure or a null patient leaves the held patient alone. Only an
         // explicit bind clears it.
         if (fromExplicitBind)
         {
            // The reconcile is honest: a failed refetch against the newly
            // bound instance means no patient is open there now. The previous
            // instance's patient block must not survive as current truth.
            _flow.Log("explicit-bind: GetCurrentPatient failed — clearing stale patient block to honestly reflect the newly-bound instance");
            _pollKeys.Altatec = null;
            ForgetAltatecPatientDbId("explicit bind to a different ALTATEC instance");
            // A failure to clear is logged and swallowed, so the explicit-bind path never throws
            // back to its caller.
            try
            {
               await sm.ClearPatientAsync();
            }
            catch (Exception ex)
            {
               _flow.Log($"explicit-bind: ClearPatientAsync threw: {ex.GetType().Name}: {ex.Message}");
            }
         }
      }

      private WatcherEventDto BuildAltatecInstanceChangeApprovalEvent(int currentCode, int newCode, string newRawOrgCode)
      {
         _flow.Log($"reasonCode: ALTATEC_INSTANCE_CHANGE_REQUIRES_APPROVAL (currentCode={currentCode}, newCode={newCode})");
         // The codes are sent as strings in the extras. The raw organisation code travels as given
         // so that the interface can act on the switch.
         Dictionary<string, object?> extras = new()
         {
            ["currentCode"] = currentCode.ToString(),
            ["newCode"] = newCode.ToString(),
            ["newRawOrgCode"] = newRawOrgCode
         };
         WatcherOptionDto[] options = new[]
         {
            new WatcherOptionDto("altatec-switch", "Switch organisation", "switch-patient", "primary"),
            new WatcherOptionDto("altatec-stay", "Stay (decide later)", "dismiss", "ghost")
         };
         // The sequence is taken with Interlocked.Increment, so events built from different
         // threads still get distinct, increasing numbers.
         WatcherEventDto dto = new(
             EventId: Guid.NewGuid().ToString("N"),
             SequenceNumber: Interlocked.Increment(ref _sequence),
             Timestamp: DateTime.UtcNow.ToString("O"),
             EventType: "ALTATEC_INSTANCE_CHANGE_REQUIRES_APPROVAL",
             ClinicalSystem: "ALTATEC",
             PreviousPatientId: null,
             CurrentPatientId: CurrentFramePatient(Core.Enums.ClinicalSystem.ALTATEC).Patient?.NHSNumber,
             ActiveActionId: null,
             ActionPatientId: null,
             IsActionPatientStillCurrent: null,
             ReasonCode: "ALTATEC_INSTANCE_CHANGE_REQUIRES_APPROVAL",
             RecommendedMode: "RESOLVE_AMBIGUITY",
             AllowedActions: new WatcherAllowedActionsDto(false, false, false, false),
             Headline: "Switch to a different ALTATEC organisation?",
             Body: $"You're currently connected to ALTATEC organisation {currentCode}. A different organisation ({newCode}) is now active. Switching will reconnect the bridge — confirm when you're ready.",
             Options: options,
             Extras: extras);
         return dto;
      }

      private WatcherEventDto BuildMultipleClinicalSystemsEvent()
      {
         _flow.Log($"reasonCode: MULTIPLE_CLINICAL_SYSTEMS (active PIDs = [{string.Join(",", _activePids)}])");
         List<Dictionary<string, object?>> instanceList = new();
         // One entry is made per active PID. The window title and the ALTATEC organisation fields are
         // added only when they can be read, so an entry may hold just the PID.
         foreach (int pid in _activePids)
         {
            Dictionary<string, object?> mapEntry = new() { ["pid"] = pid };
            // Process.GetProcessById throws when the process has exited, and the entry is then
            // kept without a title.
            try
            {
               using Process p = Process.GetProcessById(pid);
               mapEntry["windowTitle"] = p.MainWindowTitle;
            }
            catch
            {
               // PID may have died in the gap — skip silently.
            }
            if (ActiveClinicalSystem == Core.Enums.ClinicalSystem.ALTATEC && TryGetAltatecOrgCodeForPid(pid, out int pidDbCode))
            {
               mapEntry["dbCode"] = pidDbCode;
               // The entry is bound only when ALTATEC has been initialised and its code equals this
               // PID's organisation code.
               mapEntry["isBound"] = _altatecInitialisedCode.HasValue && _altatecInitialisedCode.Value == pidDbCode;
            }
            instanceList.Add(mapEntry);
         }
         Dictionary<string, object?> extras = new()
         {
            ["instances"] = instanceList,
            ["currentSession"] = new Dictionary<string, object?>
            {
               ["userIdentifier"] = sm.CurrentUser?.Identifier,
               ["userDisplayName"] = sm.CurrentUser?.FullName,
               ["orgCode"] = sm.CurrentOrganization?.Code,
               ["orgName"] = sm.CurrentOrganization?.Name,
               ["patientNhsNumber"] = sm.CurrentPatient?.NHSNumber,
               ["patientFullName"] = sm.CurrentPatient?.FullName,
               ["altatecBoundDbCode"] = _altatecInitialisedCode
            }
         };
         return BuildEvent(
             "MULTIPLE_CLINICAL_SYSTEMS",
             "WARN",
             false,
             "Multiple clinical system instances detected.",
             "VelraTix can only track one instance at a time. Patient information may not match the window you're looking at.",
             null,
             extras);
      }

      private WatcherEventDto BuildDetachedOrWaitingEvent(HostPresence presence, ColdPathEvent choice)
      {
         (string type, string severity)? wire = ColdPath.Wire(choice);
         // ColdPath.Wire gives no wire pair for some choices. In that case no event is built and
         // null is returned, which callers must allow for.
         if (!wire.HasValue)
         {
            _flow.Log($"cold-path: no event (presence {presence.State}, {presence.Reason}, patient held={sm.CurrentPatient != null}); the frame says so");
            return null;
         }

         (string type, string severity) = wire.Value;
         _flow.Log($"cold-path reasonCode: {type}, {severity} ({choice}: presence {presence.State}, {presence.Reason})");
         // Any active system other than SystmOne is named "ALTATEC" in the wording.
         string clinicalSystemName = ActiveClinicalSystem == Core.Enums.ClinicalSystem.SystmOne ? "SystmOne" : "ALTATEC";
         return choice switch
         {
            ColdPathEvent.SignedOut => BuildEvent(type, severity, false, "No clinical system session detected.", "VelraTix is waiting for a clinician to log in.", null, PresenceExtras(presence)),
            ColdPathEvent.LockBanner => BuildEvent(type, severity, false, "Record not open.", presence.Reason == "workstation-locked" ? "The computer is locked. Unlock it and open a record to continue." : 
               $"Nothing has been typed or clicked for a while, so {clinicalSystemName} may have locked itself. Unlock {clinicalSystemName} and open a record to continue."
               , null, PresenceExtras(presence)),
            ColdPathEvent.LockLifted => BuildEvent(type, severity, false, $"Reading {clinicalSystemName}.", null, null, PresenceExtras(presence)) with
            {
               Options = Array.Empty<WatcherOptionDto>(),
            },
            _ => BuildEvent(type, severity, false, "VelraTix Universal", "Standalone features are available."),
         };
      }

      /// <summary>The presence the frame carries only when there IS one to state (a value identical to the default is not "presence", it's absence).</summary>
      private static Dictionary<string, object?> PresenceExtras(HostPresence presence) =>
          new() { ["presence"] = presence.State, ["presenceReason"] = presence.Reason };

      // ---------------------------------------------------------------
      // host presence — the distinction this bridge makes of itself and of
      // nobody else, and the other half of “no record open”: the same line,
      // but blamed on the computer rather than on the clinician.
      // ---------------------------------------------------------------

      /// <summary>The equations over everything observed, read once, not per concern.</summary>
      private HostPresence CurrentPresence()
      {
         bool hasUser = sm.HasUser;
         // An organisation counts only when there is also a user. Signed-in status and whether a
         // contact is held both depend on that.
         bool hasOrganization = hasUser && sm.HasOrganization;
         PatientApiAnswer apiAnswer = ActiveApiAnswer();
         return HostPresence.Resolve(new HostPresenceInputs(
             IsClinicalSystemRunning(),
             hasOrganization,
             hasOrganization && CurrentFramePatient().Patient != null,
             _workstationLocked,
             _inputClock.SinceLastInput(),
             _clinicianAbsentAnswer,
             _contextLookupFailure != null,
             apiAnswer.Kind == PatientApiAnswerKind.Quiet));
      }

      /// <summary>Taught is enough, and so is the observer's word for it — the two are not the same word, and neither may confirm the other.</summary>
      private bool IsClinicalSystemRunning() => sm.HasUser || (_clinicalSystemProcessDetected && (_clinicalObserver == null || _clinicalObserver.Instances.Count > 0));

      /// <summary>What the currently-observed clinical system's API has answered about the open patient — nothing, when it is an observer who is watching rather than an API held open to ask.</summary>
      private PatientApiAnswer ActiveApiAnswer() => ActiveClinicalSystem switch
      {
         Core.Enums.ClinicalSystem.SystmOne => _systmOneApiAnswer,
         Core.Enums.ClinicalSystem.ALTATEC => _altatecApiAnswer,
         _ => PatientApiAnswer.NotAsked,
      };

      /// <summary>What each source of patient data currently says, side by side — the clue the bridge holds, NOT a verdict about who is open.</summary>
      private PatientEvidenceDto BuildPatientEvidence(Patient patient)
      {
         ClinicalSystem? system = ActiveClinicalSystem switch
         {
            Core.Enums.ClinicalSystem.SystmOne => ClinicalSystem.SystmOne,
            Core.Enums.ClinicalSystem.ALTATEC => ClinicalSystem.Altatec,
            _ => null,
         };
         // With no ALTATEC or SystmOne system active there is no evidence, and null is returned.
         if (!system.HasValue)
         {
            return null;
         }

         PatientNames context = patient == null ? null : new PatientNames(patient.NHSNumber, patient.LastName, patient.FirstName, PatientNameMatch.ParseDateOfBirth(patient.DateOfBirth));
         // The institution the UI is showing — the same number the API poll keys on, named rather than passed positionally.
         int? institutionId = system == ClinicalSystem.Altatec ? AltatecDbIdOnScreen() : null;
         (bool? present, PatientNames banner) = BannerReading(system.Value);
         string api = PatientEvidence.ApiClue(ActiveApiAnswer(), context, institutionId);
         string bannerClue = PatientEvidence.BannerClue(present, banner, context);
         return new PatientEvidenceDto(api, bannerClue, PatientEvidence.Agreement(patient != null, api, bannerClue));
      }

      /// <summary>What the INSTANCE WE MEAN says about the patient — a direct reading of what its world reports, present (with the patient's names) or absent.</summary>
      private (bool? present, PatientNames banner) BannerReading(ClinicalSystem system)
      {
         if (_clinicalObserver == null)
         {
            return (null, null);
         }

         // PREFER THE INSTANCE VELRATIX IS BOUND TO; otherwise the single instance of this system, if there is exactly one.
         ClinicalSystemInstance instance = _clinicalObserver.Active;
         // If the bound instance is missing or belongs to another system, the code falls back to
         // the one instance of this system. With none, or with more than one, there is no reading.
         if (instance == null || instance.System != system)
         {
            List<ClinicalSystemInstance> ours = [.. _clinicalObserver.Instances.Where(i => i.System == system)];
            instance = ours != null && ours.Count == 1 ? ours[0] : null;
         }

         if (instance == null)
         {
            return (null, null);
         }

         switch (instance.PatientPresence)
         {
            case PatientPresence.Present:
            {
               // A patient with neither NHS number nor surname carries no names.
               PatientObservation patient = instance.Patient;
               // A patient whose NHS number and surname are both blank gives a presence of true
               // with no names.
               PatientNames patientNames = patient == null || (string.IsNullOrWhiteSpace(patient.NhsNumber) && string.IsNullOrWhiteSpace(patient.Surname)) ? null : new PatientNames(patient.NhsNumber, patient.Surname, patient.Forenames, patient.DateOfBirth);
               return (true, patientNames);
            }
            case PatientPresence.Absent:
               return (false, null);
            default:
               return (null, null);
         }
      }

      /// <summary>The rendered line in one word, because that is the thing the ear waits on — EVIDENCE INCLUDED, when a frame is to carry any, because two kinds of word for saying the same line mean two states.</summary>
      private static string PresenceKey(HostPresence presence, PatientEvidenceDto evidence, bool framePatient)
      {
         // Agreement is part of the key only while a frame patient is held. Without one, only
         // "disagree" is kept, so other evidence changes do not cause a push.
         string agreement = framePatient ? evidence?.Agreement : evidence?.Agreement == "disagree" ? "disagree" : "-";
         return $"{presence.State}/{presence.Reason}/{agreement}";
      }

      private void PushIfPresenceChanged()
      {
         // Nothing is compared until a presence has first been stated elsewhere. Until then this
         // method never pushes.
         if (_lastStatedPresence == null)
         {
            return;
         }

         Patient held = CurrentFramePatient().Patient;
         string key = PresenceKey(CurrentPresence(), BuildPatientEvidence(held), held != null);
         // The state is pushed only when the key text changes, which keeps repeated polls with the
         // same presence quiet.
         if (key != _lastStatedPresence)
         {
            _flow.Log($"[presence] {_lastStatedPresence} → {key}");
            _lastStatedPresence = key;
            PushCurrentState("presence-changed");
         }
      }

      /// <summary>Locking the workstation changes what can be observed even for a clinician logged into a running, responsive system — the ONE signal that makes "presumed absent" finally true.</summary>
      private void OnSessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e)
      {
         // Session switch reasons other than lock and unlock keep the current lock flag, so they
         // fall through as no change.
         bool locked =
            e.Reason switch
            {
               Microsoft.Win32.SessionSwitchReason.SessionLock => true,
               Microsoft.Win32.SessionSwitchReason.SessionUnlock => false,
               _ => _workstationLocked,
            };
         // A repeated lock or unlock event is ignored, so each real change pushes one state
         // update.
         if (locked == _workstationLocked)
         {
            return;
         }

         _workstationLocked = locked;
         _flow.Log($"[presence] workstation {(locked ? "locked" : "unlocked")}");
         PushCurrentState(locked ? "workstation-locked" : "workstation-unlocked");
      }

      private WatcherEventDto BuildAltatecActivationRequiredEvent()
      {
         _flow.Log("watcher event reasonCode: ALTATEC_ACTIVATION_REQUIRED (InitializeWithId → AltatecActivationRequiredError)");
         WatcherOptionDto[] options = new[]
         {
            new WatcherOptionDto("activate", "Activate", "activate", "primary"),
            new WatcherOptionDto("dismiss", "Dismiss", "dismiss", "ghost")
         };
         return BuildEvent(
             "ALTATEC_ACTIVATION_REQUIRED",
             "WARN",
             false,
             "ALTATEC activation needed",
             "Enter your EMAS Partner-API username and password to activate VelraTix for this account.",
             options);
      }
   }
}
