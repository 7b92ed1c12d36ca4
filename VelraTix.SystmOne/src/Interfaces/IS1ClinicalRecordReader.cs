namespace VelraTix.SystmOne.Interfaces;

using VelraTix.Core.Models.Ehr;

/// <summary>
/// Reads the EHR timeline for the currently open SystmOne patient session.
/// </summary>
public interface IS1ClinicalRecordReader
{
    /// <summary>
    /// Retrieves the clinical record events for the current patient.
    /// </summary>
    Task<IReadOnlyList<EhrClinicalEvent>> GetCurrentPatientEventsAsync(
        string apiKey,
        string deviceId,
        CancellationToken cancellationToken = default);
}
