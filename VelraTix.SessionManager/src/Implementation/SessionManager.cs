using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.Data.Settings;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;

namespace VelraTix.SessionManager.Implementation;

/// <summary>
/// Holds the session state under one lock; events are raised after the lock is released, so a
/// handler may read or change the session again.
/// </summary>
public class SessionManager : ISessionManager
{
    /// <summary>What one clinical system last reported, kept apart from what is on screen.</summary>
    private sealed class Slot
    {
        public User User;
        public ClinicalSystemOrganisation Organization;
        public Patient Patient;
        // The patient dropped by ForgetPatientOf, kept so the same record reappearing can restore it.
        public Patient ForgottenPatient;
        public string DeviceId;
    }

    private readonly object _gate = new();
    private readonly Dictionary<ClinicalSystem, Slot> _slots = new();
    private readonly ILogger<SessionManager> _logger;

    private User _user;
    private ClinicalSystemOrganisation _organization;
    private Patient _patient;
    private ClinicalSystem _system = ClinicalSystem.None;
    private OrganizationSettings _organizationSettings;
    private FiltersData _filters;
    private HealthCheckItem _healthCheck;
    private string _deviceId;

    private bool _frozen;
    private bool _locked;
    // A change that arrived while frozen: the patient to open, or a clear when _pendingClear.
    private Patient _pendingPatient;
    private bool _pendingClear;

    private List<(string, string, bool)> _snomedCodes;
    private RisingRiskConfirmationResponse _analysis;
    private ServiceOption _selectedRiskService;
    private Dictionary<string, string> _referralFormData;
    private string _flowId;
    private bool _presenting;
    private bool _useConfirmationOnClose;
    // The load whose completed record was last announced, so one load is announced once.
    private PatientLoadTrace _announcedLoad;

    public SessionManager(ILogger<SessionManager> logger)
    {
        _logger = logger;
    }

    public event EventHandler<SessionChangeEventArgs> UserLoginChanged;
    public event EventHandler<SessionChangeEventArgs> OrganisationChanged;
    public event EventHandler<SessionChangeEventArgs> PatientChanged;
    public event EventHandler<SessionChangeEventArgs> PatientFrozenChanged;
    public event EventHandler<SessionChangeEventArgs> FiltersChanged;
    public event EventHandler<SessionChangeEventArgs> OrganizationSettingsChanged;
    public event EventHandler<SessionChangeEventArgs> DeviceIdChanged;
    public event EventHandler SessionCleared;
    public event EventHandler<ClinicalRecordLoadedEventArgs> ClinicalEventsLoaded;
    public event EventHandler HealthCheckChanged;
    public event EventHandler RisingRiskAlertCompleted;
    public event EventHandler RisingRiskABSettingChanged;
    public event EventHandler AltatecActivationRequired;
    public event EventHandler<NonActionedRisingRiskEventArgs> NonActionedRisingRiskAnalysisOnPatientSwop;

    public User CurrentUser { get { lock (_gate) return _user; } }
    public ClinicalSystemOrganisation CurrentOrganization { get { lock (_gate) return _organization; } }
    public Patient CurrentPatient { get { lock (_gate) return _patient; } }
    public OrganizationSettings OrganizationSettings { get { lock (_gate) return _organizationSettings; } }
    public FiltersData Filters { get { lock (_gate) return _filters; } }
    public HealthCheckItem CurrentHealthCheck { get { lock (_gate) return _healthCheck; } }
    public string DeviceId { get { lock (_gate) return _deviceId; } }
    public string AuthToken { get; set; }
    public string InstanceKey { get; set; }
    public bool IsJcUserLoggedId { get; set; }
    public bool RisingRiskActioned { get; set; }

    public bool HasUser => CurrentUser != null;
    public bool HasOrganization => CurrentOrganization != null;
    public bool HasPatient => CurrentPatient != null;
    public bool HasFilters => Filters != null;
    public bool HasOrganizationSettings => OrganizationSettings != null;
    public bool HasHealthCheck => CurrentHealthCheck != null;
    public bool IsReady => HasUser && HasOrganization;
    public bool IsPatientFrozen { get { lock (_gate) return _frozen; } }

