namespace VelraTix.Core.Models.RisingRisk
{
    public class RiskIndicator
    {
        public string Category { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public int Score { get; set; }
    }

    public class RecommendedIntervention
    {
        public string Title { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Category { get; set; } = string.Empty;
    }

    public class CategorySlippage
    {
        public string Category { get; set; } = string.Empty;
        public int MissedOpportunities { get; set; }
    }

    public class MissedOpportunity
    {
        public string NhsNumber { get; set; } = string.Empty;
        public string Category { get; set; } = string.Empty;
        public DateTime Date { get; set; }
    }
}
