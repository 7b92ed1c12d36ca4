/*
 * Maps a decision gate state and an optional decision result to a preflight plan made of a route,
 * the record to carry, an ordered list of journal reason codes and the decision mode. Plan checks
 * the gate first, then whether a decision exists, then the decision's action. ShowTriage without a
 * record, and any action other than RunPac or ShowTriage, end in the Nothing route. PlanFallback
 * separately picks whether fallback triage is skipped, nudged or shown as an alert. The methods
 * only read the static reason set, so each result depends on its arguments alone.
 */
using System;
using System.Collections.Generic;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Core.ProactiveCare
{
    /// <summary>Pure route selection for the desktop UHA inbound preflight.</summary>
    public static class ProactiveCareDecisionRouter
    {
        public const string RunPacReason = "decision_run_pac";
        public const string ShowTriageReason = "decision_show_triage";
        public const string NothingReason = "decision_nothing";
        public const string UnavailableReason = "decision_unavailable";
        public const string RecordUnreadableReason = "decision_record_unreadable";
        public const string FallbackShownReason = "fallback_triage_shown";
        public const string GateUnresolvedReason = "decision_gate_unresolved";
        public const string GateOffReason = "decision_gate_off";
        public const string NoGoAheadReason = "decision_no_go_ahead";

        /// <summary>
        /// Ordinal comparison makes matching case-sensitive, so "Timed_Out" is not recognised.
        /// </summary>
        private static readonly HashSet<string> KnownUnavailableReasons = new HashSet<string>(StringComparer.Ordinal)
        {
            "timed_out",
            "transport_failed",
            "http_status",
            "http_status_5xx",
            "not_found",
            "invalid_response",
            "missing_token",
            "missing_nhs_number"
        };

        /// <summary>
        /// A listed reason gains a prefix, so "timed_out" gives "decision_unavailable_timed_out".
        /// Null or an unlisted value gives null, and AddFollowUp then skips it.
        /// </summary>
        public static string UnavailableSubReason(string unavailableReason)
        {
            if (unavailableReason == null || !KnownUnavailableReasons.Contains(unavailableReason))
            {
                return null;
            }

            return "decision_unavailable_" + unavailableReason;
        }

        /// <summary>
        /// True maps to On and false to Off, so this overload can never produce the Unresolved
        /// plan.
        /// </summary>
        public static ProactiveCarePreflightPlan Plan(bool gateEnabled, ProactiveCareDecisionResult result)
            => Plan(gateEnabled
                ? ProactiveCareDecisionGateState.On
                : ProactiveCareDecisionGateState.Off,
                result);

        public static ProactiveCarePreflightPlan Plan(
            ProactiveCareDecisionGateState gate,
            ProactiveCareDecisionResult result)
        {
            // GateUnresolvedReason goes into the reason list, and WithheldReason is not set here,
            // unlike in the Off and unavailable branches.
            if (gate == ProactiveCareDecisionGateState.Unresolved)
            {
                return new ProactiveCarePreflightPlan(
                    ProactiveCarePreflightRoute.Withheld,
                    null,
                    new[] { GateUnresolvedReason });
            }

            // Every gate value other than On is withheld with an empty reason list, and
            // GateOffReason appears only in WithheldReason.
            if (gate != ProactiveCareDecisionGateState.On)
            {
                return new ProactiveCarePreflightPlan(
                    ProactiveCarePreflightRoute.Withheld,
                    null,
                    Array.Empty<string>())
                {
                    WithheldReason = GateOffReason
                };
            }

            // A null result and a result without a decision are handled the same way.
            ProactiveCareDecision decision = result?.Decision;
            if (decision == null)
            {
                // Capacity 2 holds the generic code plus an optional sub-reason. For example,
                // "not_found" yields ["decision_unavailable", "decision_unavailable_not_found"].
                List<string> unavailable = new List<string>(2) { UnavailableReason };
                AddFollowUp(unavailable, UnavailableSubReason(result?.UnavailableReason));
                return new ProactiveCarePreflightPlan(
                    ProactiveCarePreflightRoute.Withheld,
                    null,
                    unavailable)
                {
                    WithheldReason = UnavailableReason
                };
            }

            // Capacity 3 covers the most entries any branch adds: a route code, the journal reason
            // and the unreadable marker.
            List<string> reasons = new List<string>(3);
            // The journal reason is mapped once, before the switch, so each route appends the same
            // code after its route code, or nothing when it maps to null.
            string journalReason = ProactiveCareDecisionReasons.JournalReason(decision.Reason);

            switch (decision.Action)
            {
                case ProactiveCareDecisionAction.RunPac:
                    reasons.Add(RunPacReason);
                    AddFollowUp(reasons, journalReason);
                    // The unreadable marker follows the journal reason, giving the order route,
                    // journal, unreadable.
                    if (decision.RecordUnreadable)
                    {
                        reasons.Add(RecordUnreadableReason);
                    }

                    // decision.Record is passed on as is, because this route, unlike ShowTriage,
                    // does not require a record.
                    return new ProactiveCarePreflightPlan(
                        ProactiveCarePreflightRoute.ContinueToPac,
                        decision.Record,
                        reasons,
                        decision.Mode);

                // The record is only shown when one exists. Without one, the break falls through
                // to the Nothing route.
                case ProactiveCareDecisionAction.ShowTriage:
                    VelraTixPatientRecord record = decision.Record;
                    if (record != null)
                    {
                        reasons.Add(ShowTriageReason);
                        AddFollowUp(reasons, journalReason);
                        return new ProactiveCarePreflightPlan(
                            ProactiveCarePreflightRoute.ShowRecord,
                            record,
                            reasons,
                            decision.Mode);
                    }

                    break;
            }

            // This point is reached by ShowTriage without a record and by actions other than
            // RunPac and ShowTriage.
            reasons.Add(NothingReason);
            // Here the unreadable marker comes before the journal reason, giving
            // [decision_nothing, decision_record_unreadable, journal], which is the reverse of the
            // RunPac order.
            if (decision.Action == ProactiveCareDecisionAction.ShowTriage)
            {
                reasons.Add(RecordUnreadableReason);
            }

            AddFollowUp(reasons, journalReason);
            return new ProactiveCarePreflightPlan(
                ProactiveCarePreflightRoute.Nothing,
                null,
                reasons,
                decision.Mode);
        }

        /// <summary>
        /// Any single blocking condition returns None. When none of them applies, a clinician not
        /// on the patient gets Nudge and one on the patient gets PresentAlert. For example, gate
        /// on, no shadow mode, no alert, a fallback record present and clinicianOnPatient false
        /// gives Nudge.
        /// </summary>
        public static ProactiveCareFallbackRoute PlanFallback(
            bool gateEnabled,
            bool shadowMode,
            bool alertWillShow,
            bool hasFallbackRecord,
            bool clinicianOnPatient)
        {
            if (!gateEnabled || shadowMode || alertWillShow || !hasFallbackRecord)
            {
                return ProactiveCareFallbackRoute.None;
            }

            if (!clinicianOnPatient)
            {
                return ProactiveCareFallbackRoute.Nudge;
            }

            return ProactiveCareFallbackRoute.PresentAlert;
        }

        /// <summary>
        /// Only non-null codes are appended, so optional follow-ups leave no null entries in the
        /// list.
        /// </summary>
        private static void AddFollowUp(List<string> reasons, string followUp)
        {
            if (followUp != null)
            {
                reasons.Add(followUp);
            }
        }
    }
}
