namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// The few fields of a recommended service kept with a patient record.
    /// </summary>
    public class RecommendedServiceLean
    {
        public int ListingId { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public string? Organization { get; set; }
        public string? Url { get; set; }
        public string? WhyRecommended { get; set; }
        public string? Micropitch { get; set; }
        public string? Tooltip { get; set; }
    }
}
