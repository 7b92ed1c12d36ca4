/*
 * Holds the settings, state records and event arguments for watching clinical-system instances and
 * the patients they show. The option classes set poll and OCR intervals, confirmation cycle
 * counts, API ports and a size cap for capture files. The two positional records are immutable, so
 * updating an instance or patient means making a modified copy. Most event-argument types pair a
 * Previous and a Current instance snapshot, so handlers can compare the two states.
 */
using System;

namespace VelraTix.ClinicalObserver
{
    public sealed class ActiveChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike the other before-and-after argument types, both snapshots here are nullable, so
        /// handlers must null-check each before use.
        /// </summary>
        public ClinicalSystemInstance? Current { get; init; }

        public ClinicalSystemInstance? Previous { get; init; }
    }
    public sealed class ApiReachabilityChangedEventArgs : EventArgs
    {
        public ClinicalSystemInstance Current { get; init; }

        public ClinicalSystemInstance Previous { get; init; }
    }
    /// <summary>
    /// With the defaults, presence and change each need 2 cycles, blindness 3 and absence 4, so
    /// absence takes twice as many cycles as presence.
    /// </summary>
    public sealed class ClinicalObserverConfirmationOptions
    {
        public int MinCyclesForPresent { get; set; } = 2;

        public int MinCyclesForChange { get; set; } = 2;

        public int MinCyclesForAbsent { get; set; } = 4;

        public int MinCyclesForBlind { get; set; } = 3;
    }
    public sealed class ClinicalObserverOptions
    {
        public bool OcrOnlyWhileForeground { get; set; }

        public Func<bool>? IsEnabled { get; set; }

        public Action<string>? OnOcrUnavailable { get; set; }

        public bool SaveCaptureEveryTime { get; set; }

        public bool SaveCaptureOnHashChange { get; set; }

        /// <summary>
        /// With the defaults (2 s here, 1 s for OCR), OCR is set to run twice for each process
        /// poll.
        /// </summary>
        public TimeSpan ProcessPollInterval { get; set; } = TimeSpan.FromSeconds(2.0);

        public TimeSpan OcrInterval { get; set; } = TimeSpan.FromSeconds(1.0);

        public string OcrLanguage { get; set; } = "en-GB";

        public ClinicalObserverConfirmationOptions Confirmation { get; set; } = new ClinicalObserverConfirmationOptions();

        public int AltatecApiPort { get; set; } = 8092;

        public int SystmOneApiPort { get; set; } = 40700;

        /// <summary>
        /// 104857600 bytes is 100 × 1024 × 1024, which is 100 MiB.
        /// </summary>
        public long CaptureDiagnosticMaxDirectoryBytes { get; set; } = 104857600L;
    }
    /// <summary>
    /// IsApiReachable is a nullable bool, so it has three states, keeping an unset value apart from
    /// false.
    /// </summary>
    public sealed record ClinicalSystemInstance(
        Guid Id,
        int ProcessId,
        ClinicalSystem System,
        string InstanceKey,
        string? OrganisationName,
        PatientPresence PatientPresence,
        PatientObservation? Patient,
        string? WindowTitle,
        bool IsForeground,
        bool? IsApiReachable,
        DateTimeOffset FirstSeen,
        DateTimeOffset LastSeen,
        DateTimeOffset? LastForegroundAt,
        string? LoggedOnUser = null,
        string? UserRole = null);
    public sealed record PatientObservation(
        string Hash,
        string DisplayLabel,
        BannerKind BannerKind,
        DateTimeOffset ConfirmedAt,
        string? Surname = null,
        string? Forenames = null,
        string? Title = null,
        DateOnly? DateOfBirth = null,
        int? Age = null,
        string? Sex = null,
        string? NhsNumber = null);
    public sealed class FooterContextChangedEventArgs : EventArgs
    {
        public ClinicalSystemInstance Previous { get; init; }

        public ClinicalSystemInstance Current { get; init; }
    }
    public sealed class InstanceAppearedEventArgs : EventArgs
    {
        public ClinicalSystemInstance Instance { get; init; }
    }
    public sealed class InstanceDisappearedEventArgs : EventArgs
    {
        public ClinicalSystemInstance Instance { get; init; }
    }
    public sealed class ObservationAvailabilityChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are set only through the constructor and cannot change afterwards.
        /// </summary>
        public bool IsAvailable { get; }

        public string? Reason { get; }

        public ObservationAvailabilityChangedEventArgs(bool isAvailable, string? reason)
        {
            IsAvailable = isAvailable;
            Reason = reason;
        }
    }
    public sealed class OrganisationChangedEventArgs : EventArgs
    {
        public ClinicalSystemInstance Previous { get; init; }

        public ClinicalSystemInstance Current { get; init; }
    }
    public sealed class PatientChangedEventArgs : EventArgs
    {
        public ClinicalSystemInstance Previous { get; init; }

        public ClinicalSystemInstance Current { get; init; }

        /// <summary>
        /// This reads through Current, so Current must be set when the object is initialised, or
        /// reading this property throws NullReferenceException.
        /// </summary>
        public PatientPresence NewPresence => Current.PatientPresence;
    }
}
