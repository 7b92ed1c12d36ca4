/*
 * Carries a clinical message with its SNOMED items and codes, wider determinants and transcript
 * text. Every collection and string starts empty rather than null, so readers need no null checks
 * unless a setter later assigns null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VelraTix.Core.Models
{
    public sealed class ClinicalMessage
    {
        public ObservableCollection<SnomedItem> SnomedItems { get; set; } = new ObservableCollection<SnomedItem>();
        public List<SnomedCode> SnomedCodes { get; set; } = new List<SnomedCode>();
        public List<string> WiderDeterminants { get; set; } = new List<string>();
        public string Message { get; set; } = string.Empty;
        public string OriginalMessage { get; set; } = string.Empty;
        public string Transcript { get; set; } = string.Empty;
        public string TimedTranscript { get; set; } = string.Empty;
    }
}
