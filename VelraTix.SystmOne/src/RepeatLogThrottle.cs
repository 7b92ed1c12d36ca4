namespace VelraTix.SystmOne;

/// <summary>
/// Caches the last time each repeated-warning key was logged and reports how many duplicates were
/// skipped in between, so a degraded client doesn't spam the log once per socket read or per
/// ping. Time is injected so tests don't have to sleep.
/// </summary>
public sealed class RepeatLogThrottle
{
   private readonly TimeSpan _window;
   private readonly Func<DateTime> _utcNow;
   private readonly object _gate = new();
   private readonly Dictionary<string, Entry> _seen = new(StringComparer.Ordinal);

   // Bounded so a caller that builds keys from unbounded input (raw wire bytes, per-
   // connection identifiers) can't grow the dictionary over time; cleared wholesale once
   // it hits this size.
   private const int MaxKeys = 1024;

   public RepeatLogThrottle(TimeSpan window, Func<DateTime>? utcNow = null)
   {
      // A zero or negative window would let every call write.
      if (window <= TimeSpan.Zero)
      {
         throw new ArgumentOutOfRangeException(nameof(window), "Window must be positive.");
      }
      _window = window;
      _utcNow = utcNow ?? (() => DateTime.UtcNow);
   }

   /// <summary>
   /// Returns true (and stamps the key) if a warning with this key has not been written within
   /// the window, counting how many identical occurrences were skipped since the last write.
   /// Otherwise increments the skipped count and returns false.
   /// </summary>
   public bool ShouldWrite(string key, out int skippedSinceLastWrite)
   {
      var now = _utcNow();

      lock (_gate)
      {
         if (!_seen.TryGetValue(key, out var entry))
         {
            // Clearing drops every key's history, so each key's next call writes and reports zero
            // skipped.
            if (_seen.Count >= MaxKeys)
            {
               _seen.Clear();
            }
            _seen[key] = new Entry { LastWrittenUtc = now, SkippedSinceLastWrite = 0 };
            skippedSinceLastWrite = 0;
            return true;
         }

         // With a one-minute window and a write at 10:00:00, calls at 10:00:20 and 10:00:40 return
         // false with counts 1 and 2; a call at 10:01:00 writes and reports 2.
         if (now - entry.LastWrittenUtc >= _window)
         {
            skippedSinceLastWrite = entry.SkippedSinceLastWrite;
            entry.LastWrittenUtc = now;
            entry.SkippedSinceLastWrite = 0;
            return true;
         }

         // Entry is a class, so this updates the stored entry in place without reassigning it.
         entry.SkippedSinceLastWrite++;
         skippedSinceLastWrite = entry.SkippedSinceLastWrite;
         return false;
      }
   }

   private sealed class Entry
   {
      public DateTime LastWrittenUtc;
      public int SkippedSinceLastWrite;
   }
}