    public SystemClinician CurrentClinician
    {
        get { lock (_gate) return new SystemClinician(_system, _user, _organization); }
    }

    public List<(string, string, bool)> CurrentSnomedCodes { get { lock (_gate) return _snomedCodes; } }
    public RisingRiskConfirmationResponse CurrentRisingRiskAnalysis { get { lock (_gate) return _analysis; } }
    public ServiceOption SelectedRiskService { get { lock (_gate) return _selectedRiskService; } }
    public string CurrentFlowId { get { lock (_gate) return _flowId; } }
    public bool RisingRiskUseConfirmationOnClose { get { lock (_gate) return _useConfirmationOnClose; } }
    public bool CanRunCore20Plus5Again { get { lock (_gate) return !_presenting; } }

    // ---- user -----------------------------------------------------------

    public void UpdateUser(User user, ClinicalSystem system = ClinicalSystem.None)
    {
        bool changed;
        lock (_gate)
        {
            if (system != ClinicalSystem.None)
            {
                SlotOf(system).User = user;
                // A system that is not on screen keeps its clinician in its slot until it is.
                if (!TakesScreen(system, _user != null)) return;
                _system = system;
            }
            else if (_system != ClinicalSystem.None)
            {
                SlotOf(_system).User = user;
            }
            changed = IsDifferentUser(_user, user);
            _user = user;
        }
        if (changed)
            Raise(UserLoginChanged, SessionChangeReason.UserChanged);
    }

    public Task UpdateUserAsync(User user, ClinicalSystem system = ClinicalSystem.None)
    {
        UpdateUser(user, system);
        return Task.CompletedTask;
    }

    public void ClearUser()
    {
        lock (_gate)
        {
            if (_user == null) return;
            _user = null;
        }
        Raise(UserLoginChanged, SessionChangeReason.UserDiscarded);
    }

    public Task ClearUserAsync()
    {
        ClearUser();
        return Task.CompletedTask;
    }

    public bool IsUserDifferent(User user) => IsDifferentUser(CurrentUser, user);

    public User UserFor(ClinicalSystem system)
    {
        lock (_gate) return _slots.TryGetValue(system, out var slot) ? slot.User : null;
    }

    // ---- organisation -----------------------------------------------------

    public void UpdateOrganization(ClinicalSystemOrganisation organization, ClinicalSystem system = ClinicalSystem.None)
    {
        bool changed;
        lock (_gate)
        {
            if (system != ClinicalSystem.None)
            {
                SlotOf(system).Organization = organization;
                if (!TakesScreen(system, _organization != null)) return;
                _system = system;
            }
            else if (_system != ClinicalSystem.None)
            {
                SlotOf(_system).Organization = organization;
            }
            changed = IsDifferentOrganization(_organization, organization);
            _organization = organization;
        }
        if (changed)
            Raise(OrganisationChanged, SessionChangeReason.OrganizationChanged);
    }

    public Task UpdateOrganizationAsync(ClinicalSystemOrganisation organization, ClinicalSystem system = ClinicalSystem.None)
    {
        UpdateOrganization(organization, system);
        return Task.CompletedTask;
    }

    public void UpdateOrganizationNorriFen(string norriFen)
    {
        lock (_gate)
        {
            if (_organization == null || _organization.NorriFen == norriFen) return;
            _organization.NorriFen = norriFen;
        }
        Raise(OrganisationChanged, SessionChangeReason.OrganizationChanged);
    }

    public void UpdateOrganizationJoyDetails(string placeName, string pcnName, string icbName)
    {
        lock (_gate)
        {
            if (_organization == null) return;
            _organization.PlaceName = placeName ?? string.Empty;
            _organization.PcnName = pcnName ?? string.Empty;
            _organization.IcbName = icbName ?? string.Empty;
        }
    }

    public void ClearOrganization()
    {
        lock (_gate)
        {
            if (_organization == null) return;
            _organization = null;
        }
        Raise(OrganisationChanged, SessionChangeReason.OrganizationDiscarded);
    }

