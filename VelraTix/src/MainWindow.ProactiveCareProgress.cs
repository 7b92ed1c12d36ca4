/*
 * Tracks Proactive Care progress for patient loads, decides how the current item is shown, and
 * guards a single foreground rising-risk presentation slot. EnsureProactiveCareProgress enqueues
 * an item under _proactiveCareProgressGate and subscribes to the load's terminal callback and the
 * context token. UpdateProactiveCareProgress moves the item to its checking message.
 * DismissProactiveCareProgress then holds or removes the item, with RemoveProactiveCareProgress
 * doing the final cleanup. Each change goes out twice through _fatController: as per-item web
 * events and as the current-item presentation. A separate _modernAltatecForegroundGate protects
 * the registered foreground presentation and the set of claimed ones through register, claim,
 * release and cancel steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using VelraTix.Configuration;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.ProactiveAlert;
using VelraTix.ProactiveCareAlert;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using Microsoft.Extensions.Logging;

namespace VelraTix
{
    public partial class MainWindow : Window, VelraTix.SharedPlatformLibrary.IMainWindow
    {
        /// <summary>
        /// Builds the bundled subscriptions before taking the gate, then enqueues under the lock.
        /// When the dictionary already holds a bundle for this LoadId, or nothing is enqueued, the
        /// new bundle is disposed after the lock. Only one pair of terminal and cancellation
        /// registrations therefore stays alive per load.
        /// </summary>
        private void EnsureProactiveCareProgress(
            Patient patient,
            PatientLoadTrace load,
            CancellationToken contextToken)
        {
            // Organization context counts as present only when both NorriFen and Code are
            // non-blank. The service check passes when either the server-driven flag is set or the
            // current service is recognised as modern.
            var governanceBlock = ClassifyProactiveCareProgressWithholding(
                load.IsTerminal,
                patient.IsClinicalRecordLoadComplete,
                load.BackgroundContinuationEnabled,
                contextToken.IsCancellationRequested,
                UseServerDrivenProactiveAlert || AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService),
                !string.IsNullOrWhiteSpace(patient.NHSNumber),
                !string.IsNullOrWhiteSpace(_sessionManager.CurrentOrganization?.NorriFen)
                    && !string.IsNullOrWhiteSpace(_sessionManager.CurrentOrganization?.Code),
                !string.IsNullOrWhiteSpace(_sessionManager.CurrentUser?.Identifier),
                !string.IsNullOrWhiteSpace(AuthToken));

            // A non-null classification is the withholding reason itself, and it is journaled once
            // per load under that reason before returning.
            if (governanceBlock != null)
            {
                JournalProactiveCareProgressOnce(load, governanceBlock);
                return;
            }

            var initialMessage = ProactiveCareProgressQueue.MessageFor(
                ProactiveCareProgressPhase.Preparing,
                patient.FirstName);

            // The web context is stored before the enqueue so that the publish inside the lock can
            // find this load's phase and full name.
            RememberProactiveCareWebProgress(load, patient.FullName, ProactiveCareProgressState.Preparing);
            var loadTerminalSubscription = load.RegisterTerminalCallback(DismissProactiveCareProgress);
            // The token callback can run on whatever thread cancels the token, so it only queues
            // the dismissal onto the dispatcher.
            var contextRegistration = contextToken.Register(() => QueueProactiveCareProgressDismissal(load));
            var completionSubscription = new ProactiveCareProgressCompletionSubscription(
                loadTerminalSubscription,
                contextRegistration);
            // Set when ownership of completionSubscription moves into
            // _proactiveCareProgressTerminalSubscriptions; otherwise the bundle is disposed once
            // the lock is released.
            var subscriptionAdded = false;

            lock (_proactiveCareProgressGate)
            {
                ProactiveCareProgressItem previousCurrent;
                ProactiveCareProgressItem nextCurrent;
                // Re-checks inside the lock because the load may have ended, or the token been
                // cancelled, after the governance check. In that case nothing is enqueued, and
                // previous equals next, so the change publish below returns at once.
                if (load.IsTerminal || contextToken.IsCancellationRequested)
                {
                    previousCurrent = _proactiveCareProgress.Current;
                    nextCurrent = previousCurrent;
                }
                else
                {
                    previousCurrent = _proactiveCareProgress.Current;
                    // Comparing counts separates a new item from a refresh of an existing LoadId.
                    // For example, a count going from 1 to 2 journals "progress_bar_shown", while
                    // a repeated call that leaves the count unchanged journals nothing.
                    var countBeforeEnqueue = _proactiveCareProgress.Count;
                    _proactiveCareProgress.EnqueueOrUpdate(
                        load.LoadId,
                        patient.NHSNumber,
                        initialMessage,
                        patientFirstName: patient.FirstName,
                        patientFullName: patient.FullName);
                    nextCurrent = _proactiveCareProgress.Current;
                    // Maps LoadId to its trace so the compact journal,
                    // DismissAllProactiveCareNotifications and CompleteLiveProactiveCareLoads can
                    // reach the load later.
                    _proactiveCareProgressLoads[load.LoadId] = load;
                    if (_proactiveCareProgress.Count > countBeforeEnqueue)
                    {
                        JournalProactiveCareProgressOnce(load, "progress_bar_shown");
                    }

                    PublishProactiveCareWebProgress();

                    // The first bundle registered for a LoadId is kept; a later call's bundle is
                    // disposed at the end of the method.
                    if (!_proactiveCareProgressTerminalSubscriptions.ContainsKey(load.LoadId))
                    {
                        _proactiveCareProgressTerminalSubscriptions.Add(
                            load.LoadId,
                            completionSubscription);
                        subscriptionAdded = true;
                    }
                }

                PublishProactiveCareProgressChange(previousCurrent, nextCurrent);
            }

            if (!subscriptionAdded)
            {
                completionSubscription.Dispose();
            }
        }

        /// <summary>
        /// True only when all three hold. For example, complete=true, background=true and
        /// cancelled=false gives true; any other combination gives false.
        /// </summary>
        internal static bool HasStableProactiveCareProgressOwner(
            bool clinicalRecordLoadComplete,
            bool backgroundContinuationEnabled,
            bool contextCancellationRequested)
            => clinicalRecordLoadComplete
               && backgroundContinuationEnabled
               && !contextCancellationRequested;

        /// <summary>
        /// Only the Active mode allows the progress display; every other mode value yields false.
        /// </summary>
        internal static bool CanShowProactiveCareProgressForMode(AltatecJcwProactiveCareIngressMode mode)
            => mode == AltatecJcwProactiveCareIngressMode.Active;

        /// <summary>
        /// Does nothing once the dispatcher is shutting down. Otherwise, on the UI thread, it marks
        /// the load cancelled with reason "context_changed" before dismissing, so TerminalReason is
        /// set when the outcome message is chosen.
        /// </summary>
        private void QueueProactiveCareProgressDismissal(PatientLoadTrace load)
        {
            if (Dispatcher.HasShutdownStarted || Dispatcher.HasShutdownFinished)
            {
                return;
            }

            Dispatcher.BeginInvoke(() =>
            {
                load.Complete("cancelled", "context_changed");
                DismissProactiveCareProgress(load);
            });
        }

        /// <summary>
        /// Swaps the item's text to the Checking message. It stops without publishing when the load
        /// is already terminal or when Update reports no matching item. The web context is
        /// re-stored with the Preparing state.
        /// </summary>
        private void UpdateProactiveCareProgress(
            ProactiveAlertPatientSnapshot snapshot,
            PatientLoadTrace load)
        {
            var message = ProactiveCareProgressQueue.MessageFor(
                ProactiveCareProgressPhase.Checking,
                snapshot.Patient.FirstName);
            lock (_proactiveCareProgressGate)
            {
                if (load.IsTerminal)
                {
                    return;
                }

                // The current item is captured before Update so the change publish can tell
                // whether the visible item differs afterwards.
                var previousCurrent = _proactiveCareProgress.Current;
                if (!_proactiveCareProgress.Update(load.LoadId, message))
                {
                    return;
                }

                RememberProactiveCareWebProgress(load, snapshot.Patient.FullName, ProactiveCareProgressState.Preparing);
                var nextCurrent = _proactiveCareProgress.Current;
                PublishProactiveCareWebProgress();
                PublishProactiveCareProgressChange(previousCurrent, nextCurrent);
            }
        }
        /// <summary>
        /// Terminal callbacks may arrive on any thread, so the call re-enters itself through the
        /// dispatcher before touching the queue or creating the timer.
        /// </summary>
        private void DismissProactiveCareProgress(PatientLoadTrace load)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(() => DismissProactiveCareProgress(load));
                return;
            }

            string outcomeMessage = null;
            lock (_proactiveCareProgressGate)
            {
                if (_proactiveCareProgressLingering.Contains(load.LoadId))
                {
                    // An outcome is already being held; a later terminal
                    // replay must not erase it.
                    return;
                }

                // An outcome is held only when this load is the current item and the sole item in
                // the queue. For example, with loads A and B queued, dismissing A removes it at
                // once so B becomes visible.
                var current = _proactiveCareProgress.Current;
                if (current != null
                    && string.Equals(current.LoadId, load.LoadId, StringComparison.Ordinal)
                    && _proactiveCareProgress.Count == 1)
                {
                    outcomeMessage = ProactiveCareProgressQueue.OutcomeMessageFor(
                        load.TerminalReason, current.PatientFirstName);
                    // A null outcome message, or an Update that finds no item, clears
                    // outcomeMessage so the item is removed immediately below.
                    if (outcomeMessage != null
                        && _proactiveCareProgress.Update(load.LoadId, outcomeMessage))
                    {
                        // The lingering mark makes later dismiss calls return early, keeps the web
                        // context from being pruned, and makes the presentation non-background.
                        _proactiveCareProgressLingering.Add(load.LoadId);
                        PublishProactiveCareWebProgress();
                        PublishProactiveCareProgressChange(current, _proactiveCareProgress.Current);
                        load.Followup("progress_bar_held", "info");
                        _logger.LogInformation(
                            "[MainWindow:ProactiveCareProgress] holding outcome for {Seconds}s reason={Reason}",
                            ProactiveCareProgressQueue.OutcomeLinger.TotalSeconds, load.TerminalReason);
                    }
                    else
                    {
                        outcomeMessage = null;
                    }
                }
            }

            if (outcomeMessage != null)
            {
                // One-shot hold on the UI dispatcher. The Tick handler stops the timer before
                // removing, and the removal clears the lingering mark.
                var lingerTimer = new System.Windows.Threading.DispatcherTimer(
                    System.Windows.Threading.DispatcherPriority.Normal, Dispatcher)
                {
                    Interval = ProactiveCareProgressQueue.OutcomeLinger,
                };
                lingerTimer.Tick += (_, _) =>
                {
                    lingerTimer.Stop();
                    RemoveProactiveCareProgress(load);
                };
                lingerTimer.Start();
                return;
            }

            RemoveProactiveCareProgress(load);
        }

        /// <summary>
        /// Final cleanup for a load. The subscription is taken out under the lock but disposed
        /// after it. Publishing and the "progress_bar_dismissed" follow-up happen only when an item
        /// was actually removed. Journal marks and web context are dropped in either case.
        /// </summary>
        private void RemoveProactiveCareProgress(PatientLoadTrace load)
        {
            IDisposable subscriptionToDispose = null;
            lock (_proactiveCareProgressGate)
            {
                _proactiveCareProgressLingering.Remove(load.LoadId);
                var previousCurrent = _proactiveCareProgress.Current;
                var removed = _proactiveCareProgress.Remove(load.LoadId);
                if (_proactiveCareProgressTerminalSubscriptions.Remove(
                        load.LoadId,
                        out var removedSubscription))
                {
                    subscriptionToDispose = removedSubscription;
                }

                var nextCurrent = _proactiveCareProgress.Current;
                if (removed)
                {
                    // Passing the LoadId makes the web publish emit a Cleared event for it. The
                    // web context is removed only afterwards, so that publish can still find the
                    // removed load's trace.
                    PublishProactiveCareWebProgress(load.LoadId);
                    PublishProactiveCareProgressChange(previousCurrent, nextCurrent);
                    load.Followup("progress_bar_dismissed", "info");
                }
                ForgetProactiveCareProgressJournal(load.LoadId);

                _proactiveCareWebProgress.Remove(load.LoadId);
                _proactiveCareWebProgressLastEmitted.Remove(load.LoadId);
            }

            subscriptionToDispose?.Dispose();
        }
        /// <summary>
        /// Journals each LoadId and reason pair at most once. The set lookup happens under the
        /// gate, while the follow-up itself is written outside it.
        /// </summary>
        private void JournalProactiveCareProgressOnce(PatientLoadTrace load, string reason)
        {
            lock (_proactiveCareProgressGate)
            {
                // Marks are keyed "LoadId:reason"; when Add returns false, the pair was already
                // journaled.
                if (!_proactiveCareProgressJournalMarks.Add(load.LoadId + ":" + reason))
                {
                    return;
                }

                // Caps the number of duplicate markers retained in memory.
                if (_proactiveCareProgressJournalMarks.Count > 2048)
                {
                    // Once the set passes 2048 entries it is emptied and only the newest mark is
                    // kept. On the 2049th distinct add the size drops to 1, so earlier pairs may
                    // be journaled again.
                    _proactiveCareProgressJournalMarks.Clear();
                    _proactiveCareProgressJournalMarks.Add(load.LoadId + ":" + reason);
                }
            }

            load.Followup(reason, "info");
        }

        /// <summary>
        /// Called with the gate held. The trailing colon in the prefix keeps "L1:" from matching
        /// marks of load "L10".
        /// </summary>
        private void ForgetProactiveCareProgressJournal(string loadId)
        {
            _proactiveCareProgressLoads.Remove(loadId);
            _proactiveCareProgressJournalMarks.RemoveWhere(
                mark => mark.StartsWith(loadId + ":", StringComparison.Ordinal));
        }

        /// <summary>
        /// Clears every Proactive Care progress item and toast.
        /// </summary>
        private void DismissAllProactiveCareNotifications()
        {
            // Collected inside the lock and used after it, so follow-ups and subscription
            // disposals run without the gate held.
            IDisposable[] subscriptionsToDispose;
            PatientLoadTrace[] abandonedProgressLoads;
            lock (_proactiveCareProgressGate)
            {
                // Loads are reported as dismissed only when the queue held items; with an empty
                // queue no follow-ups are written.
                abandonedProgressLoads = _proactiveCareProgress.Count > 0
                    ? _proactiveCareProgressLoads.Values.ToArray()
                    : Array.Empty<PatientLoadTrace>();
                _proactiveCareProgress.Clear();
                _proactiveCareWebProgressLastEmitted.Clear();
                subscriptionsToDispose = _proactiveCareProgressTerminalSubscriptions.Values.ToArray();
                _proactiveCareProgressTerminalSubscriptions.Clear();
                _proactiveCareProgressLoads.Clear();
                _proactiveCareProgressJournalMarks.Clear();
                _fatController.DismissAllProactiveCareProgress();
            }
            foreach (var load in abandonedProgressLoads)
            {
                load.Followup("progress_bar_dismissed", "info");
            }
            foreach (var subscription in subscriptionsToDispose)
            {
                subscription.Dispose();
            }
            JoyToast.DismissChannel(JoyToastChannel.ProactiveCare);
        }

        /// <summary>
        /// The C# lock is re-entrant, so this is also safe when called from code already holding
        /// the gate, as in UpdateProactiveCareProgress.
        /// </summary>
        private void RememberProactiveCareWebProgress(
            PatientLoadTrace load,
            string patientFullName,
            ProactiveCareProgressState phase)
        {
            lock (_proactiveCareProgressGate)
            {
                // Prunes contexts whose load is terminal and not lingering. This keeps the web
                // context map from growing with finished loads that were never removed.
                foreach (var staleKey in _proactiveCareWebProgress
                    .Where(entry => entry.Value.Load.IsTerminal && !_proactiveCareProgressLingering.Contains(entry.Key))
                    .Select(entry => entry.Key)
                    .ToList())
                {
                    _proactiveCareWebProgress.Remove(staleKey);
                    _proactiveCareWebProgressLastEmitted.Remove(staleKey);
                }

                // Overwrites any earlier context for the same LoadId with the latest name and
                // phase.
                _proactiveCareWebProgress[load.LoadId] = new ProactiveCareWebProgressContext(
                    load,
                    patientFullName,
                    phase);
            }
        }

        /// <summary>
        /// Publishes the coordinator queue through the FAT control surface.
        /// </summary>
        private void PublishProactiveCareWebProgress(string removedLoadId = null)
        {
            try
            {
                // With the progress toggle off, nothing is emitted, including Cleared events for
                // removed loads.
                if (!_proactiveCareUiToggles.ShowProgress)
                {
                    return;
                }

                if (removedLoadId != null)
                {
                    _fatController.PublishProactiveCareProgress(ProactiveCareProgressEvent.Cleared(removedLoadId));
                    if (_proactiveCareWebProgress.TryGetValue(removedLoadId, out var removedContext))
                    {
                        removedContext.Load.Progress("web_event_progress");
                    }
                }

                var currentPatientNhsNumber = _sessionManager.CurrentPatient?.NHSNumber;
                // Every queued item is re-sent on each call. "web_event_progress" is journaled
                // only when the event differs from the last one emitted for that LoadId. For
                // example, an identical second publish reaches the controller but adds no journal
                // entry.
                foreach (var item in _proactiveCareProgress.Items)
                {
                    _proactiveCareWebProgress.TryGetValue(item.LoadId, out var context);
                    var progressEvent = ProactiveCareProgressQueue.ToWebEvent(
                        item,
                        currentPatientNhsNumber,
                        _proactiveCareProgressLingering.Contains(item.LoadId),
                        context?.Phase,
                        context?.PatientFullName,
                        context?.Load.TerminalReason);
                    _fatController.PublishProactiveCareProgress(progressEvent);

                    // Equals on the previous and new events decides novelty, so the event type's
                    // equality defines what counts as a change.
                    if (!_proactiveCareWebProgressLastEmitted.TryGetValue(item.LoadId, out var previous)
                        || !Equals(previous, progressEvent))
                    {
                        _proactiveCareWebProgressLastEmitted[item.LoadId] = progressEvent;
                        context?.Load.Progress("web_event_progress");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[MainWindow:ProactiveCareWebEvents] progress emit failed; WPF bar unaffected");
            }
        }

        /// <summary>
        /// Skips the nudge when the snapshot matches the current patient; nudges are only for
        /// patients other than the one open.
        /// </summary>
        private void PublishProactiveCareOpenTriageNudge(
            ProactiveAlertPatientSnapshot snapshot,
            VelraTixPatientRecord record,
            PatientLoadTrace load)
        {
            if (snapshot.Matches(_sessionManager.CurrentPatient))
            {
                return;
            }

            var nudge = ProactiveCareNudge.ForOpenTriage(
                snapshot.Patient.FullName,
                record.Id,
                record.CreatedAt);
            SubmitProactiveCareNudge(nudge, snapshot, load);
        }

        /// <summary>
        /// Returns the controller's event id, or null when the controller returns null or throws.
        /// The load is optional and gets a follow-up only on success.
        /// </summary>
        private string PublishProactiveCareNudgeDirect(ProactiveCareNudge nudge, PatientLoadTrace load)
        {
            try
            {
                var eventId = _fatController.PublishProactiveCareNudge(nudge);
                if (eventId == null)
                    return null;
                load?.Progress("web_event_nudge");
                _logger.LogInformation(
                    "[MainWindow:ProactiveCareWebEvents] nudge emitted kind={Kind} eventType={EventType} nudgeId={NudgeId} hasRecord={HasRecord}",
                    nudge.Kind, nudge.EventType, eventId, nudge.RecordId.HasValue);
                return eventId;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex,
                    "[MainWindow:ProactiveCareWebEvents] nudge emit failed kind={Kind}",
                    nudge.Kind);
            }
            return null;
        }

        /// <summary>
        /// Presents or dismisses the visible item when the current item changes. Dismissal is sent
        /// even with the progress toggle off, but new presentations respect the toggle.
        /// </summary>
        private void PublishProactiveCareProgressChange(
            ProactiveCareProgressItem previousCurrent,
            ProactiveCareProgressItem nextCurrent)
        {
            // Equals on the items means an unchanged current item sends nothing; both being null
            // also returns here.
            if (Equals(previousCurrent, nextCurrent))
            {
                return;
            }

            if (nextCurrent == null)
            {
                if (previousCurrent != null)
                {
                    _fatController.DismissProactiveCareProgress(previousCurrent.LoadId);
                }
                return;
            }

            if (!_proactiveCareUiToggles.ShowProgress)
            {
                return;
            }

            var currentPatientNhsNumber = _sessionManager.CurrentPatient?.NHSNumber;
            var lingering = _proactiveCareProgressLingering.Contains(nextCurrent.LoadId);
            // A lingering outcome is never shown as background. Otherwise the item is background
            // when IsBackgroundFor judges its PatientKey against the open patient's NHS number.
            var background = !lingering
                             && ProactiveCareProgressQueue.IsBackgroundFor(
                                 currentPatientNhsNumber,
                                 nextCurrent.PatientKey);
            // The compact presentation is journaled once per load, and only when the load is still
            // tracked in _proactiveCareProgressLoads.
            if (background && _proactiveCareProgressLoads.TryGetValue(nextCurrent.LoadId, out var backgroundLoad))
            {
                JournalProactiveCareProgressOnce(backgroundLoad, "progress_bar_compact");
            }
            // Background items show the generic background message built from names, not the
            // item's own message.
            var publishedMessage = background
                ? ProactiveCareProgressQueue.BackgroundMessageFor(
                    nextCurrent.PatientFullName,
                    nextCurrent.PatientFirstName)
                : nextCurrent.Message;
            _fatController.PresentProactiveCareProgress(
                nextCurrent.LoadId,
                publishedMessage,
                background,
                lingering);
        }

        /// <summary>
        /// Passing null as the previous item forces a fresh presentation even when the current item
        /// has not changed.
        /// </summary>
        private void RefreshProactiveCareProgressPresentation()
        {
            lock (_proactiveCareProgressGate)
            {
                PublishProactiveCareWebProgress();
                var current = _proactiveCareProgress.Current;
                if (current != null)
                {
                    PublishProactiveCareProgressChange(null, current);
                }
            }
        }

        private async Task StartProactiveCarePreflightForCurrentPatientAsync()
        {
            var patient = _sessionManager.CurrentPatient;
            var load = patient?.ProactiveCareLoad;
            // Preflight starts only when there is a current patient and it carries a Proactive
            // Care load.
            if (patient != null && load != null)
            {
                await EnsureOpenTriagePreflightAsync(patient, load);
            }
        }

        private string ProactiveCarePatientLabel(ProactiveAlertPatientSnapshot snapshot)
        {
            var firstName = snapshot.Patient.FirstName;
            // Blank or whitespace first names fall back to "this patient" in toast text.
            return string.IsNullOrWhiteSpace(firstName) ? "this patient" : firstName;
        }

        /// <summary>
        /// Only one foreground presentation is registered at a time. Returns null when an existing
        /// one has not completed its UI action, or has completed but belongs to the same patient. A
        /// replaced presentation is disposed after the lock is released.
        /// </summary>
        private ModernAltatecForegroundPresentation TryRegisterModernAltatecForegroundPresentation(
            ProactiveAlertPatientSnapshot snapshot,
            RisingRiskConfirmationResponse analysis,
            string flowId,
            PatientLoadTrace load,
            string cohort = null,
            string pathway = null)
        {
            ModernAltatecForegroundPresentation replaced;
            ModernAltatecForegroundPresentation presentation;
            lock (_modernAltatecForegroundGate)
            {
                replaced = _modernAltatecForegroundPresentation;
                if (replaced != null
                    && (!replaced.UiActionCompleted
                        || !ShouldReplaceCompletedModernAltatecForegroundPresentation(
                            replaced.Snapshot,
                            snapshot)))
                {
                    return null;
                }

                presentation = new ModernAltatecForegroundPresentation(
                    snapshot,
                    analysis,
                    flowId,
                    load,
                    cohort,
                    pathway);
                _modernAltatecForegroundPresentation = presentation;
            }

            replaced?.Dispose();
            return presentation;
        }

        internal static bool ShouldReplaceCompletedModernAltatecForegroundPresentation(
            ProactiveAlertPatientSnapshot previous,
            ProactiveAlertPatientSnapshot candidate)
        {
            ArgumentNullException.ThrowIfNull(previous);
            ArgumentNullException.ThrowIfNull(candidate);

            // A completed presentation is only replaced for a different patient,
            // so the same patient keeps its existing flow.
            return !HasSameStablePatientIdentity(previous, candidate);
        }

        /// <summary>
        /// Required digit count for an identifier to be compared as an NHS number.
        /// </summary>
        private const int NhsNumberLength = 10;

        /// <summary>The identifier's digits only, so "943 476 5919" and "9434765919" compare equal.</summary>
        private static string NormalizeIdentifier(string identifier) =>
            new string((identifier ?? string.Empty).Where(char.IsDigit).ToArray());

        private static bool HasSameStablePatientIdentity(
            ProactiveAlertPatientSnapshot first,
            ProactiveAlertPatientSnapshot second)
        {
            // Identifiers are compared in order of preference: normalized NHS numbers of the
            // required length, then trimmed pseudo numbers ignoring case, then ALTATEC database ids,
            // then the dedup comparer on the identities. The first pair present on both sides
            // decides.
            var firstNhsNumber = NormalizeIdentifier(first.Patient.NHSNumber);
            var secondNhsNumber = NormalizeIdentifier(second.Patient.NHSNumber);
            // For example, "943 476 5919" and "9434765919" both normalize to ten digits and
            // compare equal. If either side has nine digits, the comparison falls through to
            // pseudo numbers even when the other side is valid.
            if (firstNhsNumber.Length == NhsNumberLength
                && secondNhsNumber.Length == NhsNumberLength)
            {
                return string.Equals(firstNhsNumber, secondNhsNumber, StringComparison.Ordinal);
            }

            var firstPseudoNumber = first.Patient.PseudoNumber?.Trim();
            var secondPseudoNumber = second.Patient.PseudoNumber?.Trim();
            if (!string.IsNullOrWhiteSpace(firstPseudoNumber)
                && !string.IsNullOrWhiteSpace(secondPseudoNumber))
            {
                return string.Equals(firstPseudoNumber, secondPseudoNumber, StringComparison.OrdinalIgnoreCase);
            }

            // Database ids decide only when both patients have one; otherwise the dedup comparer
            // on the identities is the last resort.
            if (first.Patient.AltatecDbId is { } firstAltatecDbId
                && second.Patient.AltatecDbId is { } secondAltatecDbId)
            {
                return firstAltatecDbId == secondAltatecDbId;
            }

            return PatientIdentityDedupComparer.Instance.Equals(first.Identity, second.Identity);
        }

        /// <summary>
        /// Claims the registered presentation only when it is the same analysis instance and
        /// TryClaimForTriage succeeds. The slot is then emptied and the presentation moved to the
        /// claimed set.
        /// </summary>
        private ModernAltatecForegroundPresentation TryClaimModernAltatecForegroundPresentation(
            RisingRiskConfirmationResponse analysis)
        {
            lock (_modernAltatecForegroundGate)
            {
                var presentation = _modernAltatecForegroundPresentation;
                if (presentation == null
                    || !ReferenceEquals(presentation.Analysis, analysis)
                    || !presentation.TryClaimForTriage())
                {
                    return null;
                }

                _modernAltatecForegroundPresentation = null;
                _claimedModernAltatecForegroundPresentations.Add(presentation);
                return presentation;
            }
        }

        /// <summary>
        /// Like the analysis-matched claim, but accepts whatever presentation is registered,
        /// provided its analysis is rising risk.
        /// </summary>
        private ModernAltatecForegroundPresentation TryClaimCurrentModernAltatecForegroundPresentation()
        {
            lock (_modernAltatecForegroundGate)
            {
                var presentation = _modernAltatecForegroundPresentation;
                if (presentation == null
                    || !presentation.Analysis.IsRisingRisk
                    || !presentation.TryClaimForTriage())
                {
                    return null;
                }

                _modernAltatecForegroundPresentation = null;
                _claimedModernAltatecForegroundPresentations.Add(presentation);
                return presentation;
            }
        }

        /// <summary>
        /// Clears the slot only if it still holds this exact instance, and drops it from the
        /// claimed set. Cancel is optional; disposal always happens, outside the lock.
        /// </summary>
        private void ReleaseModernAltatecForegroundPresentation(
            ModernAltatecForegroundPresentation presentation,
            bool cancel)
        {
            lock (_modernAltatecForegroundGate)
            {
                if (ReferenceEquals(_modernAltatecForegroundPresentation, presentation))
                {
                    _modernAltatecForegroundPresentation = null;
                }

                _claimedModernAltatecForegroundPresentations.Remove(presentation);
            }

            if (cancel)
            {
                presentation.Cancel();
            }

            presentation.Dispose();
        }

        private PatientLoadTrace PeekModernAltatecForegroundLoad()
        {
            lock (_modernAltatecForegroundGate)
            {
                // Reads the load without claiming or removing the presentation.
                return _modernAltatecForegroundPresentation?.Load;
            }
        }

        /// <summary>
        /// Cancels every live load with the same reason. The progress loads are snapshotted under
        /// the gate and completed outside it, so any terminal callbacks run without the gate held.
        /// </summary>
        private void CompleteLiveProactiveCareLoads(string reason)
        {
            var backgroundLoad = _sessionManager.CurrentPatient?.ProactiveCareLoad;
            if (backgroundLoad is { BackgroundContinuationEnabled: true })
            {
                // Completing the background load here prevents its terminal
                // callback from starting a next turn.
                backgroundLoad.Complete("cancelled", reason);
            }

            // The foreground load is peeked, not claimed, so the presentation stays registered
            // after its load is completed.
            PeekModernAltatecForegroundLoad()?.Complete("cancelled", reason);
            PatientLoadTrace[] progressLoads;
            lock (_proactiveCareProgressGate)
            {
                progressLoads = _proactiveCareProgressLoads.Values.ToArray();
            }

            foreach (var load in progressLoads)
            {
                load.Complete("cancelled", reason);
            }
        }

        /// <summary>
        /// Empties both the slot and the claimed set under the lock. The registered presentation is
        /// cancelled and disposed, while claimed ones are only cancelled here. Returns the
        /// registered one, or null if none.
        /// </summary>
        private ModernAltatecForegroundPresentation CancelModernAltatecForegroundPresentation()
        {
            ModernAltatecForegroundPresentation presentation;
            ModernAltatecForegroundPresentation[] claimedPresentations;
            lock (_modernAltatecForegroundGate)
            {
                presentation = _modernAltatecForegroundPresentation;
                _modernAltatecForegroundPresentation = null;
                claimedPresentations = _claimedModernAltatecForegroundPresentations.ToArray();
                _claimedModernAltatecForegroundPresentations.Clear();
            }

            presentation?.Cancel();
            presentation?.Dispose();
            foreach (var claimedPresentation in claimedPresentations)
            {
                claimedPresentation.Cancel();
            }

            return presentation;
        }

        /// <summary>
        /// Drops the foreground alert when the context changes: the registered presentation is
        /// cancelled, its rising-risk presentation aborted, its window closed and the patient
        /// unfrozen.
        /// </summary>
        private void CancelAndAbortModernAltatecForegroundPresentation()
        {
            // With nothing registered there is no flow to abort, so the window and the patient
            // freeze are left untouched.
            var presentation = CancelModernAltatecForegroundPresentation();
            if (presentation is null)
            {
                return;
            }

            CompleteModernAltatecForegroundCancellation(
                () => _sessionManager.AbortRisingRiskPresentation(presentation.FlowId, presentation.Analysis),
                () => Dispatcher.Invoke(() =>
                {
                    if (windowService.WindowIsOpen<ProactiveAlertWebView>())
                    {
                        windowService.CloseWindow<ProactiveAlertWebView>();
                    }
                }),
                () => _sessionManager.UnFreezePatient());
        }

        /// <summary>
        /// Aborts the presentation, closes the foreground window and then unfreezes the patient.
        /// </summary>
        internal static void CompleteModernAltatecForegroundCancellation(
            Action abortPresentation,
            Action closeForegroundWindow,
            Action unfreezePatient)
        {
            // All three delegates are checked before any runs, so a null argument throws without
            // partial side effects.
            ArgumentNullException.ThrowIfNull(abortPresentation);
            ArgumentNullException.ThrowIfNull(closeForegroundWindow);
            ArgumentNullException.ThrowIfNull(unfreezePatient);

            abortPresentation();
            closeForegroundWindow();
            unfreezePatient();
        }

        /// <summary>
        /// Releases only a registered presentation that is not yet claimed. A null expectedAnalysis
        /// matches any presentation; otherwise the analysis must be the same instance. Returns
        /// whether one was released.
        /// </summary>
        private bool ReleaseUnclaimedModernAltatecForegroundPresentation(
            RisingRiskConfirmationResponse expectedAnalysis = null)
        {
            ModernAltatecForegroundPresentation presentation = null;
            lock (_modernAltatecForegroundGate)
            {
                var current = _modernAltatecForegroundPresentation;
                if (current != null
                    && !current.IsClaimed
                    && (expectedAnalysis == null || ReferenceEquals(current.Analysis, expectedAnalysis)))
                {
                    presentation = current;
                    _modernAltatecForegroundPresentation = null;
                }
            }

            presentation?.Dispose();
            return presentation != null;
        }

        private void NotifyTriageResultReady(
            ProactiveAlertPatientSnapshot snapshot,
            bool alreadyWaiting)
        {
            // When the decision path handles this load, no toast is shown.
            if (UseProactiveCareDecisionFor(snapshot.Patient.ProactiveCareLoad))
            {
                return;
            }

            var patientLabel = ProactiveCarePatientLabel(snapshot);
            var verb = alreadyWaiting ? "A Proactive Care result is already waiting" : "Proactive Care result ready";
            var load = snapshot.Patient.ProactiveCareLoad;
            load?.Followup("toast_result_ready", "info");

            VelraTix.SharedPlatformLibrary.Controls.JoyToast.Show(
                this,
                verb + " for " + patientLabel + ". Open Triage to review it.",
                VelraTix.SharedPlatformLibrary.Controls.JoyToastKind.Confirmation,
                TimeSpan.FromSeconds(12),
                actionLabel: "View Triage",
                action: () =>
                {
                    load?.Followup("toast_view_triage_clicked", "info");
                    // The toast action re-checks that the current organization and user still
                    // match the snapshot's context, so a stale toast does not open analytics under
                    // a different session.
                    if (!snapshot.MatchesClinicalContext(
                            _sessionManager.CurrentOrganization?.NorriFen,
                            _sessionManager.CurrentUser?.Identifier))
                    {
                        return;
                    }

                    if (Application.Current is App app)
                    {
                        app.OpenSlippageAnalytics();
                    }
                },
                channel: VelraTix.SharedPlatformLibrary.Controls.JoyToastChannel.ProactiveCare);
        }

        private void NotifyTriageSaveFailed(ProactiveAlertPatientSnapshot snapshot)
        {
            // With a load present, the failure is only journaled and no toast is shown; the
            // warning toast appears only when the patient has no Proactive Care load.
            var load = snapshot.Patient.ProactiveCareLoad;
            if (load != null)
            {
                load.Followup("save_failed_in_app", "info");
                return;
            }

            var patientLabel = ProactiveCarePatientLabel(snapshot);
            VelraTix.SharedPlatformLibrary.Controls.JoyToast.Show(
                this,
                "Proactive Care found a result for " + patientLabel + ", but it could not be added to Triage. Reopen the patient to retry.",
                VelraTix.SharedPlatformLibrary.Controls.JoyToastKind.Warning,
                TimeSpan.FromSeconds(12),
                channel: VelraTix.SharedPlatformLibrary.Controls.JoyToastChannel.ProactiveCare);
        }
    }
}
