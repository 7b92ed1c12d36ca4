using VelraTix.Core.Helpers;
using VelraTix.Core.Models;

namespace VelraTix.Core.ProactiveCare
{
    /// <summary>
    /// Halts the UHA/DecisionApi preflight before LCD triggering when the patient
    /// has no telephone number to hand off.
    /// <see cref="Enabled"/> is the default used when no explicit requirement is given.
    /// </summary>
    public static class ProactiveCareMobileGate
    {
        /// <summary>With the gate on, no-mobile UHA calls are suppressed.</summary>
        public const bool Enabled = true;

        /// <summary>Journal/audit reason when the mobile gate blocks a search.</summary>
        public const string JournalReason = "decision_reason_no_mobile_number";

        public static bool HasMobile(Patient patient)
        {
            // Counts unique numbers of any kind; a patient with at least one is treated as having
            // a mobile.
            return TelephoneNumberHelper.GetUniqueNumbersForPatient(patient).Count > 0;
        }

        /// <summary>
        /// A null requirement falls back to Enabled, so by default a patient without a number is
        /// blocked; passing false never blocks.
        /// </summary>
        public static bool Blocks(Patient patient, bool? requireMobileNumber = null)
        {
            return (requireMobileNumber ?? Enabled) && !HasMobile(patient);
        }
    }
}
