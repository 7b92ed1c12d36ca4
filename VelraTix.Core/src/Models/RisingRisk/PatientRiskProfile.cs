namespace VelraTix.Core.Models.RisingRisk
{
    // PatientRiskProfile represents the full risk assessment for a patient,
    // including overall risk score, category-specific risk scores, risk indicators,
    // recent consultations, and recommended interventions. This model is designed to be
    // lean and extensible to accommodate various health conditions and intervention types.
    public class PatientRiskProfile
    {
        /// <summary>
        /// The string and collection members start empty rather than null, so a new profile can be
        /// read without null checks.
        /// </summary>
        public string NhsNumber { get; set; } = string.Empty;
        public string PatientName { get; set; } = string.Empty;
        public int Age { get; set; }
        public int OverallRiskScore { get; set; }
        /// <summary>
        /// Maps a category name to a score. Categories are not fixed, so new conditions need no
        /// model change.
        /// </summary>
        public Dictionary<string, int> CategoryRiskScores { get; set; } = new Dictionary<string, int>();
        public List<RiskIndicator> RiskIndicators { get; set; } = new List<RiskIndicator>();
        public List<ConsultationSummary> RecentConsultations { get; set; } = new List<ConsultationSummary>();
        public List<RecommendedIntervention> RecommendedInterventions { get; set; } = new List<RecommendedIntervention>();
        /// <summary>
        /// Plain DateTime with no offset; the time zone is not recorded.
        /// </summary>
        public DateTime LastUpdated { get; set; }
    }

    public class ConsultationSummary
    {
        /// <summary>
        /// Plain DateTime; the strings start empty rather than null.
        /// </summary>
        public DateTime Date { get; set; }
        public string Type { get; set; } = string.Empty;
        public string Clinician { get; set; } = string.Empty;
        public string Summary { get; set; } = string.Empty;
    }
}
