#nullable enable
using System;
using System.Collections.Generic;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Ehr;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Everything the engine needs about the current patient, gathered in one record.
/// </summary>
public sealed record PatientEvaluationContext(string NhsNumber, bool IsForce = false)
{
    /// <summary>
    /// This patient's NHS number.
    /// </summary>
    public string NhsNumber { get; init; } = NhsNumber;

    /// <summary>
    /// True for a forced alert.
    /// </summary>
    public bool IsForce { get; init; } = IsForce;

    private readonly PatientIdentity? _identity;

    /// <summary>
    /// Defaults to <see cref="PatientIdentity.FromNhs"/> when no identity was set.
    /// </summary>
    public PatientIdentity Identity
    {
        // Derived on every read while no identity was set, so a later NhsNumber set through with
        // still drives the identity.
        get => _identity ?? PatientIdentity.FromNhs(NhsNumber);
        init => _identity = value;
    }

    /// <summary>
    /// Origin-agnostic patient snapshot.
    /// </summary>
    public ProactiveAlertPatientSnapshot Snapshot { get; init; }

    /// <summary>Which proactive ingress produced this context.</summary>
    public AltatecJcwProactiveCareIngressMode IngressMode { get; init; } = AltatecJcwProactiveCareIngressMode.Active;

    /// <summary>
    /// The patient the alert is for.
    /// </summary>
    public EhrPatient Patient { get; init; }

    /// <summary>The workflow user the analysis runs as.</summary>
    public EhrUser User { get; init; }

    public string MachineId { get; init; }

    public string MachineName { get; init; }

    public string VelraTixVersion { get; init; }

    /// <summary>Every clinical event gathered for the rolling window.</summary>
    public IReadOnlyList<EhrClinicalEvent> Events { get; init; }

    /// <summary>The medication subset of <see cref="Events"/>.</summary>
    public IReadOnlyList<EhrClinicalEvent> Medications { get; init; }

    /// <summary>The result-recording subset of <see cref="Events"/> (bloods, urine dips,
    /// imaging).</summary>
    public IReadOnlyList<EhrClinicalEvent> Results { get; init; }

    /// <summary>The referral subset of <see cref="Events"/> — open-referral state.</summary>
    public IReadOnlyList<EhrClinicalEvent> Referrals { get; init; }
}

/// <summary>
/// Which identifier a patient record is keyed by.
/// </summary>
public readonly partial record struct PatientIdentity(PatientIdKind Kind, string Value)
{
    /// <summary>
    /// Single shared "unknown patient" value; it is never reserved.
    /// </summary>
    public static PatientIdentity None { get; } = new(PatientIdKind.None, string.Empty);

    /// <summary>
    /// NHS first, then the SystmOne pseudo, then the ALTATEC number.
    /// </summary>
    public static PatientIdentity Resolve(
        string? nhsNumber,
        string? systmOnePseudo = null,
        string? altatecNumber = null)
    {
        // Priority is fixed: a real NHS number always beats the other identifiers, even when they
        // are also supplied.
        if (RealNhsOrNull(nhsNumber) is { } nhs)
            return new(PatientIdKind.Nhs, nhs);

        if (!string.IsNullOrWhiteSpace(systmOnePseudo))
            return new(PatientIdKind.SystmOnePseudo, systmOnePseudo);

        if (!string.IsNullOrWhiteSpace(altatecNumber))
            return new(PatientIdKind.AltatecNumber, altatecNumber);

        // Reached for all-blank input and for the not-linked sentinel with no fallback identifier.
        return None;
    }

    /// <summary>
    /// Unlike Resolve, this never falls back to the SystmOne or ALTATEC identifiers.
    /// </summary>
    public static PatientIdentity FromNhs(string? nhsNumber)
        => RealNhsOrNull(nhsNumber) is { } nhs ? new(PatientIdKind.Nhs, nhs) : None;

    /// <summary>
    /// The "No NHS Number" string is a not-linked sentinel —
    /// it must resolve to Kind = None, never a real NHS identity.
    /// </summary>
    private static string? RealNhsOrNull(string? nhs)
        => !string.IsNullOrWhiteSpace(nhs)
           && !string.Equals(nhs, "No NHS Number", StringComparison.OrdinalIgnoreCase)
            ? nhs
            : null;
}
