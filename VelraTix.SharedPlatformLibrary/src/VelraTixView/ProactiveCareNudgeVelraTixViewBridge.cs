using System;
using System.Runtime;
using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal sealed record ProactiveCareNudgeRegistration(string EventType, string Kind, int? RecordId, string PatientRef);

public sealed class OcrSignalAcknowledgedEventArgs : EventArgs
{
    public string SourceKind { get; init; } = string.Empty;
    public int ProcessId { get; init; }
    public DateTimeOffset Timestamp { get; init; }
    public string WatcherDisplayLabel { get; init; }
    public string WatcherHashKind { get; init; }
    public string WatcherObservationState { get; init; }
}

internal sealed class PatientPollKeys {
    public string? SystmOne { get; set; }
    public int? Altatec { get; set; }

    /// <summary>
    /// Records the new key and reports true only when it differs ordinally from the last one; the
    /// first call after construction reports a change unless the key is null.
    /// </summary>
    public bool SystmOneChanged(string? identityKey) {
        if (string.Equals(identityKey, SystmOne, StringComparison.Ordinal)) {
            return false;
        }
        SystmOne = identityKey;
        return true;
    }

    /// <summary>
    /// The key a patient change is detected on: the real NHS number when supplied. When it is absent or the
    /// "No NHS Number" placeholder, fall back to the pseudo number, then to the name + date of birth.
    /// </summary>
    public static string SystmOneIdentityKey(
        string? nhs,
        string? pseudo,
        string? firstName,
        string? lastName,
        string? dateOfBirth) {
        // Each fallback applies only when the earlier one is absent, so a placeholder NHS number
        // with no pseudo number yields a name and birth date key such as "Ann_Lee_1970-01-01";
        // with all three empty the key is "__".
        return RealNhsOrNull(nhs)
            ?? (string.IsNullOrEmpty(pseudo) ? null : pseudo)
            ?? $"{firstName}_{lastName}_{dateOfBirth}";
    }

    public static string? SystmOneIdentityKey(Core.Models.Patient patient) {
        return SystmOneIdentityKey(patient.NHSNumber, patient.PseudoNumber, patient.FirstName, patient.LastName, patient.DateOfBirth);
    }

    /// <summary>The NHS number when it is a real one; the placeholder and anything empty read as none.</summary>
    public static string? RealNhsOrNull(string? nhs) {
        // The placeholder match ignores case, so "no nhs number" also reads as none;
        // whitespace-only input reads as none too.
        return string.IsNullOrWhiteSpace(nhs) || string.Equals(nhs, "No NHS Number", StringComparison.OrdinalIgnoreCase) ? null : nhs;
    }
}
