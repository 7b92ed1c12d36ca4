using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.SessionManager.Interface;

/// <summary>
/// The working session: who is signed in, at which organisation, which patient is open, and the
/// per-patient state of the proactive-care (rising-risk) flow. Each clinical system also keeps
/// its own slot, so a clinician or patient reported by a system that is not on screen waits there.
/// </summary>
public interface ISessionManager
{
    User CurrentUser { get; }
    ClinicalSystemOrganisation CurrentOrganization { get; }
    Patient CurrentPatient { get; }
    OrganizationSettings OrganizationSettings { get; }
    FiltersData Filters { get; }
    HealthCheckItem CurrentHealthCheck { get; }
    string AuthToken { get; set; }
    string DeviceId { get; }

    /// <summary>Key of the clinical-system instance this session is bound to, when known.</summary>
    string InstanceKey { get; set; }

    bool HasUser { get; }
    bool HasOrganization { get; }
    bool HasPatient { get; }
    bool HasFilters { get; }
    bool HasOrganizationSettings { get; }
    bool HasHealthCheck { get; }

    /// <summary>A user and an organisation are both known.</summary>
    bool IsReady { get; }
    bool IsPatientFrozen { get; }
    bool IsJcUserLoggedId { get; set; }

    /// <summary>The clinician on screen, labelled with the system that reported them.</summary>
    SystemClinician CurrentClinician { get; }

    List<(string, string, bool)> CurrentSnomedCodes { get; }
    RisingRiskConfirmationResponse CurrentRisingRiskAnalysis { get; }
    ServiceOption SelectedRiskService { get; }
    string CurrentFlowId { get; }
    bool RisingRiskActioned { get; set; }
    bool RisingRiskUseConfirmationOnClose { get; }

    /// <summary>No rising-risk presentation currently holds the slot.</summary>
    bool CanRunCore20Plus5Again { get; }

    event EventHandler<SessionChangeEventArgs> UserLoginChanged;
    event EventHandler<SessionChangeEventArgs> OrganisationChanged;
    event EventHandler<SessionChangeEventArgs> PatientChanged;

    /// <summary>Another patient was opened while the current one is frozen; ChangeType names them.</summary>
    event EventHandler<SessionChangeEventArgs> PatientFrozenChanged;
    event EventHandler<SessionChangeEventArgs> FiltersChanged;
    event EventHandler<SessionChangeEventArgs> OrganizationSettingsChanged;
    event EventHandler<SessionChangeEventArgs> DeviceIdChanged;
    event EventHandler SessionCleared;
    event EventHandler<ClinicalRecordLoadedEventArgs> ClinicalEventsLoaded;
    event EventHandler HealthCheckChanged;
    event EventHandler RisingRiskAlertCompleted;
    event EventHandler RisingRiskABSettingChanged;
    event EventHandler AltatecActivationRequired;
    event EventHandler<NonActionedRisingRiskEventArgs> NonActionedRisingRiskAnalysisOnPatientSwop;

    void UpdateUser(User user, ClinicalSystem system = ClinicalSystem.None);
    Task UpdateUserAsync(User user, ClinicalSystem system = ClinicalSystem.None);
    void ClearUser();
    Task ClearUserAsync();
    bool IsUserDifferent(User user);
    User UserFor(ClinicalSystem system);

    void UpdateOrganization(ClinicalSystemOrganisation organization, ClinicalSystem system = ClinicalSystem.None);
    Task UpdateOrganizationAsync(ClinicalSystemOrganisation organization, ClinicalSystem system = ClinicalSystem.None);
    void UpdateOrganizationNorriFen(string norriFen);
    void UpdateOrganizationJoyDetails(string placeName, string pcnName, string icbName);
    void ClearOrganization();
    Task ClearOrganizationAsync();
    bool IsOrganizationDifferent(ClinicalSystemOrganisation organization);
    ClinicalSystemOrganisation OrganizationFor(ClinicalSystem system);
    SystemClinician ClinicianFor(ClinicalSystem system);

    Task UpdateOrganizationSettingsAsync(OrganizationSettings settings);
    void ClearOrganizationSettings();

    void UpdateDeviceId(string deviceId, ClinicalSystem system = ClinicalSystem.None);
    string DeviceIdFor(ClinicalSystem system);

    /// <summary>
    /// notifyPatientViewController false (or suppressEvent true) stores the patient without
    /// raising PatientChanged.
    /// </summary>
    Task UpdatePatientAsync(Patient patient, bool notifyPatientViewController = true, bool suppressEvent = false);

    /// <summary>Stores patient only while the session still holds that patient with expectedLoad.</summary>
    bool TryUpdatePatientIfCurrent(Patient patient, PatientLoadTrace expectedLoad, bool notifyPatientViewController = true, bool preserveLoadState = false, bool preserveClinicalEvents = false);

    /// <summary>Replaces observedPatient only while it and its load are still the ones held.</summary>
    bool TryUpdatePatientIfUnchanged(Patient observedPatient, PatientLoadTrace observedLoad, Patient replacement, bool preserveLoadState = false, bool preserveClinicalEvents = false);

    /// <summary>Clears only while observedPatient and its load are still held, unfrozen.</summary>
    bool TryClearPatientIfUnchanged(Patient observedPatient, PatientLoadTrace observedLoad);
    bool IsPatientDifferent(Patient patient);
    void ClearPatient();
    Task ClearPatientAsync();
    Patient PatientFor(ClinicalSystem system);
    void ForgetPatientOf(ClinicalSystem system);
    bool RestorePatientOf(ClinicalSystem system, Func<Patient, bool> isSamePatient);
    void NotifyClinicalEventsLoaded(Patient patient);

    void FreezePatient();
    void UnFreezePatient();
    Task UnFreezePatientAsync();

    /// <summary>Pins the patient until the record is cleared; UnFreezePatient does not release it.</summary>
    void Lock();

    void ClearSession(ClinicalSystem system = ClinicalSystem.None);

    void UpdateFilters(FiltersData filters);
    void LoadFilters();

    void UpdateHealthCheck(HealthCheckItem healthCheck);
    Task UpdateHealthCheckAsync(HealthCheckItem healthCheck);
    void ClearHealthCheck();
    Task ClearHealthCheckAsync();

    void UpdateSnomedCodes(List<(string, string, bool)> snomedCodes);
    void ClearSnomedCodes();
    void UpdateSelectedRiskService(ServiceOption service);
    void UpdateReferralFormData(Dictionary<string, string> formData);
    void ClearReferralFormData();
    void ClearRisingRiskAnalysis();
    void UpdateRisingRiskUseConfirmationOnClose(bool useConfirmation);
    void SetCurrentFlowId(string flowId);

    /// <summary>Takes the single presentation slot for analysis, if it is free and patient is still open.</summary>
    bool TryBeginRisingRiskPresentation(Patient patient, string flowId, RisingRiskConfirmationResponse analysis);
    void AbortRisingRiskPresentation(string flowId, RisingRiskConfirmationResponse analysis);
    void NotifyRisingRiskCompleted();
    void NotifyAltatecActivationRequired();
}
