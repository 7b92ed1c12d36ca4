// The age checks and usage stamp NorriFenCacheService and S1ClientApiService call on 015's cache
// entities, which do not declare them.
namespace VelraTix.Core.Models.OfflineReferral
{
    public static class CachedNorriFenExtensions
    {
        /// <summary>Past its lifetime: not stored again within ttlHours (UpdatedAt drives expiry).</summary>
        public static bool IsExpired(this CachedNorriFen entry, int ttlHours) =>
            entry.UpdatedAt < DateTime.UtcNow.AddHours(-ttlHours);

        /// <summary>Not read within staleHours (LastAccessedAt drives staleness).</summary>
        public static bool IsStale(this CachedNorriFen entry, int staleHours) =>
            entry.LastAccessedAt < DateTime.UtcNow.AddHours(-staleHours);
    }
}

namespace VelraTix.Core.Models.SystmOne
{
    public static class SystmOneDeviceIdExtensions
    {
        /// <summary>Stamps one more use of the cached device id.</summary>
        public static void RecordUsage(this SystmOneDeviceId deviceId)
        {
            deviceId.LastUsedAt = DateTime.UtcNow;
            deviceId.UsageCount++;
            deviceId.UpdatedAt = DateTime.UtcNow;
        }
    }
}
