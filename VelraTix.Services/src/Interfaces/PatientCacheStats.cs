/*
 * Plain counters and timestamps returned by IPatientCacheService.GetCacheStatsAsync; the
 * per-clinical-system dictionary starts empty rather than null.
 */
namespace VelraTix.Services.Interfaces;

public class PatientCacheStats
{
    public int TotalCachedPatients { get; set; }
    public int ActivePatients { get; set; }
    public int ExpiredPatients { get; set; }
    public int StalePatients { get; set; }
    public DateTime? OldestCacheEntry { get; set; }
    public DateTime? NewestCacheEntry { get; set; }
    public Dictionary<string, int> PatientsByClinicalSystem { get; set; } = new();
}
