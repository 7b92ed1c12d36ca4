using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;

namespace VelraTix.Diagnostics
{
    /// <summary>
    /// View-model for the SystmOne diagnostic harness. Aggregates the full
    /// function catalogue (most from the v10.6 GP2GP spec; GetFunctions is
    /// documented in the SystmOne SDK guide) into a single preset list, lets
    /// the operator dial in apiKey + deviceId + function + raw-XML params, fires
    /// the SDK call, and surfaces success / error responses in scrollable
    /// monospace output panes.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>Stateful per-session preservation:</b> <see cref="ApiKey"/> and
    /// <see cref="DeviceId"/> are kept on the view-model so the user doesn't
    /// retype them between calls.
    /// </para>
    /// <para>
    /// <b>Mutation gating:</b> when <see cref="IsMutationSelected"/> is true (i.e.
    /// the function is UpdatePatientRecord), a yes/no confirmation dialog fires
    /// before the request goes out. GetPatientRecord and GetFunctions are
    /// read-only — Send fires immediately.
    /// </para>
    /// <para>
    /// <b>Connection-pool visibility:</b> when the wired client exposes a TCP
    /// connection pool the harness surfaces a pool stats readout
    /// (active / available / max) so the operator can confirm reuse behaviour
    /// during smoke testing.
    /// </para>
    /// <para>
    /// <b>Transport-lost banner:</b> subscribes to
    /// <see cref="IS1Client.TransportLost"/> for the lifetime of the harness
    /// window and prepends the reason to <see cref="TransportLog"/> so the
    /// operator can see when the underlying TCP socket bounces.
    /// </para>
    /// </remarks>
    public sealed class SystmOneHarnessViewModel : ObservableObject, IDisposable
    {
        /// <summary>
        /// Null when no client could be resolved; every command then stays disabled and each async
        /// path returns at once.
        /// </summary>
        private readonly IS1Client? _client;
        /// <summary>
        /// Kept as a field so Dispose can unsubscribe the same delegate instance that was attached.
        /// </summary>
        private readonly EventHandler<Exception>? _transportLostHandler;
        private S1Preset? _selectedPreset;
        private bool _running;
        private bool? _resultSuccess;

        /// <summary>True when an <see cref="IS1Client"/> was successfully resolved.</summary>
        public bool IsAvailable { get; }

        /// <summary>Operator-facing reason text when client construction fails.</summary>
        public string? UnavailableReason { get; }

        /// <summary>
        /// Paired opposites let the view show either the harness or the unavailable reason, never
        /// both.
        /// </summary>
        public Visibility AvailableVisibility => IsAvailable ? Visibility.Visible : Visibility.Collapsed;
        public Visibility UnavailableVisibility => IsAvailable ? Visibility.Collapsed : Visibility.Visible;

        public IAsyncRelayCommand SendCommand { get; }
        public IAsyncRelayCommand GetFunctionsCommand { get; }
        public IAsyncRelayCommand BindCommand { get; }
        public IRelayCommand PoolStatsCommand { get; }

        /// <summary>
        /// Built per instance, so edits to a preset in one window never reach another.
        /// </summary>
        public ObservableCollection<S1Preset> Presets { get; } = S1Preset.BuildDefaults();

        /// <summary>
        /// Recent activity history retained for the lifetime of the window
        /// only — not persisted across harness reopens. Capped externally if
        /// needed; today there's no cap so heavy interactive sessions would
        /// grow this.
        /// </summary>
        public ObservableCollection<HarnessHistoryEntry> History { get; } = new();

        private string _apiKey = string.Empty;
        public string ApiKey
        {
            get => _apiKey;
            set => SetProperty(ref _apiKey, value);
        }

        private string _deviceId = string.Empty;
        public string DeviceId
        {
            get => _deviceId;
            set => SetProperty(ref _deviceId, value);
        }

        private string _function = string.Empty;
        public string Function
        {
            get => _function;
            set
            {
                // IsMutationSelected is computed from _function, so it must be raised here or the
                // confirm gating shown in the UI goes stale.
                if (SetProperty(ref _function, value))
                {
                    OnPropertyChanged(nameof(IsMutationSelected));
                }
            }
        }

        private string _functionVersion = "1.0";
        public string FunctionVersion
        {
            get => _functionVersion;
            set => SetProperty(ref _functionVersion, value);
        }

