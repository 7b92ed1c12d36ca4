using Microsoft.Web.WebView2.Core;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using VelraTix.Core.Helpers;

namespace VelraTix.SharedPlatformLibrary.WebView
{
    /// <summary>
    /// Keeps the WebView2's cached copy of the web bundle in lock-step with the assembly version.
    ///
    /// This helper compares the current assembly version against a marker persisted under the shared user-data
    /// folder and, when it changes (i.e. an update just landed), clears the disk cache and CacheStorage so the next
    /// load is fresh, while cookies and DOM storage are preserved. It also removes the per-version folders an
    /// older build left behind.
    ///
    /// It must run BEFORE the first navigation of a load; clearing after the first request can never un-serve what
    /// the bundle already fetched.
    /// </summary>
    public static class WebView2CacheManager
    {
        // Clear the content caches only; spare cookies and DOM storage so sessions survive the update.
        private const CoreWebView2BrowsingDataKinds BundleCacheKinds =
              CoreWebView2BrowsingDataKinds.DiskCache
            | CoreWebView2BrowsingDataKinds.CacheStorage;

        // App-owned user-data folder -- identical for every host that uses this profile.
        public static string UserDataFolder { get; } = Path.Combine(
                                                                  Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                                                  "VelraTix",
                                                                  "WebView2");

        private static readonly string VersionMarkerPath =
            Path.Combine(UserDataFolder, ".bundle-version");

        // Legacy per-version cache folders, e.g. '2.2.2.0'.
        private static readonly Regex LegacyVersionFolder =
            new Regex(@"^\d+(\.\d+){1,3}$", RegexOptions.Compiled);

        /// <summary>
        /// Evicts the stale bundle cache when the assembly version differs from the one recorded at the last such
        /// eviction; a no-op on every subsequent launch of the same version. Never throws -- a cache-eviction hiccup
        /// must not be able to block boot, so any failure degrades to the pre-existing behaviour (stale bundle until
        /// the next launch), which is strictly no worse than doing nothing.
        /// </summary>
        public static async Task InvalidateStaleBundlesOnVersionChangeAsync( CoreWebView2 coreWebView, Action<string>? log = null )
        {
            // Every step, including reading and writing the marker, sits inside this try so no
            // failure escapes to the caller.
            try
            {
                string currentVersion = VelraTix.Core.Helpers.Helpers.GetVersion();
                string? lastVersion = ReadMarker();

                // Ordinal match on the trimmed marker text; a missing marker (first run) gives
                // null, which never equals a version, so a first run also evicts.
                if (string.Equals(lastVersion, currentVersion, StringComparison.Ordinal))
                    return; // warm startup -- nothing changed, keep the cache.

                // Awaited before the marker is written, so a failed clear throws past WriteMarker
                // and the next launch retries the eviction.
                await coreWebView.Profile.ClearBrowsingDataAsync( BundleCacheKinds );

                PurgeLegacyVersionFolders( log );

                // Written last: if any earlier step throws, the old marker stays and the whole
                // eviction repeats next launch.
                WriteMarker( currentVersion );

                log?.Invoke( $"[WebView2CacheManager] Asset cache evicted on version change {lastVersion ?? "<none>"} -> {currentVersion}; cookies/DOM storage preserved." );
            }
            catch ( Exception ex )
            {
                // Only the message is logged; the marker keeps its old value, so eviction is
                // attempted again next launch.
                log?.Invoke( "[WebView2CacheManager] Stale-bundle eviction skipped: " + ex.Message );
            }
        }

        private static string? ReadMarker()
            => File.Exists( VersionMarkerPath ) ? File.ReadAllText( VersionMarkerPath ).Trim() : null;

        private static void WriteMarker( string version )
        {
            // The folder may not exist yet if no WebView2 has used the profile; CreateDirectory is
            // a no-op when it does.
            Directory.CreateDirectory( UserDataFolder );
            File.WriteAllText( VersionMarkerPath, version );
        }

        // Removes '<userDataFolder>/<x.y.z.w>' folders left by an older build. A folder that cannot be removed
        // (e.g. still in use) is logged and left in place.
        private static void PurgeLegacyVersionFolders( Action<string>? log )
        {
            if ( !Directory.Exists( UserDataFolder ) )
                return;

            foreach ( string dir in Directory.EnumerateDirectories( UserDataFolder ) )
            {
                string name = Path.GetFileName( dir );
                if ( !LegacyVersionFolder.IsMatch( name ) )
                    continue;

                try
                {
                    // Recursive, so everything inside the matched version folder goes with it.
                    Directory.Delete( dir, recursive : true );
                    log?.Invoke( $"[WebView2CacheManager] Removed legacy version cache folder '{name}'." );
                }
                catch ( Exception ex )
                {
                    // Leaving the folder untouched is harmless, so treat this as expected, not a fault.
                    log?.Invoke( $"[WebView2CacheManager] Could not remove legacy folder '{name}': {ex.Message}" );
                }
            }
        }
    }
}
