namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Payload indicating that a Rising Risk patient has been successfully enrolled
    /// </summary>
    public class EnrolCompletePayload
    {
        /// <summary>
        /// UUID of the patient record
        /// </summary>
        public string Id { get; init; } = string.Empty;

        /// <summary>
        /// Patient name
        /// </summary>
        public string PatientName { get; init; } = string.Empty;

        /// <summary>
        /// Patient NHS number
        /// </summary>
        public string NhsNumber { get; init; } = string.Empty;

        /// <summary>
        /// Patient mobile number
        /// </summary>
        public string MobileNumber { get; init; } = string.Empty;

        /// <summary>
        /// List of service names the patient is enrolled in
        /// </summary>
        public List<string> EnrolledServices { get; init; } = new();

        /// <summary>
        /// List of listing IDs for linking to directory records
        /// </summary>
        public List<long> ListingIds { get; init; } = new();

        /// <summary>
        /// Reason why the patient needs support (from need summary)
        /// </summary>
        public string WhySupport { get; init; } = string.Empty;

        /// <summary>
        /// Timestamp when the patient was enrolled
        /// </summary>
        public DateTimeOffset EnrolledAt { get; init; }

        /// <summary>
        /// Method of enrollment: "manual" or "tool"
        /// </summary>
        public string Method { get; init; } = string.Empty;

        /// <summary>
        /// Cohort classification
        /// </summary>
        public string Cohort { get; init; } = string.Empty;

        /// <summary>
        /// Clinical system name (e.g., "PCAdviser", "ALTATEC") if enrollment
        /// came from a clinical system. Null/empty for manual directory selections.
        /// </summary>
        public string ClinicalSystem { get; set; } = string.Empty;
    }
}