        private string _outputScheme = string.Empty;
        public string OutputScheme
        {
            get => _outputScheme;
            set => SetProperty(ref _outputScheme, value);
        }

        private string _rawXmlParameters = string.Empty;
        public string RawXmlParameters
        {
            get => _rawXmlParameters;
            set => SetProperty(ref _rawXmlParameters, value);
        }

        /// <summary>
        /// True when the selected function is one of the patient-record
        /// mutation surface (UpdatePatientRecord). The send button on the UI
        /// fires a yes/no confirmation in this case rather than executing
        /// immediately, so the operator can't accidentally write to a live
        /// patient record during smoke testing.
        /// </summary>
        public bool IsMutationSelected => _function.Equals(
            "UpdatePatientRecord",
            StringComparison.OrdinalIgnoreCase);

        public S1Preset? SelectedPreset
        {
            get => _selectedPreset;
            set
            {
                // Clearing the selection leaves Function and RawXmlParameters as they were instead
                // of blanking them.
                if (SetProperty(ref _selectedPreset, value) && value is not null)
                {
                    Function = value.Function;
                    RawXmlParameters = value.RawXml;
                }
            }
        }

        public bool Running
        {
            get => _running;
            private set
            {
                // The three async commands check Running in CanExecute; without these
                // notifications their buttons stay enabled during a call, or disabled after it.
                if (SetProperty(ref _running, value))
                {
                    SendCommand.NotifyCanExecuteChanged();
                    GetFunctionsCommand.NotifyCanExecuteChanged();
                    BindCommand.NotifyCanExecuteChanged();
                }
            }
        }

        private string _resultText = string.Empty;
        public string ResultText
        {
            get => _resultText;
            private set => SetProperty(ref _resultText, value);
        }

        private string _statusText = "Ready.";
        public string StatusText
        {
            get => _statusText;
            private set => SetProperty(ref _statusText, value);
        }

        public bool? ResultSuccess
        {
            get => _resultSuccess;
            private set => SetProperty(ref _resultSuccess, value);
        }

        private string _boundReadout = string.Empty;
        /// <summary>
        /// Human-readable "currently bound to deviceId X" line for the harness
        /// UI. Refreshed after Bind, after every Send, and on TransportLost so
        /// the operator can see the actual mapping that's in effect — no more
        /// having to guess whether the field they typed is what the cached pool
        /// is using.
        /// </summary>
        public string BoundReadout
        {
            get => _boundReadout;
            private set => SetProperty(ref _boundReadout, value);
        }

        private string _poolStats = string.Empty;
        /// <summary>
        /// Human-readable one-line pool stats snapshot — surfaced on the harness
        /// so the operator can confirm pooling reuse behaviour without poking
        /// at debugger-only properties. Refreshed after every Send and on
        /// demand via <see cref="PoolStatsCommand"/>.
        /// </summary>
        public string PoolStats
        {
            get => _poolStats;
            private set => SetProperty(ref _poolStats, value);
        }

        private string _transportLog = string.Empty;
        /// <summary>
        /// Newest-first log of <see cref="IS1Client.TransportLost"/> events
        /// captured during this harness session. Useful for diagnosing
        /// SystmOne-side closing the connection mid-exchange.
        /// </summary>
        public string TransportLog
        {
            get => _transportLog;
            private set => SetProperty(ref _transportLog, value);
        }

        public SystmOneHarnessViewModel(IS1Client? client, string? resolutionError = null)
        {
            _client = client;
            IsAvailable = client is not null;
            if (!IsAvailable)
            {
                UnavailableReason = resolutionError is not null
                    ? $"SystmOne client could not be constructed on this machine:\n\n{resolutionError}"
                    : "SystmOne client isn't registered in this run — start VelraTix with the new flow (ShowVelraTixWeb=true) so AddSystmOne() runs.";
            }

            // The lambda reads Function, RawXmlParameters and IsMutationSelected at execution
            // time, not at construction, so it always sends the current form values.
            SendCommand = new AsyncRelayCommand(() => SendCoreAsync(Function, RawXmlParameters, IsMutationSelected), () => IsAvailable && !Running);
            // GetFunctions bypasses the Function box and the confirmation and sends no parameters.
            GetFunctionsCommand = new AsyncRelayCommand(() => SendCoreAsync("GetFunctions", string.Empty, false), () => IsAvailable && !Running);
            BindCommand = new AsyncRelayCommand(BindAsync, () => IsAvailable && !Running);
            // Pool stats never touch the network, so they are not blocked while Running.
            PoolStatsCommand = new RelayCommand(RefreshPoolStats, () => IsAvailable);

            if (_client is not null)
            {
                // Events may arrive off the UI thread; the handler hands them to the dispatcher
                // before touching bound properties.
                _transportLostHandler = (_, ex) => OnTransportLostOnUi(ex);
                _client.TransportLost += _transportLostHandler;

                RefreshBoundReadout();
                RefreshPoolStats();
            }

            // Assigned last because the setter writes Function and RawXmlParameters, which raises
            // notifications that expect the commands to exist.
            SelectedPreset = Presets.Count > 0 ? Presets[0] : null;
        }