    public Task ClearOrganizationAsync()
    {
        ClearOrganization();
        return Task.CompletedTask;
    }

    public bool IsOrganizationDifferent(ClinicalSystemOrganisation organization)
        => IsDifferentOrganization(CurrentOrganization, organization);

    public ClinicalSystemOrganisation OrganizationFor(ClinicalSystem system)
    {
        lock (_gate) return _slots.TryGetValue(system, out var slot) ? slot.Organization : null;
    }

    public SystemClinician ClinicianFor(ClinicalSystem system)
    {
        lock (_gate)
        {
            return _slots.TryGetValue(system, out var slot)
                ? new SystemClinician(system, slot.User, slot.Organization)
                : new SystemClinician(system, null, null);
        }
    }

    public Task UpdateOrganizationSettingsAsync(OrganizationSettings settings)
    {
        lock (_gate) _organizationSettings = settings;
        Raise(OrganizationSettingsChanged, SessionChangeReason.OrganizationSettingsChanged);
        return Task.CompletedTask;
    }

    public void ClearOrganizationSettings()
    {
        lock (_gate)
        {
            if (_organizationSettings == null) return;
            _organizationSettings = null;
        }
        Raise(OrganizationSettingsChanged, SessionChangeReason.OrganizationSettingsCleared);
    }

    // ---- device -----------------------------------------------------------

    public void UpdateDeviceId(string deviceId, ClinicalSystem system = ClinicalSystem.None)
    {
        lock (_gate)
        {
            var owner = system != ClinicalSystem.None ? system : _system;
            if (owner != ClinicalSystem.None)
                SlotOf(owner).DeviceId = deviceId;
            if (_deviceId == deviceId) return;
            _deviceId = deviceId;
        }
        Raise(DeviceIdChanged, string.IsNullOrEmpty(deviceId) ? SessionChangeReason.DeviceIdCleared : SessionChangeReason.DeviceIdChanged);
    }

    public string DeviceIdFor(ClinicalSystem system)
    {
        lock (_gate) return _slots.TryGetValue(system, out var slot) ? slot.DeviceId : null;
    }

    // ---- patient ------------------------------------------------------------

    public Task UpdatePatientAsync(Patient patient, bool notifyPatientViewController = true, bool suppressEvent = false)
    {
        if (patient == null)
            return ClearPatientAsync();
        var notify = notifyPatientViewController && !suppressEvent;
        SetPatient(patient, notify, preserveLoadState: false, preserveClinicalEvents: false);
        return Task.CompletedTask;
    }

    public bool TryUpdatePatientIfCurrent(Patient patient, PatientLoadTrace expectedLoad, bool notifyPatientViewController = true, bool preserveLoadState = false, bool preserveClinicalEvents = false)
    {
        if (patient == null || expectedLoad == null) return false;
        lock (_gate)
        {
            if (_patient == null || _patient != patient || !ReferenceEquals(_patient.ProactiveCareLoad, expectedLoad))
                return false;
        }
        SetPatient(patient, notifyPatientViewController, preserveLoadState, preserveClinicalEvents);
        return true;
    }

    public bool TryUpdatePatientIfUnchanged(Patient observedPatient, PatientLoadTrace observedLoad, Patient replacement, bool preserveLoadState = false, bool preserveClinicalEvents = false)
    {
        if (replacement == null) return false;
        lock (_gate)
        {
            if (!IsUnchanged(observedPatient, observedLoad)) return false;
        }
        SetPatient(replacement, true, preserveLoadState, preserveClinicalEvents);
        return true;
    }

    public bool TryClearPatientIfUnchanged(Patient observedPatient, PatientLoadTrace observedLoad)
    {
        lock (_gate)
        {
            // A freeze, or a newer patient staged behind it, wins over this clear.
            if (_frozen || _pendingPatient != null || observedPatient == null || !IsUnchanged(observedPatient, observedLoad))
                return false;
        }
        ClearPatient();
        return true;
    }

    public bool IsPatientDifferent(Patient patient) => CurrentPatient != patient;

