using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using VelraTix.Core.Common;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.ClinicalObserver;
using VelraTix.Altatec.Contracts;
using VelraTix.AIService;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SharedPlatformLibrary.PatientIdentity;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel
    {
        /// <summary>
        /// Starts the 3-second ALTATEC patient poll on the UI dispatcher. A second call while the
        /// timer exists does nothing, so it never runs twice. With no dispatcher yet it only logs,
        /// and a later call can still start it.
        /// </summary>
        private void StartAltatecPatientPoll()
        {
            if (_altatecPatientPollTimer is not null) return;
            if (_dispatcher is null)
            {
                _flow.Log(
                    "[altatec-poll] dispatcher not yet available — poll not started");
                return;
            }

            // Background priority lets input and rendering run ahead of the poll tick. The timer
            // is bound to _dispatcher, so every tick runs on that thread and the fields below need
            // no locking.
            _altatecPatientPollTimer = new DispatcherTimer(
                DispatcherPriority.Background,
                _dispatcher)
            {
                Interval = TimeSpan.FromSeconds(3),
            };
            _altatecPatientPollTimer.Tick += OnAltatecPatientPollTick;
            _altatecPatientPollTimer.Start();
            _flow.Log(
                "[altatec-poll] started (3s) — OCR-independent ALTATEC patient detection");
        }

        /// <summary>
        /// Safe to call when the poll never started. Even then the per-bind ALTATEC state is still
        /// reset below.
        /// </summary>
        private void StopAltatecPatientPoll()
        {
            if (_altatecPatientPollTimer is not null)
            {
                _altatecPatientPollTimer.Stop();
                _altatecPatientPollTimer.Tick -= OnAltatecPatientPollTick;
                _altatecPatientPollTimer = null;
                _flow.Log("[altatec-poll] stopped");
            }

            // Forget the last reported dbid too. A fresh bind must re-point
            // the tracker at whatever ALTATEC has open then. Left in place, the
            // old value could swallow a clinic's first real patient fetch.
            _pollKeys.Altatec = null;
            // Both streaks go back to zero so a new bind needs its own two empty polls before a
            // close, and its quiet log starts over at 1.
            _altatecEmptyPollStreak = 0;
            _altatecQuietPollStreak = 0;
            _altatecApiAnswer = PatientApiAnswer.NotAsked;

            // Forget a dead switch. A new bind is a brand-new conversation:
            // the next dbid starts from a clean slate rather than being
            // inherited from the bind that just ended.
            _altatecSwitchCatchUp.Clear();
        }

        /// <summary>
        /// async void because it is a timer handler. The catch below keeps an exception from
        /// reaching the dispatcher.
        /// </summary>
        private async void OnAltatecPatientPollTick(object? sender, EventArgs e)
        {
            // Presence reporting must never be queued behind -- or skipped by --
            // the ALTATEC API poll below, so a reporting pass runs on every tick
            // regardless of what the API poll is doing.
            PushIfPresenceChanged();

            // A DispatcherTimer keeps ticking while an earlier awaited poll is still pending. This
            // flag lets only one poll run at a time; later ticks skip it but still report presence
            // above.
            if (_altatecPollInFlight) return;
            if (!_altatecBound) return;
            if (ActiveClinicalSystem != VelraTix.Core.Enums.ClinicalSystem.ALTATEC) return;
            _altatecPollInFlight = true;
            try
            {
                await PollAltatecPatientPresenceAsync();
            }
            catch (Exception ex)
            {
                _flow.Log($"[altatec-poll] tick threw: {ex.GetType().Name}: {ex.Message}");
            }
            finally
            {
                // Cleared in finally so a poll that throws or is cancelled cannot leave every
                // later tick skipping the poll.
                _altatecPollInFlight = false;
            }
        }

        private async Task PollAltatecPatientPresenceAsync()
        {
            // No ALTATEC client or no initialised database code means there is nothing to ask about,
            // so the tick does nothing.
            if (_altatecService is null || _altatecInitialisedCode is null) return;

            // A fetch may still be on the wire from the poll before this one,
            // and could finish while we are waiting for our own answer. When the
            // database ALTATEC has open is no longer the one we initialised on,
            // that fetch has overtaken us: resolving IT would re-record the
            // patient we are trying to leave and switch this session back onto
            // them. Stand down and measure again.
            if (TryGetAltatecDbCode(out int altatecDbCodeAtStart)
                && altatecDbCodeAtStart != _altatecInitialisedCode.Value)
            {
                return;
            }

            // Each fetch runs under its own deadline, never extended for retries.
            using var idDeadline = new CancellationTokenSource(AltatecPollIdDeadline);
            // If the deadline runs out the result comes back as a failure, not an exception. The
            // close-versus-quiet check below then sorts it out.
            Result<int> result = await _altatecService.GetCurrentPatientId(idDeadline.Token);
            if (result.IsSuccess)
            {
                // Reset the empty-streak whenever we get a non-empty answer.
                _altatecEmptyPollStreak = 0;
                _altatecQuietPollStreak = 0;
                int dbid = result.Value;
                _altatecApiAnswer = new PatientApiAnswer(PatientApiAnswerKind.Patient, dbid, null);

                // FIRST: is the database we just asked actually about the
                // database we are bound to and show? The answer may have been a
                // fetch that started before a switch and only finished now.
                // Either way the dbid it carries may not be the one this
                // session points at, and re-recording it would hijack the
                // session back onto the patient we are trying to leave.
                AltatecPollStep step = _altatecSwitchCatchUp.Next(dbid, AltatecDbIdOnScreen());
                // The step depends on whether dbid is the id shown now and whether a retry is due.
                // So the on-screen id is read after the fetch returns, not before it starts.
                switch (step)
                {
                    case AltatecPollStep.OnScreen:
                        // The open ALTATEC database is the one the session is already
                        // showing. Refreshing it would turn a 3-second poll into
                        // a 3-second hammering of the same record, so the poll
                        // only watches for a change.
                        _pollKeys.Altatec = dbid;
                        // The patient was thought gone, but ALTATEC reports it open again. Cancelling
                        // the grace timer here stops a live patient from being cleared 30 seconds
                        // later.
                        if (_patientObservedAbsent)
                        {
                            CancelPatientGraceTimer();
                            _patientObservedAbsent = false;
                            _flow.Log(
                                $"[altatec-poll] dbid={dbid} still open per ALTATEC; cancelled the blank-banner clear");
                            PushCurrentState("altatec-poll:patient-still-open");
                        }
                        // Stores the dbid again if it was retained or dropped, so the record stays
                        // linked without a new fetch.
                        if (_altatecPatientDbId is not { Live: true })
                        {
                            RememberAltatecPatientDbId(dbid, CurrentPatientIdentity());
                            _flow.Log(
                                $"[altatec-poll] re-acquired dbid={dbid} silently — no clinician action needed");
                        }
                        break;

                    case AltatecPollStep.WaitToRetry:
                        // Already chasing a dbid that is not on screen, and its
                        // retry has not come round yet. This is deliberate rather
                        // than a failure: it keeps one failed fetch from being
                        // repeated on every tick.
                        break;

                    // Any other step means the open dbid differs from the one on screen and a
                    // fetch is due now.
                    default:
                        _flow.Log(
                            $"[altatec-poll] open patient is not on screen " +
                            $"(dbid {_pollKeys.Altatec?.ToString() ?? "<none>"} → {dbid}); refreshing");

                        // The patient is about to land. On the first attempt, an
                        // absence still remembered must not run down unopposed
                        // over a fetch that is still going.
                        if (_altatecSwitchCatchUp.IsFirstAttempt)
                        {
                            CancelPatientGraceTimer();
                            _patientObservedAbsent = false;
                        }

                        // The fetch deadline comes from the catch-up tracker and is separate from
                        // the id deadline above. The using block disposes it as soon as the
                        // refresh returns.
                        using (var fetchDeadline = new CancellationTokenSource(_altatecSwitchCatchUp.FetchDeadline))
                        {
                            await RefreshAltatecPatientAsync(fromExplicitBind: false, fetchDeadline: fetchDeadline.Token);
                        }
                        // A positive result is the number of 3-second ticks until the next try, so
                        // 2 is logged as "retrying in 6s". Zero or less means nothing is logged.
                        int finishedStep = _altatecSwitchCatchUp.FetchFinished(dbid, AltatecDbIdOnScreen());
                        if (finishedStep > 0)
                        {
                            _flow.Log(
                                $"[altatec-poll] dbid={dbid} not on screen after refresh " +
                                  $"(attempt {_altatecSwitchCatchUp.Failures}); retrying in {finishedStep * 3}s");
                        }
                        PushCurrentState("altatec-poll:patient-changed");
                        break;
                }
                return;
            }

            // Two things turn ALTATEC's API off, and they must not be confused:
            //
            //   * A GENUINE close -- ALTATEC answers that no patient is open. The
            //     poll treats it as an absence, debounced, and starts the
            //     grace clock before the patient is cleared.
            //
            //   * A MOMENTARY failure, above all a DEADLINE. An answer that
            //     takes longer -- or a machine too busy to give one -- comes
            //     back blank without anything having closed, so what is on
            //     screen is kept.
            var failureMessage = result.Error?.Message;
            // Only an answer that counts as a real close clears the patient. Any other failure, a
            // deadline included, keeps what is on screen.
            if (AltatecSwitchCatchUp.CountsAsClose(failureMessage, AltatecBannerSaysNoPatient()))
            {
                _altatecApiAnswer = PatientApiAnswer.NoPatient;
                _altatecQuietPollStreak = 0;
                HandleAltatecPollPatientAbsent();
            }
            else
            {
                // ALTATEC answered, just not with a patient. The last known answer
                // is the right one to report, but it is worth saying out loud
                // that the poll is current.
                _altatecApiAnswer = PatientApiAnswer.Quiet;
                _altatecQuietPollStreak++;
                // Logs the 1st quiet poll and then every 20th (20, 40, ...). At 3 s a tick that is
                // about once a minute while ALTATEC stays quiet.
                if (_altatecQuietPollStreak == 1 || _altatecQuietPollStreak % 20 == 0)
                {
                    _flow.Log(
                        $"[altatec-poll] ALTATEC quiet ({_altatecQuietPollStreak} in a row: {result.Error?.Message}); keeping what is on screen");
                }
            }
        }

        /// <summary>
        /// The database id currently on screen, for deciding whether a poll's
        /// answer is about it. A frozen patient is the one the viewer is actually
        /// showing; otherwise the active patient carries it, and failing that the
        /// id remembered for that patient. With no active patient there is none.
        /// </summary>
        private int? AltatecDbIdOnScreen()
        {
            // While the patient is frozen, the poll key stands for what the viewer shows. The
            // active patient may already have moved on.
            if (sm.IsPatientFrozen) return _pollKeys.Altatec;
            var current = sm.CurrentPatient;
            if (current is null) return null;
            if (current.AltatecDbId is int carried) return carried;
            return AltatecPatientDbIdForCurrentPatient;
        }

        /// <summary>
        /// Whether the Clinical Observer sees at least one ALTATEC instance and
        /// every one of them reports that no patient is open.
        /// </summary>
        private bool AltatecBannerSaysNoPatient()
        {
            if (_clinicalObserver is null) return false;
            var altatec = _clinicalObserver.Instances
                .Where(instance => instance.System == VelraTix.ClinicalObserver.ClinicalSystem.Altatec)
                .ToList();
            // With no ALTATEC instance seen this returns false, so a missing observer never counts as
            // "no patient".
            return altatec.Count > 0 && altatec.All(instance => instance.PatientPresence == VelraTix.ClinicalObserver.PatientPresence.Absent);
        }

        /// <summary>
        /// Handles a poll that found no ALTATEC patient. The close is debounced:
        /// only the second empty poll in a row forgets the patient and starts
        /// the grace timer.
        /// </summary>
        private void HandleAltatecPollPatientAbsent()
        {
            // Returns when there is no patient to close or an absence is already in progress. Then
            // the streak does not grow and the grace timer is not restarted.
            if (AltatecSwitchCatchUp.NothingToClose(_patientObservedAbsent, sm.CurrentPatient is not null)) return;

            _altatecEmptyPollStreak++;
            // Debounce: the first empty poll only logs. At 3 s a tick, a real close is acted on
            // after about 6 seconds.
            if (_altatecEmptyPollStreak < 2)
            {
                _flow.Log(
                    $"[altatec-poll] no-patient streak={_altatecEmptyPollStreak} — debouncing before close");
                return;
            }

            _flow.Log(
                "[altatec-poll] patient closed (no patient selected, debounced) — starting grace timer");
            _altatecEmptyPollStreak = 0;

            // The patient is gone, not paused, so the session must release its
            // hold on the ALTATEC patient. The grace timer stays behind as cover
            // while ALTATEC is momentarily unreadable.
            _pollKeys.Altatec = null;
            sm.ForgetPatientOf(VelraTix.Core.Enums.ClinicalSystem.ALTATEC);
            // Runs before the grace timer starts, so the dbid is dealt with at once. The on-screen
            // clear waits up to 30 seconds.
            RetainAltatecPatientDbId("ALTATEC patient closed (debounced)");
            StartPatientGraceTimer();
            PushCurrentState("altatec-poll:patient-absent");
        }

        /// <summary>
        /// Marks the patient as seen absent and starts the 30-second clear. Cancelling first means
        /// a repeat call restarts the countdown and never leaves two timers.
        /// </summary>
        private void StartPatientGraceTimer()
        {
            CancelPatientGraceTimer();
            _patientObservedAbsent = true;

            // The absent flag stays set even with no timer. A later poll that finds the patient
            // again still resets it.
            if (_dispatcher is null)
            {
                _flow.Log(
                    "[grace] dispatcher not yet available — Stale flag set, timer skipped");
                return;
            }

            _patientGraceTimer = new DispatcherTimer(DispatcherPriority.Normal, _dispatcher)
            {
                Interval = TimeSpan.FromSeconds(30),
            };
            _patientGraceTimer.Tick += OnPatientGraceTimerTick;
            _patientGraceTimer.Start();
        }

        /// <summary>
        /// Clears the session's active patient when a bind to another system
        /// replaces it.
        /// <para>
        /// First, an ALTATEC dbid is forgotten whenever the bind is not to ALTATEC:
        /// it must never be reported under another system.
        /// </para>
        /// <para>
        /// Second, the patient on screen is cleared only when it belongs to a
        /// system other than the one binding, and only if it has not been
        /// replaced, frozen or had a newer patient staged behind it meanwhile.
        /// </para>
        /// </summary>
        private void ClearOtherSystemsPatientOnBind(
            VelraTix.Core.Enums.ClinicalSystem bindingSystem,
            ClinicalSystemResolution before,
            string logTag)
        {
            if (bindingSystem != VelraTix.Core.Enums.ClinicalSystem.ALTATEC)
            {
                ForgetAltatecPatientDbId(
                    $"{logTag}: bound {bindingSystem} (an ALTATEC dbid must never be reported under another system)");
            }

            var current = sm.CurrentPatient;
            if (current is null) return;

            var owner = BindSwitchPatient.OwnerOf(current);
            if (!BindSwitchPatient.ShouldClear(bindingSystem, before, owner))
            {
                return;
            }

            // Clears only if current is still the patient on screen. A swap, freeze or newer
            // staged patient from another path wins, and is left for the bind's refresh.
            if (!sm.TryClearPatientIfUnchanged(current, current.ProactiveCareLoad))
            {
                _flow.Log(
                    $"[{logTag}] patient on screen belongs to {owner ?? before.System}, "
                    + $"but it was replaced, frozen or has a newer patient staged behind it, "
                    + $"so it is left to the bind's refresh");
                return;
            }

            // Once the patient is cleared, any pending grace clear is moot. Cancelling stops it
            // firing later against whatever the new bind loads.
            CancelPatientGraceTimer();
            _patientObservedAbsent = false;
            // The SystmOne poll key is reset here so the next SystmOne patient is treated as new
            // rather than one already seen.
            _pollKeys.SystmOne = null;

            _flow.Log(
                $"[{logTag}] cleared the patient on screen: it belongs to {owner ?? before.System}, "
                + $"not {bindingSystem}");
        }

        private void CancelPatientGraceTimer()
        {
            if (_patientGraceTimer is not null)
            {
                _patientGraceTimer.Stop();
                _patientGraceTimer.Tick -= OnPatientGraceTimerTick;
                _patientGraceTimer = null;
            }
        }

        /// <summary>
        /// Cancels the timer first so it fires only once. The state push runs even if
        /// ClearPatientAsync throws, so the page always gets an update after the grace ends.
        /// </summary>
        private async void OnPatientGraceTimerTick(object? sender, EventArgs? e)
        {
            CancelPatientGraceTimer();
            _patientObservedAbsent = false;
            _flow.Log(
                "[grace] expired — sessionManager.ClearPatientAsync, then PushCurrentState(no patient)");
            try
            {
                await sm.ClearPatientAsync();
            }
            catch (Exception ex)
            {
                _flow.Log($"[grace] ClearPatientAsync threw: {ex.GetType().Name}: {ex.Message}");
            }
            PushCurrentState("grace-timer-clear");
        }

        private void OnAltatecTransportLost(object? sender, Exception ex)
        {
            // Reset state here so the events emitted next don't flow through
            // stale-bound code paths.
            _flow.Log(
                $"[ehr:altatec] TransportLost received from AltatecService — {ex.GetType().Name}: {ex.Message}. "
                + "Clearing _altatecBound and _altatecInitialisedCode.");

            // Both are reset before any push, so the next poll tick finds _altatecBound false and
            // stops early.
            _altatecBound = false;
            _altatecInitialisedCode = null;

            // Only clear the override when it's actually ALTATEC — leaves SystmOne's
            // override (and any future system's) intact.
            if (_explicitBoundSystem == VelraTix.Core.Enums.ClinicalSystem.ALTATEC)
            {
                _explicitBoundSystem = null;
            }

            // The connection is gone and the patient with it. The database id
            // belongs to that session and no other: carried forward, it lands on
            // whichever patient is open after the next bind.
            ForgetAltatecPatientDbId("ALTATEC transport lost");

            PushCurrentState("altatec-transport-lost");
        }

        private void OnExternalReferralCompleted(object? sender, ExternalReferralCompletedEventArgs e)
        {
            _flow.Log(
                $"[refer:external] Completed: listingId={e.Listing.Id}, " +
                $"title='{e.Listing.Title}', provider='{e.Listing.OrganizationName}' " +
                 $"→ Post refer:external:completed");
            Post("refer:external:completed", new
            {
                id = e.Listing.Id,
                title = e.Listing.Title,
                providerName = e.Listing.OrganizationName,
            });
        }

        private void OnExternalReferralCancelled(object? sender, ExternalReferralCancelledEventArgs e)
        {
            _flow.Log(
                $"[refer:external] Cancelled: listingId={e.Listing.Id}, " +
                $"title='{e.Listing.Title}', provider='{e.Listing.OrganizationName}' " +
                 $"→ Post refer:external:cancelled");
            Post("refer:external:cancelled", new
            {
                id = e.Listing.Id,
                title = e.Listing.Title,
                providerName = e.Listing.OrganizationName,
            });
        }

        /// <summary>
        /// Sends the listing and its questions to the page, along with the observed user and
        /// patient, so the page can answer.
        /// </summary>
        private void OnQuickFillRequested(object? sender, QuickFillRequestedEventArgs e)
        {
            // The user/patient values pushed with every quickfill request come
            // from the observed context.
            var observed = BuildObservedContext();

            // Log the set of question target-type groups in THIS request.
            var questionShape = string.Join(",", e.Request.Questions
                .GroupBy(q => !string.IsNullOrEmpty(q.TargetType) ? q.TargetType : q.TargetTag ?? "?")
                .OrderByDescending(g => g.Count())
                .Select(g => $"{g.Key}={g.Count()}"));

            // Map the internal ClinicalSystem enum onto a three-value output so
            // the trace distinguishes ALTATEC/SystmOne/no-bind.
            var bindState = ActiveClinicalSystem switch
            {
                VelraTix.Core.Enums.ClinicalSystem.SystmOne => $"systmOneBound={_systmOneBound}",
                VelraTix.Core.Enums.ClinicalSystem.ALTATEC => $"altatecBound={_altatecBound}",
                _ => "noBind",
            };

            _flow.Log(
                $"[refer:external:quickfill] Request → listingId={e.Request.Listing.Id}, " +
                $"title='{e.Request.Listing.Title}', " +
                $"provider='{e.Request.Listing.OrganizationName}', " +
                $"requestId={e.RequestId}, " +
                $"questions={e.Request.Questions.Count} ({questionShape}), " +
                $"hasUser={observed.User is not null}, " +
                $"hasPatient={observed.Patient is not null}, " +
                $"user={(observed.User?.Id.ToString() ?? "<null>")}, " +
                $"orgCode={(observed.User?.OrgCode ?? "<null>")}, " +
                $"patientId={(observed.Patient?.Id.ToString() ?? "<null>")}, " +
                $"system={ActiveClinicalSystem}, " +
                $"systemStatus={observed.SystemStatus}, " +
                $"{bindState}");
            // The page receives one targetType, taken from TargetType or, when that is empty, from
            // TargetTag. The log line above groups questions by the same fallback, using "?" when
            // both are missing.
            Post("refer:external:quickfill:request", new
            {
                requestId = e.RequestId,
                id = e.Request.Listing.Id,
                title = e.Request.Listing.Title,
                providerName = e.Request.Listing.OrganizationName,
                questions = e.Request.Questions.Select(q => new
                {
                    targetName = q.TargetName,
                    question = q.Question,
                    targetType = string.IsNullOrEmpty(q.TargetType) ? q.TargetTag : q.TargetType,
                    options = q.Options.Select(o => new { value = o.Value, display = o.Display }).ToList(),
                }).ToList(),
                patient = observed.Patient,
                user = observed.User,
            });
        }

        /// <summary>
        /// Reads the page's answers and passes them on under the request's id. A missing body or an
        /// empty requestId drops the message with no reply. A malformed field throws and only the
        /// log shows it.
        /// </summary>
        private void HandleQuickFillAnswers(System.Text.Json.JsonElement root)
        {
            try
            {
                if (!root.TryGetProperty("body", out var bodyEl)) return;
                string? requestId = bodyEl.GetProperty("requestId").GetString();
                if (string.IsNullOrEmpty(requestId)) return;

                var answers = new List<QuickFillAnswer>();
                if (bodyEl.TryGetProperty("answers", out var answersEl) &&
                    answersEl.ValueKind == System.Text.Json.JsonValueKind.Array)
                {
                    foreach (var answerEl in answersEl.EnumerateArray())
                    {
                        // GetProperty throws when "id" is missing. The whole message then ends in
                        // the catch below and no answers are passed on.
                        string id = answerEl.GetProperty("id").GetString() ?? string.Empty;
                        string? singleValue = null;
                        List<string>? multiValues = null;

                        // The bridge sends value as either a single string (single-select
                        // question) or an array of strings (multi-select question).
                        if (answerEl.TryGetProperty("value", out var valueEl))
                        {
                            if (valueEl.ValueKind == System.Text.Json.JsonValueKind.Array)
                            {
                                multiValues = valueEl.EnumerateArray()
                                    .Select(v => v.GetString() ?? string.Empty)
                                    .ToList();
                            }
                            else if (valueEl.ValueKind == System.Text.Json.JsonValueKind.String)
                            {
                                singleValue = valueEl.GetString();
                            }
                        }

                        // A value that is neither a string nor an array, or is missing, gives an
                        // answer with both fields null. The answer is still kept.
                        answers.Add(new QuickFillAnswer(id, singleValue, multiValues));
                    }
                }

                // Log the IDs that came back, to catch an answer whose ID doesn't
                // match anything in the request, or an empty answer list.
                var idSummary = string.Join(",", answers.Select(a => a.Id));
                // Caps the logged id list at 200 characters so a large answer set cannot flood the
                // log.
                if (idSummary.Length > 200) idSummary = idSummary[..200] + "…";
                // An empty array counts as single here, so single plus multi always equals count.
                var multiSelectCount = answers.Count(a => a.Values is not null && a.Values.Count > 0);
                _flow.Log(
                    $"[refer:external:quickfill] Answers received → " +
                    $"requestId={requestId}, " +
                    $"count={answers.Count} (single={answers.Count - multiSelectCount}, multi={multiSelectCount}), " +
                    $"ids=[{idSummary}]");

                extRef.DeliverQuickFillAnswers(requestId, new QuickFillResponse(answers));
            }
            catch (Exception ex)
            {
                _flow.Log($"[refer:external:quickfill:answers] parse threw: {ex.GetType().Name}: {ex.Message}");
            }
        }

        /// <summary>
        /// Passes a page-side quick-fill failure on under its request id. When no error text is
        /// sent it becomes "Unknown error".
        /// </summary>
        private void HandleQuickFillError(System.Text.Json.JsonElement root)
        {
            try
            {
                if (!root.TryGetProperty("body", out var bodyEl)) return;
                string? requestId = bodyEl.GetProperty("requestId").GetString();
                if (string.IsNullOrEmpty(requestId)) return;
                string error = bodyEl.TryGetProperty("error", out var msgEl)
                    ? msgEl.GetString() ?? "Unknown error"
                    : "Unknown error";

                _flow.Log($"[refer:external:quickfill] Error received → requestId={requestId}, error='{error}'");

                extRef.DeliverQuickFillError(requestId, error);
            }
            catch (Exception ex)
            {
                _flow.Log($"[refer:external:quickfill:error] parse threw: {ex.GetType().Name}: {ex.Message}");
            }
        }

        /// <summary>
        /// Unlike ALTATEC, no dbid or poll state is reset here. Only the bound flag and a SystmOne
        /// override are cleared.
        /// </summary>
        private void OnSystmOneTransportLost(object? sender, Exception ex)
        {
            // Reset the state BEFORE pushing it, so the web page sees an unbound
            // active system when it reads the pushed state.
            _flow.Log(
                $"[ehr:systmone] TransportLost received from S1Client — {ex.GetType().Name}: {ex.Message}. "
                + "Clearing _systmOneBound.");

            _systmOneBound = false;

            // Mirror the ALTATEC branch — only drop the override when it's
            // SystmOne; leaves any other system's override intact.
            if (_explicitBoundSystem == VelraTix.Core.Enums.ClinicalSystem.SystmOne)
            {
                _explicitBoundSystem = null;
            }

            PushCurrentState("systmone-transport-lost");
            // Sent after the state push, so the page sees the unbound system before the refreshed
            // instance list.
            PushObserverInstances();
        }
    }
}
