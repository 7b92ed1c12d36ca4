using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for caching patient records locally during offline periods.
/// Allows referral creation for previously looked-up patients when offline.
/// </summary>
public interface IPatientCacheService
{
    /// <summary>
    /// Caches a patient record entry for offline access.
    /// </summary>
    /// <param name="patient">The patient to cache.</param>
    /// <param name="rawPatientData">The raw data to keep.</param>
    /// <param name="norriFen">The organization's NorriFen.</param>
    /// <param name="clinicalSystem">The clinical system (SystmOne,
    /// Vision, ALTATEC)</param>
    Task<CachedPatient> CachePatientAsync(Patient patient,
        string rawPatientData,
        string norriFen,
        string clinicalSystem);

    /// <summary>
    /// Retrieves patient for a specific NHS number from the cache.
    /// </summary>
    /// <param name="nhsNumber">Patient's NHS number.</param>
    /// <param name="norriFen">The organization's NorriFen.</param>
    /// <param name="clinicalSystem">The clinical system (SystmOne,
    /// Vision, ALTATEC)</param>
    Task<CachedPatient?> GetCachedPatientAsync(string nhsNumber,
        string norriFen,
        string clinicalSystem);

    /// <summary>
    /// Returns null when nothing has been cached for this organisation and clinical system, so
    /// callers need a path for a first lookup with no prior patient.
    /// </summary>
    Task<CachedPatient?> GetLastAccessedPatientAsync(string norriFen,
        string clinicalSystem);

    /// <summary>
    /// Deserializes a cached patient to a patient object.
    /// </summary>
    /// <param name="cachedPatient">Cached patient to convert.</param>
    Patient DeserializePatient(CachedPatient cachedPatient);

    /// <summary>
    /// Checks if a patient needs to be re-cached after a successful online lookup for updated data.
    /// </summary>
    /// <param name="nhsNumber">Patient's NHS number.</param>
    /// <param name="norriFen">The organization's NorriFen.</param>
    /// <param name="clinicalSystem">The clinical system (SystmOne, Vision, ALTATEC)</param>
    /// <param name="newChecksum">The new checksum checked against that of any cached records.</param>
    /// <returns>True if patient should be re-cached (new data available).</returns>
    Task<bool> NeedsUpdateAsync(string nhsNumber,
        string norriFen,
        string clinicalSystem,
        string newChecksum);

    /// <summary>
    /// Gets all cached patients for a specific organization.
    /// </summary>
    /// <param name="norriFen">Organization's NorriFen to filter locations by.</param>
    /// <param name="clinicalSystem">Clinical system to filter by.</param>
    Task<List<CachedPatient>> GetCachedPatientsAsync(string norriFen,
        string clinicalSystem);

    /// <summary>
    /// Deletes expired cached patients (older than specified days).
    /// </summary>
    /// <param name="ttlHours">Time To Live in hours. Default is 168 (7 days).</param>
    Task<int> CleanupExpiredCacheAsync(int ttlHours = 168);

    /// <summary>
    /// Gets cache statistics.
    /// </summary>
    Task<PatientCacheStats> GetCacheStatsAsync();
}
