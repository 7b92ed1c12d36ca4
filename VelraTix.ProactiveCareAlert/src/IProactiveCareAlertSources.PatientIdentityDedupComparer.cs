// IProactiveCareAlertSources.cs's PatientIdentityDedupComparer (None never equal, values compared exactly), a second
// class of the name PatientIdentity.cs declares (trimmed, case-insensitive); that one is built and its callers use it.
// Moved here unchanged from IProactiveCareAlertSources.cs; left out of the build.
#nullable enable
using System;
using System.Collections.Generic;
namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Dedup memo comparer — treats <see cref="PatientIdKind.None"/> as never-equal
/// so callers expressing "I do not know" cannot collide.
/// </summary>
public sealed class PatientIdentityDedupComparer : IEqualityComparer<PatientIdentity>
{
    public static PatientIdentityDedupComparer Instance { get; } = new();

    public bool Equals(PatientIdentity x, PatientIdentity y)
    {
        // None is unequal even to itself, so two unknown patients are never treated as duplicates.
        if (x.Kind == PatientIdKind.None || y.Kind == PatientIdKind.None)
            return false;

        // Kind is part of equality, so an NHS number and an ALTATEC number with the same text stay
        // distinct; the comparison is case-sensitive.
        return x.Kind == y.Kind &&
               string.Equals(x.Value, y.Value, StringComparison.Ordinal);
    }

    /// <summary>
    /// Every None hashes to 0 and shares one bucket; Equals then keeps them all apart.
    /// </summary>
    public int GetHashCode(PatientIdentity obj)
        => obj.Kind == PatientIdKind.None ? 0 : HashCode.Combine(obj.Kind, obj.Value);
}
