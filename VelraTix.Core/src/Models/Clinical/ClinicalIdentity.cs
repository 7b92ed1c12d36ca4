using System;
using VelraTix.Core.Common;
using VelraTix.Core.Interfaces;

namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a staff member or user identity from the clinical system.
/// Both DbId and Guid are surfaced together as there is no reliable way
/// to cross-reference between them outside of the clinical system's own API.
/// </summary>
public sealed record ClinicalIdentity(int DbId, Guid? Guid);

/// <summary>
/// Extension methods for ClinicalIdentity.
/// </summary>
public static class ClinicalIdentityExtensions
{
    /// <summary>
    /// Resolves the identity to a clinical staff member via the live clinical
    /// system, looking the staff member up by database ID.
    /// </summary>
    public static Task<Result<ClinicalStaff>> ResolveAsync(
        this ClinicalIdentity identity,
        IClinicalSystemService service,
        CancellationToken ct = default)
        => service.GetUserById(identity.DbId, ct);
}
