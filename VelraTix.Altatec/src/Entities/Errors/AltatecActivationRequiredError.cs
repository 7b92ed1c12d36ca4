/*
 * Error result with a fixed activation-required message; callers pass no arguments.
 */
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Entities.Errors;

public sealed record AltatecActivationRequiredError : ResultError
{
    public AltatecActivationRequiredError() : base("Product activation required")
    {
    }
}
