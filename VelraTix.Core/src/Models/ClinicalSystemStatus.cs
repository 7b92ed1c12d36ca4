/*
 * Reports the clinical system's connection state along with the title, message and help page for a
 * dialog. IsError is true for every state except Connected and Connecting.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models
{
    public sealed class ClinicalSystemStatus
    {
        public ClinicalSystemState state { get; set; }
        public bool show_dialog { get; set; }

        public bool IsError => state switch
        {
            ClinicalSystemState.Connected or ClinicalSystemState.Connecting => false,
            _ => true
        };

        public string title { get; set; } = string.Empty;
        public string message { get; set; } = string.Empty;
        public string help_page { get; set; } = string.Empty;
    }
}
