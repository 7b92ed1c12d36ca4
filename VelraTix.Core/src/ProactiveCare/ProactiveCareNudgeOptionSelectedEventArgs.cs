/*
 * Carries one nudge option choice to event handlers. The four identifying strings are required at
 * construction, while the record id and patient reference may be null. IsOpen and IsDismiss test
 * the option id by exact ordinal match.
 */
using System;

namespace VelraTix.Core.ProactiveCare
{
    public sealed class ProactiveCareNudgeOptionSelectedEventArgs : EventArgs
    {
        public ProactiveCareNudgeOptionSelectedEventArgs(
            string nudgeId,
            string optionId,
            string eventType,
            string kind,
            int? recordId,
            string patientRef)
        {
            // Each required argument throws ArgumentNullException when it is null, so handlers
            // never see null in these four properties.
            NudgeId = nudgeId ?? throw new ArgumentNullException(nameof(nudgeId));
            OptionId = optionId ?? throw new ArgumentNullException(nameof(optionId));
            EventType = eventType ?? throw new ArgumentNullException(nameof(eventType));
            Kind = kind ?? throw new ArgumentNullException(nameof(kind));
            RecordId = recordId;
            PatientRef = patientRef;
        }

        public string NudgeId { get; }
        public string OptionId { get; }
        public string EventType { get; }
        public string Kind { get; }
        public int? RecordId { get; }
        public string PatientRef { get; }

        /// <summary>
        /// The match is case-sensitive, so "Open" counts as neither open nor dismiss, and any other
        /// id makes both flags false.
        /// </summary>
        public bool IsOpen => string.Equals(OptionId, "open", StringComparison.Ordinal);
        public bool IsDismiss => string.Equals(OptionId, "dismiss", StringComparison.Ordinal);
    }
}
