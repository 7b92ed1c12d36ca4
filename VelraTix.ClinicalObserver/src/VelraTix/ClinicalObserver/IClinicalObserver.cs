namespace VelraTix.ClinicalObserver
{
    /// <summary>
    /// Clinical system the observer recognised an instance as.
    /// </summary>
    public enum ClinicalSystem
    {
        Unknown,
        Altatec,
        SystmOne
    }

    /// <summary>
    /// Confirmed patient state of one instance: Unknown while the banner cannot be read, Absent when
    /// it reads with no patient, Present when a patient is confirmed.
    /// </summary>
    public enum PatientPresence
    {
        Unknown,
        Absent,
        Present
    }

    /// <summary>
    /// Which identity the patient hash was built from.
    /// </summary>
    public enum BannerKind
    {
        NhsBased,
        NameDobSexFallback
    }

    /// <summary>
    /// The running observer: a ledger of the clinical system instances on this machine, the active
    /// (foreground) one, and events when any of them change.
    /// </summary>
    public interface IClinicalObserver
    {
        IReadOnlyList<ClinicalSystemInstance> Instances { get; }

        ClinicalSystemInstance? Active { get; }

        bool IsObservationAvailable { get; }

        string? ObservationUnavailableReason { get; }

        event EventHandler<InstanceAppearedEventArgs>? InstanceAppeared;

        event EventHandler<InstanceDisappearedEventArgs>? InstanceDisappeared;

        event EventHandler<PatientChangedEventArgs>? PatientChanged;

        event EventHandler<FooterContextChangedEventArgs>? FooterContextChanged;

        event EventHandler<ActiveChangedEventArgs>? ActiveChanged;

        event EventHandler<OrganisationChangedEventArgs>? OrganisationChanged;

        event EventHandler<ApiReachabilityChangedEventArgs>? ApiReachabilityChanged;

        event EventHandler<ObservationAvailabilityChangedEventArgs>? ObservationAvailabilityChanged;

        void Start();

        void Stop();
    }
}