        private async Task SendCoreAsync(string function, string rawXml, bool isMutation)
        {
            if (_client is null) return;
            if (string.IsNullOrWhiteSpace(function))
            {
                SetResult(success: false, text: "Function is required.", elapsedMs: 0);
                return;
            }

            // Confirmation runs before Running is set, so declining leaves the status, result and
            // history untouched.
            if (isMutation && !ConfirmMutation(function))
            {
                return;
            }

            // Blank fields become defaults: version falls back to "1.0", and an empty output
            // scheme or parameter string is sent as null rather than "".
            var request = new S1Request
            {
                ApiKey = ApiKey ?? string.Empty,
                DeviceId = DeviceId ?? string.Empty,
                Function = function,
                FunctionVersion = string.IsNullOrWhiteSpace(FunctionVersion) ? "1.0" : FunctionVersion,
                OutputScheme = string.IsNullOrWhiteSpace(OutputScheme) ? null : OutputScheme,
                RawXmlParameters = string.IsNullOrWhiteSpace(rawXml) ? null : rawXml,
            };

            Running = true;
            StatusText = $"Sending {function}…";
            var sw = Stopwatch.StartNew();
            try
            {
                // ConfigureAwait(true) resumes on the UI thread, which the property setters and
                // History insertion below rely on.
                var response = await _client.SendAsync(request).ConfigureAwait(true);
                sw.Stop();
                if (response.IsSuccess)
                {
                    var xml = response.Document?.OuterXml ?? string.Empty;
                    SetResult(success: true, text: HarnessResult.PrettyXml(xml), elapsedMs: sw.ElapsedMilliseconds);
                }
                else
                {
                    SetResult(success: false, text: response.ErrorMessage ?? "Unknown error.", elapsedMs: sw.ElapsedMilliseconds);
                }
                AddHistory(function, response.IsSuccess, sw.ElapsedMilliseconds);
            }
            catch (Exception ex)
            {
                sw.Stop();
                // Exceptions are shown rather than rethrown, so a failing call ends as a red
                // result and a history row instead of an unhandled command fault.
                SetResult(success: false, text: $"{ex.GetType().Name}: {ex.Message}\n\n{ex}", elapsedMs: sw.ElapsedMilliseconds);
                AddHistory(function, success: false, sw.ElapsedMilliseconds);
            }
            finally
            {
                // Runs on success, failure and exception alike so the buttons are always
                // re-enabled and the readouts reflect whatever the call changed.
                Running = false;
                RefreshBoundReadout();
                RefreshPoolStats();
            }
        }

        private async Task BindAsync()
        {
            if (_client is null) return;
            Running = true;
            try
            {
                // A false result and a thrown exception are reported differently in the status
                // line.
                bool ok = await _client.BindAsync(DeviceId ?? string.Empty).ConfigureAwait(true);
                StatusText = ok
                    ? $"Bound to deviceId '{DeviceId}'."
                    : "Bind returned false.";
            }
            catch (Exception ex)
            {
                StatusText = $"Bind failed — {ex.GetType().Name}: {ex.Message}";
            }
            finally
            {
                Running = false;
                RefreshBoundReadout();
            }
        }

        private void RefreshBoundReadout()
        {
            // Empty and null both show as "(none)".
            BoundReadout = string.IsNullOrEmpty(_client?.BoundDeviceId)
                ? "Bound deviceId: (none)"
                : $"Bound deviceId: {_client!.BoundDeviceId}";
        }

