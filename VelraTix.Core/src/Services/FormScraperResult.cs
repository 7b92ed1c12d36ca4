namespace VelraTix.Core.Services
{
    /// <summary>
    /// What scraping an external referral form gave: its fields by name, or why it failed.
    /// </summary>
    public class FormScraperResult
    {
        public bool Success { get; set; }
        public string Url { get; set; } = string.Empty;
        public Dictionary<string, string> Fields { get; set; } = new Dictionary<string, string>();
        public string ErrorMessage { get; set; } = string.Empty;
    }
}
