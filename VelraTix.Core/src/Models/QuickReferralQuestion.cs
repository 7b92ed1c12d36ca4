using System.Collections.Generic;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// A referral-form question sent to the summariser for a quick-fill answer.
    /// </summary>
    public class QuickReferralQuestion
    {
        public string ID { get; set; } = string.Empty;
        public string Question { get; set; } = string.Empty;
        public QuickReferralType Type { get; set; }
        public List<string> Options { get; set; } = new List<string>();
    }
}