        private void RefreshPoolStats()
        {
            ConnectionPoolStats? stats = _client?.GetConnectionPoolStats();
            // A null snapshot means the client has no TCP pool to report, e.g. "Pool: 2 active / 3
            // avail / 5 max @ host:port" otherwise.
            PoolStats = stats is null
                ? "Pool: (no TCP transport)"
                : $"Pool: {stats.ActiveConnections} active / {stats.AvailableConnections} avail / {stats.MaxConnections} max @ {stats.Host}:{stats.Port}";
        }

        private void OnTransportLostOnUi(Exception ex)
        {
            // Marshal to the UI thread in case the SDK's TCP framing thread fires
            // this. The harness window may be open during a PCS round-trip; we
            // never want a background-thread InvalidOperationException over
            // notification mutation.
            Application.Current?.Dispatcher.Invoke(() =>
            {
                // Prepends, so the newest loss is always on the first line.
                TransportLog = $"[{DateTime.Now:HH:mm:ss}] TransportLost: {ex.Message}\n{TransportLog}";
                RefreshBoundReadout();
            });
        }

        private void SetResult(bool success, string text, long elapsedMs)
        {
            ResultSuccess = success;
            ResultText = text;
            StatusText = success ? $"OK — {elapsedMs} ms" : $"Failed — {elapsedMs} ms";
        }

        private void AddHistory(string label, bool success, long elapsedMs)
        {
            // Inserted at index 0 so the newest call is on top; the list grows without limit.
            History.Insert(0, new HarnessHistoryEntry(DateTime.Now.ToString("HH:mm:ss"), label, success, elapsedMs));
        }

        private static bool ConfirmMutation(string function)
        {
            var result = MessageBox.Show(
                $"'{function}' writes to the live SystmOne record.\n\nProceed?",
                "Confirm write",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning);
            // Closing the dialog any way other than Yes counts as a refusal.
            return result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Detaches the TransportLost handler from the wired client so a closed
        /// harness window doesn't leak a reference to the singleton client and
        /// keep the VM (and its notification text) alive across reopens.
        /// </summary>
        public void Dispose()
        {
            // Guards both fields because an unavailable harness never subscribed.
            if (_client is not null && _transportLostHandler is not null)
            {
                _client.TransportLost -= _transportLostHandler;
            }
        }
    }

    /// <summary>
    /// Single entry on the SystmOne harness's preset menu. <see cref="RawXml"/> is the
    /// snippet shown verbatim in the Raw XML parameters box when the operator picks
    /// the preset — preserves the exact element casing from the GP2GP spec.
    /// </summary>
    public sealed record S1Preset(string Label, string Function, string RawXml, bool IsMutation = false)
    {
        /// <summary>
        /// The preset menu displays this, so the label is what the operator sees.
        /// </summary>
        public override string ToString() => Label;

        /// <summary>
        /// Builds the v10.6-aware preset catalogue. Snippets follow the GP2GP
        /// examples verbatim where available — case sensitivity on element names
        /// matters (the SDK doesn't normalise).
        /// </summary>
        public static ObservableCollection<S1Preset> BuildDefaults()
        {
            // IsMutation is informational; send-time confirmation is decided by the Function name
            // alone.
            return new ObservableCollection<S1Preset>
            {
                new("GetOrganisationMetaData", "GetOrganisationMetaData", "<LoggedOnUserOnly/>"),
                new("GetFunctions", "GetFunctions", string.Empty),
                new("GetPatientRecord — demographics (current patient)", "GetPatientRecord",
                    "<Filter><Demographics></Demographics></Filter>"),
                new("GetPatientRecord — full (current patient, 30s throttle)", "GetPatientRecord",
                    string.Empty),
                new("GetPatientRecord — by NHS (full)", "GetPatientRecord",
                    "<Identity><NhsNumber>9999999999</NhsNumber></Identity><Filter><Demographics></Demographics><ClinicalCodes></ClinicalCodes><Medication></Medication><Results></Results></Filter>"),
                new("PatientSearch — by postcode + gender", "PatientSearch",
                    "<PostCode>SW1A 1AA</PostCode><Gender>F</Gender>"),
                new("⚠ UpdatePatientRecord (writes to record)", "UpdatePatientRecord",
                    "<Identity><NhsNumber>9999999999</NhsNumber></Identity><Title>VelraTix harness</Title><Message>Test entry</Message><SnomedCodes></SnomedCodes><LeaveRecordOpen>false</LeaveRecordOpen>",
                    IsMutation: true),
            };
        }
    }
}
