using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCareAlert;
using Models=VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using Directories = VelraTix.Core.Models.ResourceDirectories;
using Result = VelraTix.Services.Result;
using OfflineReferralResult = VelraTix.Core.Models.OfflineReferral.Result;
using VelraTix.Core.Enums;
using VelraTix.Services.Result;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Failures come back as Success false with a message rather than as exceptions, so callers must
/// check Success.
/// </summary>
public interface IReferralFormCacheService
{
    Task<(bool Success, string? ErrorMessage)> CacheReferralFormTypesAsync(List<EnabledReferralFormResponse> formTypes);
    Task<(bool Success, string? ErrorMessage)> CacheReferralFormsAsync(List<ReferralForm> forms);
    Task<List<EnabledReferralFormResponse>> GetCachedReferralFormTypesAsync();
    Task<List<ReferralForm>> GetCachedReferralFormsAsync();
    Task<ReferralForm?> GetCachedReferralFormByIdAsync(int id);
    Task ClearReferralFormsCacheAsync();
}

public interface ISnomedCacheService
{
    Task CacheSnomedItemsAsync(List<SnomedItem> items);
    /// <summary>
    /// A null query is allowed; results are capped at limit, 200 by default.
    /// </summary>
    Task<List<SnomedItem>> SearchCachedSnomedItemsAsync(string? query, SnomedSearchType searchType, int limit = 200);
    Task<SnomedLabels> GetCachedSnomedLabelsAsync(IReadOnlyCollection<string> conditionIds, IReadOnlyCollection<string> medicationIds);
}

public interface IPendingReferralService
{
    Task<(bool Success, PendingReferral? Referral, List<string> Errors, string? ErrorMessage)> SavePendingReferralAsync(PendingReferralRequest request);
    /// <summary>
    /// The parameterless overload returns everything at once. The paged overload below uses keyset
    /// paging: pass 0 first, then the id of the last referral from the previous batch.
    /// </summary>
    Task<(bool Success, List<PendingReferral> Referrals, string? ErrorMessage)> GetPendingReferralsAsync();
    /// <summary>
    /// Paginated pending referral retrieval.
    /// </summary>
    /// <param name="lastId">The last processed referral id (0 for initial batch).</param>
    /// <param name="limit">Maximum number of referrals to return.</param>
    Task<(bool Success, List<PendingReferral> Referrals, string? ErrorMessage)> GetPendingReferralsAsync(int lastId, int limit);
    Task<(bool Success, PendingReferral? Referral, string? ErrorMessage)> GetPendingReferralAsync(int id);
    Task<(bool Success, string? ErrorMessage)> MarkReferralAsFailedAsync(int id, string errorMessage);
    Task<(bool Success, string? ErrorMessage)> DeletePendingReferralAsync(int id);
    Task<(bool Success, int ClearedCount, string? ErrorMessage)> ClearAllPendingReferralsAsync();
    Task<(bool Success, int CleanedCount, string? ErrorMessage)> CleanupOldFailedReferralsAsync(bool keepFailed = true, int maxFailedToKeep = 10);
    Task<PendingReferralStats> GetPendingReferralStatsAsync();
}

/// <summary>
/// Only these four members are on the interface. GetAllOccupationsAsync on the implementation is
/// reachable only through the concrete type.
/// </summary>
public interface IOccupationService
{
    Task<List<Occupation>> GetInitialOccupationsAsync();
    Task<List<Occupation>> SearchOccupationsAsync(string searchTerm, int maxResults = 50);
    Task<List<Occupation>> GetChildOccupationsAsync(int parentId);
    Task<Occupation?> GetOccupationByIdAsync(int id);
}

/// <summary>
/// Nullable results mean nothing is cached; callers must handle null instead of expecting an
/// exception.
/// </summary>
public interface IOrganizationSettingsCacheService
{
    /// <summary>Get cached organization settings. Returns null if not available.</summary>
    Task<DirectorySettings?> GetCachedSettingsAsync();

    /// <summary>Cache organization settings with timestamp and checksum.</summary>
    Task<(bool Success, string? ErrorMessage)> CacheSettingsAsync(DirectorySettings settings, string? checksum = null);


    /// <summary>Gets the DirectorySettings or buget from the cache with optional revalidation</summary>
    Task<(bool Success, DirectorySettings? Settings)> GetDirectorySettingsAsync();
    
    /// <summary>Clear all cached organization settings.</summary>
    Task ClearCacheAsync();
}

/// <summary>
/// Every member except GetCacheStatsAsync takes systemName. The stats break totals down per system
/// in PatientsByClinicalSystem.
/// </summary>
public interface IPatientCacheService
{
    /// <summary>Cache patients with metadata (status, timestamps).</summary>
    Task<(bool Success, string? ErrorMessage)> CachePatientsAsync(PatientList patients, string systemName);
    
    /// <summary>Get cached patients with metadata support. Returns null if not available.</summary>
    Task<(bool Success, PatientList? Patients)> GetCachedPatientsAsync(string systemName);
    
    /// <summary>Check if cached patients exist and are not stale.</summary>
    Task<bool> HasValidCachedPatientsAsync(string systemName);
    
    /// <summary>Clear all cached patients.</summary>
    Task<bool> ClearCacheAsync(string systemName);

    /// <summary>Get cache statistics.</summary>
    Task<PatientCacheStats> GetCacheStatsAsync();
}
