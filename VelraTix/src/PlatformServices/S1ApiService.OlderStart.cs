/*
 * A polling loop runs once a second while _isRunning is true and turns the connector's process and
 * socket checks into an active or inactive state. On each change it raises StateChanged, and on
 * activation it loads login and patient details, then re-times them with two stopwatches. Before
 * SystmOne has ever been seen, repeated misses can raise a one-time request to switch clinical
 * systems. A separate handler captures the current context version under _stateLock and runs a
 * patient load on the thread pool.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;

namespace VelraTix.PlatformServices
{
    internal partial class S1ApiService : IApiService
    {
        /// <summary>
        /// Polls once a second whether SystmOne is running and reachable over its socket.
        /// On start-up of SystmOne the login and patient details are loaded; while it runs
        /// they are refreshed periodically. When SystmOne stops the session is cleared.
        /// If SystmOne never appears during startup, an automatic switch of the clinical
        /// system may be requested.
        /// </summary>
        public async Task StartAsync()
        {
            _logger.LogInformation("Start polling for 'SystmOne.*:'");
            var loginRefreshTimer = new Stopwatch();
            var patientRefreshTimer = new Stopwatch();
            _isRunning = true;

            while (_isRunning)
            {
                bool isAlive;
                // Once the process is known to have exited, the socket probe is skipped until the
                // process check finds it again; clearing the flag then returns later ticks to
                // socket-only checks.
                if (_processExitedKnown)
                {
                    if (_connector.IsSystmOneProcessRunning())
                    {
                        _logger.LogInformation("[S1ApiService] SystmOne process detected again - resuming socket checks");
                        _processExitedKnown = false;
                        isAlive = await _connector.S1SocketAlive();
                    }
                    else
                    {
                        isAlive = false;
                    }
                }
                else
                {
                    isAlive = await _connector.S1SocketAlive();
                }

                // The branches cover going up, going down, staying down before any activation, and
                // staying up; staying down after an earlier activation matches none and does
                // nothing.
                if (isAlive && !_isActive)
                {
                    _logger.LogInformation("[S1ApiService:StartAsync] => ===== SystmOne running =====");
                    _isActive = true;
                    _hasBeenActiveSinceStart = true;
                    // Clearing the miss count means a later startup-miss sequence would start from
                    // zero.
                    _startupProcessMissingCount = 0;
                    _connector.TryTrackSystmOneProcess();
                    _connector.RepublishDeviceId();
                    StateChanged?.Invoke(this, EventArgs.Empty);
                    await LoadLoginDetails();
                    // Each timer restarts only after its load finishes, so the refresh interval
                    // counts from the end of the load.
                    loginRefreshTimer.Restart();
                    await LoadPatientDetails(false);
                    patientRefreshTimer.Restart();
                }
                else if (!isAlive && _isActive)
                {
                    _logger.LogInformation("[S1ApiService:StartAsync] => ===== SystmOne stopped =====");
                    loginRefreshTimer.Stop();
                    patientRefreshTimer.Stop();
                    _isActive = false;
                    _sessionManager.ClearSession();
                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
                else if (IsClinicalAutoSwitchEnabled() && !isAlive && !_isActive && !_hasBeenActiveSinceStart)
                {
                    _startupProcessMissingCount++;
                    // The count keeps rising after the threshold, but the flag limits the request
                    // to one per run.
                    if (!_autoSwitchSuggestedThisStart && _startupProcessMissingCount >= StartupMissingThresholdForAutoSwitch)
                    {
                        _autoSwitchSuggestedThisStart = true;
                        _joy.TrackEvent(new AmplitudeItem("jc_auto_switch_triggered_from_s1", "", ""));
                        AutoSwitchRequested?.Invoke(this, new ClinicalSystemAutoSwitchRequestedEventArgs
                        {
                            FromSystem = ClinicalSystem.SystmOne,
                            ToSystem = ClinicalSystem.ALTATEC,
                            ConsecutiveStartupFailures = _startupProcessMissingCount,
                            Reason = "SystmOne process/socket not running during startup polling"
                        });
                    }
                }
                else if (isAlive && _isActive)
                {
                    // 300000 ms is five minutes and 600000 ms is ten; because they are checked
                    // once per tick, a refresh runs on the first tick after its interval has
                    // passed.
                    if (loginRefreshTimer.ElapsedMilliseconds > 300000L)
                    {
                        await LoadLoginDetails();
                        loginRefreshTimer.Restart();
                    }

                    if (patientRefreshTimer.ElapsedMilliseconds > 600000L)
                    {
                        await LoadPatientDetails(false);
                        patientRefreshTimer.Restart();
                    }
                }

                // Each tick lasts one second plus the time of any awaited calls above.
                await Task.Delay(1000);
            }
        }

        #region PATIENT PROCESS

        /// <summary>
        /// PURPOSE => kicks off the patient-loading pipeline when S1 has navigated to a patient record.
        /// ACTION => fire and forget async worker; errors are logged and swallowed.
        /// </summary>
        private void OmrsIndentifier_PatientRecordDetected(object? sender, EventArgs e)
        {
            int contextVersion;
            lock (_stateLock)
            {
                // The version is read under the lock before the hand-off, so the load is tied to
                // the context that was current when the record was detected.
                contextVersion = (int)_currentContextVersion;
            }

            // The task is discarded so the handler returns at once; the catch inside keeps
            // failures logged rather than unobserved.
            _ = Task.Run(async () =>
            {
                try
                {
                    _logger.LogInformation("[S1ApiService] Window title changed to patient record - calling LoadPatientDetails");
                    await LoadPatientDetails(false, contextVersion);

                    _logger.LogInformation("[S1ApiService] LoadPatientDetails completed");
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[S1ApiService] Error handling patient record change: {Message}", ex.Message);
                }
            });
        }
        #endregion
    }
}