    public void ClearPatient()
    {
        Patient cleared;
        lock (_gate)
        {
            if (_frozen && !_locked)
            {
                // The frozen patient stays pinned; the clear is applied when it is unfrozen.
                _pendingPatient = null;
                _pendingClear = true;
                return;
            }
            _frozen = _locked = false;
            _pendingPatient = null;
            _pendingClear = false;
            cleared = _patient;
            if (cleared == null) return;
            _patient = null;
        }
        RaisePatientSwop(cleared);
        Raise(PatientChanged, SessionChangeReason.PatientDiscarded);
    }

    public Task ClearPatientAsync()
    {
        ClearPatient();
        return Task.CompletedTask;
    }

    public Patient PatientFor(ClinicalSystem system)
    {
        lock (_gate) return _slots.TryGetValue(system, out var slot) ? slot.Patient : null;
    }

    public void ForgetPatientOf(ClinicalSystem system)
    {
        lock (_gate)
        {
            if (!_slots.TryGetValue(system, out var slot) || slot.Patient == null) return;
            slot.ForgottenPatient = slot.Patient;
            slot.Patient = null;
        }
    }

    public bool RestorePatientOf(ClinicalSystem system, Func<Patient, bool> isSamePatient)
    {
        lock (_gate)
        {
            if (!_slots.TryGetValue(system, out var slot) || slot.Patient != null || slot.ForgottenPatient == null)
                return false;
            if (!isSamePatient(slot.ForgottenPatient))
                return false;
            slot.Patient = slot.ForgottenPatient;
            slot.ForgottenPatient = null;
            return true;
        }
    }

    public void NotifyClinicalEventsLoaded(Patient patient)
    {
        if (patient == null) return;
        lock (_gate) _announcedLoad = patient.ProactiveCareLoad;
        ClinicalEventsLoaded?.Invoke(this, new ClinicalRecordLoadedEventArgs(patient, patient.ProactiveCareLoad));
    }

    public void FreezePatient()
    {
        lock (_gate)
        {
            if (_frozen) return;
            _frozen = true;
        }
        Raise(PatientChanged, SessionChangeReason.PatientFrozen);
    }

    public void UnFreezePatient()
    {
        Patient pending;
        bool pendingClear;
        lock (_gate)
        {
            if (!_frozen || _locked) return;
            _frozen = false;
            pending = _pendingPatient;
            pendingClear = _pendingClear;
            _pendingPatient = null;
            _pendingClear = false;
        }
        Raise(PatientChanged, SessionChangeReason.PatientFrozen);
        // What the clinical system opened or closed meanwhile is applied now.
        if (pending != null)
            SetPatient(pending, true, preserveLoadState: false, preserveClinicalEvents: false);
        else if (pendingClear)
            ClearPatient();
    }

    public Task UnFreezePatientAsync()
    {
        UnFreezePatient();
        return Task.CompletedTask;
    }

    public void Lock()
    {
        bool raise;
        lock (_gate)
        {
            raise = !_frozen;
            _frozen = true;
            _locked = true;
        }
        if (raise)
            Raise(PatientChanged, SessionChangeReason.PatientFrozen);
    }

    // ---- session ------------------------------------------------------------

    public void ClearSession(ClinicalSystem system = ClinicalSystem.None)
    {
        lock (_gate)
        {
            if (system != ClinicalSystem.None)
            {
                _slots.Remove(system);
                // Another system's session on screen is left as it is.
                if (_system != system && _system != ClinicalSystem.None) return;
            }
            else
            {
                _slots.Clear();
            }
            _user = null;
            _organization = null;
            _patient = null;
            _deviceId = null;
            _system = ClinicalSystem.None;
            _healthCheck = null;
            _frozen = _locked = false;
            _pendingPatient = null;
            _pendingClear = false;
            ResetRisingRisk();
        }
        _logger?.LogInformation("[SessionManager::ClearSession] Session cleared ({System})", system);
        SessionCleared?.Invoke(this, EventArgs.Empty);
    }

