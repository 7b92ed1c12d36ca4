using VelraTix.Core.Enums;
using VelraTix.Core.Models;

namespace VelraTix.ConsultationManager.Interface;

/// <summary>
/// Holds the summary of the consultation in progress and the clinical system it is filed to.
/// </summary>
public interface IConsultationManager
{
    ClinicalSystem System { get; set; }

    /// <summary>The current summary; an empty one when none is held.</summary>
    ConsultationObject GetSummary();
    void UpdateSummary(ConsultationObject summary);
    void DeleteSummary();
}
