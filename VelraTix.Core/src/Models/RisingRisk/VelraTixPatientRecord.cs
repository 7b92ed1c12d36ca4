namespace VelraTix.Core.Models.RisingRisk
{
    public class VelraTixPatientRecord
    {
        /// <summary>
        /// Every field is nullable except the two lists, which start empty so callers can add to
        /// them without a null check.
        /// </summary>
        public int? Id { get; set; }
        public string? PatientName { get; set; }
        public string? DateOfBirth { get; set; }
        public string? Ethnicity { get; set; }
        public string? Type { get; set; }
        public string? NhsNumber { get; set; }
        public string? SeenBy { get; set; }
        public string? OrganizationName { get; set; }
        public string? OdsCode { get; set; }
        public string? Service { get; set; }
        public string? WhyHelp { get; set; }
        public string? WhyService { get; set; }
        public string? WhatsAppNumber { get; set; }
        /// <summary>
        /// Listing IDs here are int, while the enrolment payload uses long for its IDs.
        /// </summary>
        public List<int> ListingIds { get; set; } = new List<int>();
        public List<RecommendedServiceLean> RecommendedServices { get; set; } = new List<RecommendedServiceLean>();
        /// <summary>
        /// Plain DateTime with no offset, so the time zone depends on whoever sets these values.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
    }
}
