using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelraTix.Core.ProactiveCare
{
    /// <summary>
    /// The notification payload for a patient with a Proactive Care item: a
    /// result that is ready, or a Triage record that is still open.
    /// </summary>
    public sealed record ProactiveCareNudge(
        string Kind,
        string EventType,
        string PatientFullName,
        string Headline,
        string SecondLine,
        int? RecordId,
        string FlowId,
        string Cohort,
        int Waiting,
        string PatientRef = null
    )
    {
        /// <summary>
        /// Both known cohorts end in "saved to Triage", so the generic fallback still reads as the
        /// same kind of notice.
        /// </summary>
        public const string RisingRiskSecondLine = "Rising Risk · saved to Triage";
        public const string WorkAndHealthSecondLine = "Work and Health · saved to Triage";

        /// <summary>The fallback used when no known cohort is present.</summary>
        public const string SavedToTriageSecondLine = "Saved to Triage";

        /// <summary>Fallback for context that has not resolved a name.</summary>
        private const string UnknownPatient = "This patient";

        /// <summary>
        /// The result nudge for a patient whose Proactive Care result is ready.
        /// </summary>
        public static ProactiveCareNudge ForResult(string patientFullName, int? recordId, string flowId, string cohort, int waiting = 0, string patientRef = null)
        {
            // The trimmed name, or the fallback, is used for both the stored name and the
            // headline, so the two never disagree.
            var name = NameOr(patientFullName);
            return new ProactiveCareNudge(
                Kind: "pac_result",
                EventType: "PROACTIVE_CARE_RESULT_READY",
                PatientFullName: name,
                Headline: $"{name} has a Proactive Care result",
                SecondLine: SecondLineForCohort(cohort),
                RecordId: recordId,
                FlowId: flowId,
                Cohort: cohort,
                Waiting: waiting,
                PatientRef: patientRef
            );
        }

        /// <summary>
        /// The nudge for a patient who still has an open Triage record. No flow
        /// or cohort is carried; the second line says how long the record has
        /// been open.
        /// </summary>
        public static ProactiveCareNudge ForOpenTriage(string patientFullName, int? recordId, DateTime? openSince, int waiting = 0, string patientRef = null)
        {
            var name = NameOr(patientFullName);
            return new ProactiveCareNudge(
                Kind: "open_triage",
                EventType: "PROACTIVE_CARE_OPEN_TRIAGE",
                PatientFullName: name,
                Headline: $"{name} has an open Triage record",
                SecondLine: OpenSinceLine(openSince),
                RecordId: recordId,
                FlowId: null,
                Cohort: null,
                Waiting: waiting,
                PatientRef: patientRef
            );
        }

        /// <summary>
        /// The copy line for a cohort id, compared by its lower-cased letters and
        /// digits; an unknown or empty cohort falls back to the generic
        /// <see cref="SavedToTriageSecondLine"/>.
        /// </summary>
        public static string SecondLineForCohort(string cohort)
        {
            if (string.IsNullOrWhiteSpace(cohort))
            {
                return SavedToTriageSecondLine;
            }
            // Spelling out "+" and "&", then dropping everything but letters and digits, lets
            // "Core20+5", "core20plus5" and "Work & Health" style ids match; e.g. "Rising-Risk"
            // becomes "risingrisk".
            var knownCohort = new string(cohort.Replace("+", "plus").Replace("&", "and").Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
            return knownCohort switch
            {
                "core20plus5" or "risingrisk" => RisingRiskSecondLine,
                "workandhealth" => WorkAndHealthSecondLine,
                _ => SavedToTriageSecondLine
            };
        }

        /// <summary>The openness line of an open-Triage nudge. Null without a
        /// date.</summary>
        public static string OpenSinceLine(DateTime? openSince)
        {
            // The date is converted to local time and always printed in en-GB form whatever the
            // device culture, e.g. 3 March shows as "Open since 3 Mar".
            return openSince is { } since
                ? "Open since " + since.ToLocalTime().ToString("d MMM", CultureInfo.GetCultureInfo("en-GB"))
                : null;
        }

        /// <summary>
        /// A blank or whitespace-only name becomes "This patient", so headlines always have a
        /// subject.
        /// </summary>
        private static string NameOr(string value) => string.IsNullOrWhiteSpace(value) ? UnknownPatient : value.Trim();
    }

    /// <summary>
    /// A summary count of patients with Proactive Care items waiting. It carries
    /// patient references, not names.
    /// </summary>
    public sealed record ProactiveCareDigest(
        int Waiting,
        IReadOnlyList<string> PatientRefs,
        string Headline
    )
    {
        public const string Kind = "digest";
        public const string EventType = "PROACTIVE_CARE_DIGEST";

        /// <summary>
        /// The count is distinct non-blank refs plus the unkeyed items; a negative unkeyed value
        /// counts as zero. For example, refs ["a","a"," ","b"] with unkeyed 2 give Waiting 4 and
        /// PatientRefs ["a","b"].
        /// </summary>
        public static ProactiveCareDigest For(IReadOnlyList<string> patientRefs, int unkeyed = 0)
        {
            ArgumentNullException.ThrowIfNull(patientRefs);
            // Ordinal comparison, so refs differing only in case are counted separately.
            var patientRefList = patientRefs.Where(patientRef => !string.IsNullOrWhiteSpace(patientRef)).Distinct(StringComparer.Ordinal).ToList();
            var count = patientRefList.Count + Math.Max(0, unkeyed);
            return new ProactiveCareDigest(count, patientRefList, HeadlineFor(count));
        }

        /// <summary>
        /// Only exactly one takes the singular; zero reads "0 patients have...".
        /// </summary>
        public static string HeadlineFor(int count) => count == 1
            ? "1 patient has Proactive Care items waiting"
            : $"{count} patients have Proactive Care items waiting";
    }
}