    public void UpdateFilters(FiltersData filters)
    {
        lock (_gate) _filters = filters;
        Raise(FiltersChanged, SessionChangeReason.FiltersChanged);
    }

    /// <summary>Takes the filters saved in the user's settings.</summary>
    public void LoadFilters()
    {
        lock (_gate) _filters = UserDataSettings.SearchFilters;
    }

    // ---- health check -------------------------------------------------------

    public void UpdateHealthCheck(HealthCheckItem healthCheck)
    {
        lock (_gate) _healthCheck = healthCheck;
        HealthCheckChanged?.Invoke(this, EventArgs.Empty);
    }

    public Task UpdateHealthCheckAsync(HealthCheckItem healthCheck)
    {
        UpdateHealthCheck(healthCheck);
        return Task.CompletedTask;
    }

    public void ClearHealthCheck() => UpdateHealthCheck(null);

    public Task ClearHealthCheckAsync()
    {
        ClearHealthCheck();
        return Task.CompletedTask;
    }

    // ---- rising risk ----------------------------------------------------------

    public void UpdateSnomedCodes(List<(string, string, bool)> snomedCodes)
    {
        lock (_gate) _snomedCodes = snomedCodes;
    }

    public void ClearSnomedCodes() => UpdateSnomedCodes(null);

    public void UpdateSelectedRiskService(ServiceOption service)
    {
        lock (_gate) _selectedRiskService = service;
    }

    public void UpdateReferralFormData(Dictionary<string, string> formData)
    {
        lock (_gate) _referralFormData = formData;
    }

    public void ClearReferralFormData() => UpdateReferralFormData(null);

    public void ClearRisingRiskAnalysis()
    {
        lock (_gate)
        {
            _analysis = null;
            _selectedRiskService = null;
            RisingRiskActioned = false;
        }
    }

    public void UpdateRisingRiskUseConfirmationOnClose(bool useConfirmation)
    {
        lock (_gate)
        {
            if (_useConfirmationOnClose == useConfirmation) return;
            _useConfirmationOnClose = useConfirmation;
        }
        RisingRiskABSettingChanged?.Invoke(this, EventArgs.Empty);
    }

    public void SetCurrentFlowId(string flowId)
    {
        lock (_gate) _flowId = flowId;
    }

    public bool TryBeginRisingRiskPresentation(Patient patient, string flowId, RisingRiskConfirmationResponse analysis)
    {
        lock (_gate)
        {
            if (_presenting || analysis == null || _patient == null || _patient != patient)
                return false;
            _presenting = true;
            _analysis = analysis;
            _flowId = flowId;
            _selectedRiskService = null;
            RisingRiskActioned = false;
            return true;
        }
    }

    public void AbortRisingRiskPresentation(string flowId, RisingRiskConfirmationResponse analysis)
    {
        lock (_gate)
        {
            // Only the presentation that holds the slot can hand it back.
            if (!_presenting || !ReferenceEquals(_analysis, analysis) || !string.Equals(_flowId, flowId, StringComparison.Ordinal))
                return;
            _presenting = false;
            _analysis = null;
            _flowId = null;
            _selectedRiskService = null;
        }
    }

    public void NotifyRisingRiskCompleted()
    {
        lock (_gate) _presenting = false;
        RisingRiskAlertCompleted?.Invoke(this, EventArgs.Empty);
    }

    public void NotifyAltatecActivationRequired()
    {
        AltatecActivationRequired?.Invoke(this, EventArgs.Empty);
    }

    // ---- helpers ----------------------------------------------------------------

