using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Common;
using VelraTix.Altatec.Contracts;

namespace VelraTix.Altatec.Entities;

/// <summary>
/// Convenience extensions that resolve an identity reference into the full
/// staff record without calling <see cref="IAltatecService.GetUserById"/> by hand.
/// </summary>
public static class AltatecIdentityExtensions
{
    /// <summary>
    /// Resolves this <see cref="AltatecIdentity"/> to the full
    /// <see cref="AltatecStaff"/> record by staff db id.
    /// </summary>
    public static Task<Result<AltatecStaff>> ResolveAsync(
        this AltatecIdentity identity,
        IAltatecService service,
        CancellationToken ct = default)
        => service.GetUserById(identity.DbId, ct);
}
