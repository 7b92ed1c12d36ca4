using System.Collections.Generic;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// A consultation to file back: per header its text and codes, plus the wider determinants of
    /// health found in it.
    /// </summary>
    public class ConsultationObject
    {
        public Dictionary<ConsultationHeaders, ConsultationItem> ConsultationItems { get; set; } = new Dictionary<ConsultationHeaders, ConsultationItem>();
        public List<string> WiderDeterminesOfHealth { get; set; } = new List<string>();
    }

    public class ConsultationItem
    {
        public string Message { get; set; } = string.Empty;
        public List<SnomedCode> Codes { get; set; } = new List<SnomedCode>();
    }
}
