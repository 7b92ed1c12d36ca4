using VelraTix.Core;
using System;
using System.Collections.Generic;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Source-aware identity for deduplication. Holds the decoded value directly
/// from the domain read model — no projection to UI strings.
/// </summary>
public readonly partial record struct PatientIdentity;

/// <summary>
/// Describes the external ID scheme for a patient-identifier field.
/// </summary>
public enum PatientIdKind
{
    None,
    Nhs,
    SystmOnePseudo,
    AltatecNumber,

    // Names the desktop host uses for the NHS-number identity.
    NhsNumber = Nhs,
    NHS = Nhs,
    Jco = Nhs,
}

/// <summary>Dedupe identity by kind and trimmed value, ignoring case.</summary>
public sealed class PatientIdentityDedupComparer : IEqualityComparer<PatientIdentity>
{
    public static readonly PatientIdentityDedupComparer Instance = new();

    public bool Equals(PatientIdentity x, PatientIdentity y)
    {
        // Null and whitespace-only values are distinct: null.Trim() stays null while "  " trims to
        // "".
        return x.Kind == y.Kind &&
               string.Equals(x.Value?.Trim(), y.Value?.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    public int GetHashCode(PatientIdentity obj)
        => HashCode.Combine(obj.Kind, obj.Value?.Trim().ToUpperInvariant());
}
