/*
 * Error result with a fixed message reporting no logged-in ALTATEC user.
 */
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Entities.Errors;

public sealed record AltatecUserNotResolvedError : ResultError
{
    public AltatecUserNotResolvedError() : base("No logged-in ALTATEC user")
    {
    }
}
