using VelraTix.Core.Enums;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Models;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Rollbar;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Windows;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// Checks for new VelraTix versions and applies updates via the remote JSON endpoint.
    /// <para>
    /// Update flow:
    /// <list type="number">
    /// <item><description>Fetch the version document from the configured endpoint.</description></item>
    /// <item><description>If the remote AutoUpdater version is newer than the locally installed version,
    /// download the new AutoUpdater binary.</description></item>
    /// <item><description>If the remote application version is newer than the running version, launch the
    /// AutoUpdater and shut down VelraTix.</description></item>
    /// </list>
    /// </para>
    /// </summary>
    public class UpdateService : IUpdateService
    {
        #region [  FIELDS  ]

        private InstanceType _instance;

        private readonly HttpClient _httpClient;

        private readonly ILogger<UpdateService> _logger;

        private readonly IRollbar _rollbar;

        private VersionDoc _versionDoc;

        private const string LOGGER_HEADER = "[UpdateService]";

        #endregion

        #region [  PROPERTIES  ]

        public bool IsUpdateAvailable { get; private set; }

        public bool IsDownloading { get; private set; }

        public double DownloadProgress { get; private set; }

        /// <summary>
        /// The application version declared in the last fetched version document.
        /// </summary>
        public string LatestApplicationVersion { get; private set; }

        public InstanceType Instance
        {
            private get => _instance;
            set => _instance = value;
        }

        /// <summary>
        /// Path to the AutoUpdater binary on disk.
        /// <para>
        /// Uses the directory of the running executable. If that cannot be determined, falls back to
        /// the instance folder under <c>%ProgramData%</c>, e.g. <c>%ProgramData%\VelraTix\AutoUpdater.exe</c>.
        /// </para>
        /// </summary>
        internal string AutoUpdaterPath
        {
            get
            {
                // Primary: sitting next to the running executable.
                string dir = Path.GetDirectoryName(Environment.ProcessPath);
                if (dir == null)
                {
                    // Fallback: the known install directory for the instance.
                    string programDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    string instanceFolder = _instance == InstanceType.VelraTix ? "VelraTix" : _instance.ToString();
                    dir = Path.Combine(programDataDir, instanceFolder);
                }
                return Path.Combine(dir, "AutoUpdater.exe");
            }
        }

        /// <summary>
        /// The installed AutoUpdater version, read from the binary's file version info.
        /// Returns <c>null</c> if the binary does not exist.
        /// </summary>
        internal string InstalledVersion
        {
            get
            {
                string exePath = AutoUpdaterPath;
                if (!File.Exists(exePath))
                    return null;

                return FileVersionInfo.GetVersionInfo(exePath).FileVersion;
            }
        }

        #endregion

        #region [  EVENTS  ]

        public event EventHandler<bool> UpdateAvailable;

        public event EventHandler<double> DownloadProgressChanged;

        public event EventHandler UpdateDownloaded;

        public event EventHandler<ExceptionRecord> ExceptionRaised;

        #endregion

        #region [  CONSTRUCTOR  ]

        public UpdateService(IHttpClientFactory httpClientFactory, ILogger<UpdateService> logger, IRollbar rollbar)
        {
            _httpClient = httpClientFactory.CreateClient("UpdateVerifyClient");
            _logger = logger;
            _rollbar = rollbar;
        }

        /// <summary>Test-only constructor. Allows setting a custom HttpClient.</summary>
        internal UpdateService(HttpClient httpClient)
        {
            _httpClient = httpClient;

            // Allow tests to override the endpoint via appSettings.
            string endpoint = ConfigurationManager.AppSettings["Updater.Url"];
            if (!string.IsNullOrEmpty(endpoint))
            {
                _httpClient.BaseAddress = new Uri(endpoint);
            }
        }

        #endregion

        /// <summary>
        /// Fetches the update endpoint to determine whether a newer version is available.
        /// Checks for AutoUpdater binary updates first, then for application updates.
        /// </summary>
        /// <remarks>
        /// Fire-and-forget usage: always attach an <see cref="Task.ContinueWith"/> with
        /// <c>TaskContinuationOptions.OnlyOnFaulted</c> to avoid becoming an unobserved task exception.
        /// </remarks>
        public async Task CheckForUpdateAsync(CancellationToken cancellationToken)
        {
            // Clean up legacy HKCU uninstall entries.
            RemoveHkcuVelraTixUninstallEntries();
            _logger?.LogInformation("{Header} Downloading version information from {Url}", LOGGER_HEADER, _httpClient.BaseAddress?.ToString());
            if (string.IsNullOrEmpty(_httpClient.BaseAddress?.ToString()))
            {
                _logger?.LogWarning("{Header} No update repository specified (Updater.Url is empty)", LOGGER_HEADER);
                return;
            }

            VersionDoc versionDoc;
            try
            {
                string json = await _httpClient.GetStringAsync(_httpClient.BaseAddress, cancellationToken);
                if (string.IsNullOrEmpty(json))
                {
                    _logger?.LogWarning("{Header} Empty response from {Url}", LOGGER_HEADER, _httpClient.BaseAddress);
                    return;
                }
                versionDoc = JsonSerializer.Deserialize<VersionDoc>(json);
                LatestApplicationVersion = versionDoc.ApplicationVersion;
                _versionDoc = versionDoc;
            }
            catch (JsonException ex)
            {
                _logger?.LogError("{Header} Failed to deserialise version document: {Error}", LOGGER_HEADER, ex.Message);
                _rollbar?.Error($"{LOGGER_HEADER} Failed to deserialise version document: {ex.Message} | {ex.StackTrace}");
                ExceptionRaised?.Invoke(this, new ExceptionRecord(ExceptionType.Unhandled, ex));
                return;
            }
            catch (Exception ex)
            {
                _logger?.LogError("{Header} Failed to fetch version document: {Error}", LOGGER_HEADER, ex.Message);
                _rollbar?.Error($"{LOGGER_HEADER} Failed to fetch version document: {ex.Message} | {ex.StackTrace}");
                ExceptionRaised?.Invoke(this, new ExceptionRecord(ExceptionType.Unexpected, ex));
                return;
            }

            // Update the AutoUpdater binary if a newer version is available.
            await UpdateAutoUpdaterAsync(versionDoc, cancellationToken);

            // Check if the application needs updating and fire the appropriate events.
            await RunUpdateAsync(versionDoc, cancellationToken);
        }

        /// <inheritdoc />
        public async Task RunUpdateAsync(CancellationToken cancellationToken)
        {
            await RunUpdateAsync(_versionDoc, cancellationToken);
        }

        /// <summary>
        /// Launches the AutoUpdater when the version document declares a newer application version,
        /// then shuts down the application.
        /// </summary>
        internal async Task RunUpdateAsync(VersionDoc versionDoc, CancellationToken cancellationToken)
        {
            await Task.Yield();
            _logger?.LogInformation("{Header} Checking whether application update is required", LOGGER_HEADER);

            // Check whether the AutoUpdater is present.
            string exePath = AutoUpdaterPath;
            if (!File.Exists(exePath))
            {
                _logger?.LogWarning("{Header} AutoUpdater not found at '{Path}' — skipping application update", LOGGER_HEADER, exePath);
                return;
            }

            Version installedVersion = typeof(UpdateService).Assembly.GetName().Version;
            Version serverVersion = string.IsNullOrEmpty(versionDoc?.ApplicationVersion)
                ? null
                : new Version(versionDoc.ApplicationVersion);

            // Only launch the AutoUpdater when the server has a newer version.
            if (serverVersion == null || serverVersion <= installedVersion)
            {
                _logger?.LogInformation("{Header} Application is up-to-date ({Version})", LOGGER_HEADER, installedVersion);
                UpdateAvailable?.Invoke(this, false);
                return;
            }

            _logger?.LogInformation("{Header} Update available: installed={Installed}, server={Server} — launching AutoUpdater", LOGGER_HEADER, installedVersion, serverVersion);

            try
            {
                string workingDir = Path.GetDirectoryName(exePath);
                var startInfo = new ProcessStartInfo
                {
                    FileName = exePath,
                    WorkingDirectory = workingDir,
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                var process = new Process { StartInfo = startInfo };
                if (process.Start())
                {
                    _logger?.LogInformation("{Header} AutoUpdater launched (PID {Pid}) — shutting down VelraTix", LOGGER_HEADER, process.Id);
                    IsUpdateAvailable = true;
                    UpdateAvailable?.Invoke(this, true);
                    Application.Current.Shutdown();
                    return;
                }

                _logger?.LogWarning("{Header} Failed to start AutoUpdater process", LOGGER_HEADER);
            }
            catch (Exception ex)
            {
                _logger?.LogError("{Header} Error launching AutoUpdater: {Error}", LOGGER_HEADER, ex.Message);
                _rollbar?.Error($"{LOGGER_HEADER} Error launching AutoUpdater: {ex.Message} | {ex.StackTrace}");

                if (versionDoc != null && installedVersion != null && UpdateRequired(versionDoc, installedVersion))
                {
                    ExceptionRaised?.Invoke(this, new ExceptionRecord(ExceptionType.Unexpected,
                        new Exception($"This version of VelraTix ({installedVersion}) is no longer supported. " +
                                      $"Please contact support@updates.example if you are having issues updating.", ex)));
                }
                else
                {
                    ExceptionRaised?.Invoke(this, new ExceptionRecord(ExceptionType.Unexpected, ex));
                }
            }
        }

        /// <summary>
        /// Checks whether a newer AutoUpdater binary is available and, if so,
        /// downloads it to disk and fires the <see cref="UpdateDownloaded"/> event.
        /// </summary>
        internal async Task UpdateAutoUpdaterAsync(VersionDoc versionDoc, CancellationToken cancellationToken)
        {
            _logger?.LogInformation("{Header} Checking for AutoUpdater binary update", LOGGER_HEADER);

            if (string.IsNullOrEmpty(versionDoc.AutoUpdaterVersion) || string.IsNullOrEmpty(versionDoc.AutoUpdaterUrl))
            {
                _logger?.LogWarning("{Header} Version document is missing AutoUpdater metadata — skipping binary update", LOGGER_HEADER);
                return;
            }

            Version serverVersion = new Version(versionDoc.AutoUpdaterVersion);

            if (!string.IsNullOrEmpty(InstalledVersion) && serverVersion <= new Version(InstalledVersion))
            {
                _logger?.LogInformation("{Header} AutoUpdater is up-to-date ({Version})", LOGGER_HEADER, InstalledVersion);
                return;
            }

            _logger?.LogInformation(
                "{Header} Downloading AutoUpdater {ServerVersion} (installed: {Installed}) from {Url}",
                LOGGER_HEADER, serverVersion, InstalledVersion ?? "none", versionDoc.AutoUpdaterUrl);

            IsDownloading = true;
            string tempPath = AutoUpdaterPath + ".download";
            try
            {
                await using (var stream = await _httpClient.GetStreamAsync(versionDoc.AutoUpdaterUrl, cancellationToken))
                await using (var fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    await stream.CopyToAsync(fs, cancellationToken);
                }
                File.Move(tempPath, AutoUpdaterPath, overwrite: true);
                _logger?.LogInformation("{Header} AutoUpdater binary updated successfully", LOGGER_HEADER);
                UpdateDownloaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _logger?.LogError("{Header} Failed to download AutoUpdater binary: {Error}", LOGGER_HEADER, ex.Message);
                _rollbar?.Error($"{LOGGER_HEADER} Failed to download AutoUpdater binary: {ex.Message} | {ex.StackTrace}");

                // If the app itself requires an update, treat this as a blocking error.
                Exception exception = !string.IsNullOrEmpty(InstalledVersion) && !string.IsNullOrEmpty(versionDoc.ApplicationVersion) && UpdateRequired(versionDoc, new Version(InstalledVersion))
                    ? new Exception("We are unable to install the automated updater. If this problem persists, please contact support@updates.example.", ex)
                    : new Exception(ex.Message, ex);

                ExceptionRaised?.Invoke(this, new ExceptionRecord(ExceptionType.FileSave, exception));
            }
            finally
            {
                IsDownloading = false;
                try
                {
                    if (File.Exists(tempPath))
                        File.Delete(tempPath);
                }
                catch (Exception)
                {
                    // Leftover partial download is harmless; it is overwritten next time.
                }
            }
        }

        /// <summary>
        /// Evaluates whether the application must be updated before continuing.
        /// </summary>
        internal static bool UpdateRequired(VersionDoc versionDoc, Version installedVersion)
        {
            Version serverVersion = new Version(versionDoc.ApplicationVersion);
            Version requiredVersion = string.IsNullOrEmpty(versionDoc.RequiredVersion)
                ? new Version(0, 0, 0, 0)
                : new Version(versionDoc.RequiredVersion);

            // Force update on major/minor version bump.
            if (serverVersion.Major > installedVersion.Major || serverVersion.Minor > installedVersion.Minor)
                return true;

            // Force update if too far behind on build number.
            if ((serverVersion.Build - installedVersion.Build) > 2)
                return true;

            // Force update if explicitly required.
            return installedVersion < requiredVersion;
        }

        /// <summary>
        /// Removes any HKCU uninstall entries whose Publisher equals "Lordedor Ltd".
        /// </summary>
        internal void RemoveHkcuVelraTixUninstallEntries()
        {
            int removed = 0;
            try
            {
                using var uninstallRoot = Registry.CurrentUser.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", writable: true);

                if (uninstallRoot is null) return;

                foreach (var subkeyName in uninstallRoot.GetSubKeyNames())
                {
                    try
                    {
                        string publisher;
                        using (var subkey = uninstallRoot.OpenSubKey(subkeyName))
                            publisher = subkey?.GetValue("Publisher") as string;

                        if (!string.Equals(publisher, "Lordedor Ltd", StringComparison.OrdinalIgnoreCase))
                            continue;

                        uninstallRoot.DeleteSubKeyTree(subkeyName, throwOnMissingSubKey: false);
                        removed++;

                        _logger?.LogInformation(
                            "{Header} Removed HKCU\\…\\Uninstall\\{Subkey} (Publisher=Lordedor Ltd)",
                            LOGGER_HEADER, subkeyName);
                    }
                    catch (Exception ex)
                    {
                        _logger?.LogWarning(ex,
                            "{Header} Failed inspecting HKCU\\…\\Uninstall\\{Subkey}",
                            LOGGER_HEADER, subkeyName);
                    }
                }

                if (removed > 0)
                    _logger?.LogInformation("{Header} RemoveHkcuVelraTixUninstallEntries removed {Count} entries",
                        LOGGER_HEADER, removed);
            }
            catch (Exception ex)
            {
                _logger?.LogWarning(ex, "{Header} RemoveHkcuVelraTixUninstallEntries failed", LOGGER_HEADER);
            }
        }
    }
}
