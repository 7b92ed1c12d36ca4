using VelraTix.Core;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;

namespace VelraTix.AIService.Interfaces;

/// <summary>
/// The AI summariser: consultation summaries, referral letters, SNOMED codes and wider
/// determinants of health from a transcription, and quick-fill answers for referral forms.
/// </summary>
public interface IAIService
{
    Task<List<SnomedItem>> GetSnomedCodes(string transcription, string snomed_context = "");
    Task<string> GetWiderDeterminesOfHealth(string transcription, string specialtyRole);
    Task<string> GetReferralLetter(string transcription, string specialtyRole, Patient? patient, User? user, ReferralTemplate? template = null);
    Task<string> GetALTATECConsultationResponse(string transcription, string specialtyRole, SummaryVerbosity verbosity = SummaryVerbosity.Standard);
    Task<string> GetS1ConsultationResponse(string transcription, string specialtyRole, SummaryVerbosity verbosity = SummaryVerbosity.Standard);
    Task<List<string>> GetQuickFillResponse(QuickReferral referral);
}
