namespace VelraTix.Services.Interfaces;

/// <summary>
/// Counts over the cached NorriFen look-ups, for the cache debug view.
/// </summary>
public class NorriFenCacheStatistics
{
    public int TotalEntries { get; set; }
    public int ActiveEntries { get; set; }
    public int ExpiredEntries { get; set; }
    public int StaleEntries { get; set; }
    public DateTime? OldestEntry { get; set; }
    public DateTime? NewestEntry { get; set; }
    public long TotalAccessCount { get; set; }
    public double AverageAccessCount { get; set; }
    public Dictionary<string, int> EntriesBySystem { get; set; } = new();
    public List<string> MostAccessedEntries { get; set; } = new();
}
