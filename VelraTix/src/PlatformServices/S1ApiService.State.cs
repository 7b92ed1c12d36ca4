using VelraTix.Services;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// The rest of the S1ApiService field block: run and activity state, start-up counters, the
    /// shared load gate and context version, and the debounce clocks of the connector events.
    /// </summary>
    internal partial class S1ApiService
    {
        /// <summary>The date format of MinEntryDate/MaxEntryDate in SystmOne requests.</summary>
        private const string SystmOne_Api_DateFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>Seconds of SystmOne absence after start before a switch to ALTATEC is offered.</summary>
        private const int StartupMissingThresholdForAutoSwitch = 10;

        private static DateTime _lastPatientRecordChangeHandled;
        private static DateTime _lastWindowStateChangeHandled;
        private static readonly object _patientRecordChangeLock;
        private static readonly object _windowStateChangeLock;
        private static readonly SemaphoreSlim _loadPatientSemaphore;
        private static readonly PatientLoadContextVersion _patientLoadContext;
        private static bool _s1FilebackKillSwitchEnabled;

        private bool _isActive;
        private bool _isRunning;
        private bool _processExitedKnown;
        private bool _instanceChangeDetected;
        private int _startupProcessMissingCount;
        private bool _hasBeenActiveSinceStart;
        private bool _autoSwitchSuggestedThisStart;
        private DateTime _retryTime;
        private DateTime _showConnectionErrorTimeout;
        private DateTime _lastPatientRecordCheck = DateTime.MinValue;
        private DateTime noPatientSelecetedLastLogged = DateTime.MinValue;
        private S1ResilienceService _s1ResilienceService;
    }
}
