using System.IO;
using Microsoft.Data.Sqlite;
using Serilog;

namespace VelraTix.Configuration
{
    /// <summary>
    /// Drops environment-blind cache rows when the persisted environment marker
    /// changes, so rows cached under another environment's identifiers are not
    /// reused.
    /// </summary>
    public static class EnvironmentCacheGuard
    {
        private const string MarkerFileName = "last-env";
        private const string DatabaseFileName = "joy.connect";

        /// <summary>
        /// Caches that hold environment-specific identifiers and are cleared entirely.
        /// </summary>
        private static readonly string[] EnvironmentBlindCaches = { "cached_joy_ids" };

        /// <summary>
        /// Never throws: any failure is logged and the marker is left unchanged, so the check
        /// repeats on the next start.
        /// </summary>
        public static void ResetIfEnvironmentChanged(string velraTixDirectory, string environment)
        {
            try
            {
                // Compared in sanitized form, so "Prod" and "prod" count as the same environment.
                var current = EnvironmentTokenStore.SanitizeEnvironment(environment);
                var markerPath = Path.Combine(velraTixDirectory, MarkerFileName);
                var stored = File.Exists(markerPath)
                    ? File.ReadAllText(markerPath).Trim()
                    : null;

                // Ordinal comparison of the stored marker against the sanitized current value.
                if (string.Equals(stored, current, StringComparison.Ordinal))
                    return;

                // A non-empty change flushes env-blind caches. A missing marker
                // only records the baseline.
                if (!string.IsNullOrEmpty(stored))
                {
                    var cleared = FlushEnvironmentBlindCaches(velraTixDirectory);
                    Log.Information(
                        "[EnvironmentCacheGuard] Environment changed {Previous} -> {Current}; flushed env-blind caches ({Rows} rows)",
                        stored, current, cleared);
                }

                // The marker is written only after any flush, so a failed flush leaves the old
                // marker and is retried.
                Directory.CreateDirectory(velraTixDirectory);
                File.WriteAllText(markerPath, current);
            }
            catch (Exception ex)
            {
                Log.Warning("[EnvironmentCacheGuard] Failed to reconcile environment marker: {Message}", ex.Message);
            }
        }

        private static int FlushEnvironmentBlindCaches(string velraTixDirectory)
        {
            var dbPath = Path.Combine(velraTixDirectory, DatabaseFileName);
            // No database yet means nothing to flush; the marker is still updated.
            if (!File.Exists(dbPath)) return 0;

            // ReadWrite mode does not create a missing database file.
            var csb = new SqliteConnectionStringBuilder { DataSource = dbPath, Mode = SqliteOpenMode.ReadWrite };
            var total = 0;
            var failed = false;
            using var connection = new SqliteConnection(csb.ToString());
            connection.Open();

            // A failing table is logged and skipped so the other caches are still cleared; the
            // flush then fails as a whole so the old marker is kept.
            foreach (var table in EnvironmentBlindCaches)
            {
                try
                {
                    using var cmd = connection.CreateCommand();
                    // Table names come only from the fixed list above and are never taken from
                    // input.
                    cmd.CommandText = "DELETE FROM " + table;
                    total += cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Log.Warning("[EnvironmentCacheGuard] Could not flush {Table}: {Message}", table, ex.Message);
                    failed = true;
                }
            }

            if (failed)
                throw new InvalidOperationException("Environment-blind cache flush incomplete");

            return total;
        }
    }
}
