/*
 * Plain mutable holders for cache counts and oldest/newest timestamps, one for cached service
 * details and one for cached users, with no logic of their own.
 */
using VelraTix.Core.Models.OfflineReferral;
using Models = VelraTix.Core.Models;

namespace VelraTix.Services.Interfaces;

public class ServiceDetailsCacheStatistics
{
    public int TotalCached { get; set; }
    public int ActiveCached { get; set; }
    public DateTime? OldestEntry { get; set; }
    public DateTime? NewestEntry { get; set; }
}

/// <summary>
/// Mirrors PatientCacheStats field for field, for users instead of patients.
/// </summary>
public class UserCacheStats
{
    public int TotalCachedUsers { get; set; }
    public int ActiveUsers { get; set; }
    public int ExpiredUsers { get; set; }
    public int StaleUsers { get; set; }
    public DateTime? OldestCacheEntry { get; set; }
    public DateTime? NewestCacheEntry { get; set; }
    /// <summary>
    /// Starts as an empty dictionary, so it can be read or enumerated without a null check unless a
    /// caller assigns null.
    /// </summary>
    public Dictionary<string, int> UsersByClinicalSystem { get; set; } = new();
}
