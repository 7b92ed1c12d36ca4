/*
 * Keeps one DPAPI-protected file per key under tokens/<sanitized environment> in the given
 * directory. Save, TryLoad and Delete each build the same path from EnvironmentDirectory, the key
 * and .dat, so callers must pass matching keys, such as those from BuildKey. All reads go through
 * TryReadFile, which returns false instead of throwing when a file is missing, empty,
 * undecryptable or blank.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Serilog;

namespace VelraTix.Configuration
{
    /// <summary>
    /// File based token store partitioned by environment label, so switching
    /// environments never lets a token saved for one environment be loaded for
    /// another. Tokens are protected with DPAPI for the current user.
    /// </summary>
    public static class EnvironmentTokenStore
    {
        private const string TokensFolder = "tokens";
        private const string FileExtension = ".dat";

        /// <summary>
        /// Persistent home of one environment's tokens. Created only when a token
        /// is saved.
        /// </summary>
        public static string EnvironmentDirectory(string velraTixDirectory, string environment) =>
            Path.Combine(velraTixDirectory, TokensFolder, SanitizeEnvironment(environment));

        /// <summary>
        /// Keeps only letters and digits, lowercased, so "Dev-2 " and "dev2" share one folder.
        /// Null, blank or all-punctuation labels all map to unknown. EnvironmentCacheGuard compares
        /// its marker against this same result.
        /// </summary>
        public static string SanitizeEnvironment(string environment)
        {
            if (string.IsNullOrWhiteSpace(environment))
                return "unknown";

            var builder = new StringBuilder(environment.Length);
            foreach (var c in environment)
            {
                if (char.IsLetterOrDigit(c))
                    builder.Append(char.ToLowerInvariant(c));
            }

            return builder.Length > 0 ? builder.ToString() : "unknown";
        }

        /// <summary>
        /// Each part is made file-name safe and joined with underscores; e.g. "a/b", "X1", "Altatec"
        /// gives "a-b_X1_Altatec".
        /// </summary>
        public static string BuildKey(string identifier, string orgCode, string clinicalSystem) =>
            $"{Sanitize(identifier)}_{Sanitize(orgCode)}_{Sanitize(clinicalSystem)}";

        public static void Save(string velraTixDirectory, string environment, string key, string token)
        {
            // An empty token is ignored, and any existing file for the key is left as it is.
            if (string.IsNullOrEmpty(token))
                return;

            var directory = EnvironmentDirectory(velraTixDirectory, environment);
            Directory.CreateDirectory(directory);

            var finalPath = Path.Combine(directory, key + FileExtension);
            var tempPath = finalPath + ".tmp";

            // CurrentUser scope means only the same Windows user can Unprotect the file; for any
            // other account TryReadFile logs the failure and returns false.
            var protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(token), null, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(tempPath, protectedBytes);

            // Overwrite in place, then drop the temp. Readers enumerate only *.dat files.
            File.Copy(tempPath, finalPath, true);
            // A failed temp delete is only logged, so a stray .tmp file may remain beside the
            // token.
            TryDelete(tempPath);
        }

        public static bool TryLoad(string velraTixDirectory, string environment, string key, out string token)
        {
            return TryReadFile(Path.Combine(EnvironmentDirectory(velraTixDirectory, environment), key + FileExtension), out token);
        }

        public static void Delete(string velraTixDirectory, string environment, string key)
        {
            TryDelete(Path.Combine(EnvironmentDirectory(velraTixDirectory, environment), key + FileExtension));
        }

        /// <summary>
        /// Readable tokens for this environment, newest first.
        /// </summary>
        public static List<string> EnumerateNewestFirst(string velraTixDirectory, string environment)
        {
            var tokens = new List<string>();
            var directory = EnvironmentDirectory(velraTixDirectory, environment);
            // An environment that has never had a token saved has no folder and yields an empty
            // list.
            if (!Directory.Exists(directory)) return tokens;

            // Files are sorted by last write time, descending, so the most recently saved token
            // comes first. Files that can't be read are skipped silently rather than reported.
            foreach (var file in new DirectoryInfo(directory).GetFiles("*" + FileExtension).OrderByDescending(f => f.LastWriteTimeUtc))
            {
                if (TryReadFile(file.FullName, out var token))
                    tokens.Add(token);
            }

            return tokens;
        }

        private static bool TryReadFile(string path, out string token)
        {
            token = string.Empty;
            try
            {
                if (!File.Exists(path)) return false;

                var data = File.ReadAllBytes(path);
                // Empty files count as missing and are never passed to Unprotect.
                if (data.Length == 0) return false;

                var unprotected = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
                token = Encoding.UTF8.GetString(unprotected);
                // A token that decrypts to whitespace is reported as not found, even though token
                // still holds that text.
                return !string.IsNullOrWhiteSpace(token);
            }
            catch (Exception ex)
            {
                Log.Warning("[EnvironmentTokenStore] Failed to read token file {Path}: {Message}", path, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike SanitizeEnvironment, this keeps case and punctuation and only replaces characters
        /// that are invalid in file names with '-'. Null or empty input becomes unknown.
        /// </summary>
        private static string Sanitize(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "unknown";

            var invalid = Path.GetInvalidFileNameChars();
            var builder = new StringBuilder(value.Length);
            foreach (var c in value)
                builder.Append(Array.IndexOf(invalid, c) >= 0 ? '-' : c);
            return builder.ToString();
        }

        private static void TryDelete(string path)
        {
            try
            {
                if (File.Exists(path))
                    File.Delete(path);
            }
            catch (Exception ex)
            {
                Log.Warning("[EnvironmentTokenStore] Failed to delete token file {Path}: {Message}", path, ex.Message);
            }
        }
    }
}