    private void SetPatient(Patient patient, bool notify, bool preserveLoadState, bool preserveClinicalEvents)
    {
        Patient previous;
        bool different;
        bool staged;
        lock (_gate)
        {
            previous = _patient;
            different = previous != patient;
            staged = _frozen && different;
            if (staged)
            {
                // The frozen patient stays on screen; the new one waits for the unfreeze.
                _pendingPatient = patient;
                _pendingClear = false;
            }
            else
            {
                if (preserveClinicalEvents && previous != null && !different
                    && (patient.ClinicalEvents == null || patient.ClinicalEvents.Count == 0))
                {
                    patient.ClinicalEvents = previous.ClinicalEvents;
                }
                _patient = patient;
                var owner = OwnerOf(patient);
                if (owner != ClinicalSystem.None)
                    SlotOf(owner).Patient = patient;
            }
        }

        if (staged)
        {
            PatientFrozenChanged?.Invoke(this, new SessionChangeEventArgs
            {
                NHSNumber = patient.NHSNumber ?? string.Empty,
                ChangeType = patient.FullName ?? string.Empty,
                LastUpdated = DateTime.Now,
                ChangeReason = SessionChangeReason.PatientFrozen
            });
            return;
        }

        if (different)
            RaisePatientSwop(previous);
        // A refresh of the same patient's load is not a change of patient.
        if (notify && (different || !preserveLoadState))
            Raise(PatientChanged, SessionChangeReason.PatientChanged);
        if (patient.IsClinicalRecordLoadComplete)
        {
            bool announced;
            lock (_gate) announced = patient.ProactiveCareLoad != null && ReferenceEquals(_announcedLoad, patient.ProactiveCareLoad);
            if (!announced)
                NotifyClinicalEventsLoaded(patient);
        }
    }

    /// <summary>
    /// On leaving a patient, an analysis the clinician never acted on is reported, then the
    /// patient's rising-risk state is dropped.
    /// </summary>
    private void RaisePatientSwop(Patient previous)
    {
        NonActionedRisingRiskEventArgs args = null;
        lock (_gate)
        {
            if (_analysis != null && !RisingRiskActioned && previous != null)
            {
                args = new NonActionedRisingRiskEventArgs
                {
                    Patient = previous,
                    SelectedRiskService = _selectedRiskService ?? new ServiceOption(),
                    RisingRiskAnalysis = _analysis
                };
            }
        }
        if (args != null)
            NonActionedRisingRiskAnalysisOnPatientSwop?.Invoke(this, args);
        lock (_gate) ResetRisingRisk();
    }

    private void ResetRisingRisk()
    {
        _analysis = null;
        _selectedRiskService = null;
        _snomedCodes = null;
        _referralFormData = null;
        _flowId = null;
        _presenting = false;
        RisingRiskActioned = false;
    }

    private bool IsUnchanged(Patient observedPatient, PatientLoadTrace observedLoad)
        => ReferenceEquals(_patient, observedPatient)
           && (observedPatient == null || ReferenceEquals(observedPatient.ProactiveCareLoad, observedLoad));

    private bool TakesScreen(ClinicalSystem system, bool screenHasValue)
        => _system == ClinicalSystem.None || _system == system || !screenHasValue;

    private Slot SlotOf(ClinicalSystem system)
    {
        if (!_slots.TryGetValue(system, out var slot))
            _slots[system] = slot = new Slot();
        return slot;
    }

    /// <summary>ALTATEC ids win over SystmOne numbers; None when the patient carries neither.</summary>
    private static ClinicalSystem OwnerOf(Patient patient)
    {
        if (patient.AltatecDbId.HasValue || (patient is ALTATECPatient altatec && altatec.DBId > 0)) return ClinicalSystem.ALTATEC;
        if (!string.IsNullOrEmpty(patient.IdNumber) || !string.IsNullOrEmpty(patient.PseudoNumber)) return ClinicalSystem.SystmOne;
        return ClinicalSystem.None;
    }

    private static bool IsDifferentUser(User current, User user)
        => current?.Identifier != user?.Identifier;

    private static bool IsDifferentOrganization(ClinicalSystemOrganisation current, ClinicalSystemOrganisation organization)
        => current != organization || current?.NorriFen != organization?.NorriFen;

    private void Raise(EventHandler<SessionChangeEventArgs> handler, SessionChangeReason reason)
    {
        var patient = CurrentPatient;
        handler?.Invoke(this, new SessionChangeEventArgs
        {
            NHSNumber = patient?.NHSNumber ?? string.Empty,
            ChangeType = reason.ToString(),
            LastUpdated = DateTime.Now,
            ChangeReason = reason
        });
    }
}
