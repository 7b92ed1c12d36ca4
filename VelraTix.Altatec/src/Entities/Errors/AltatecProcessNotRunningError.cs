/*
 * Error result with a fixed message reporting that ALTATEC isn't running.
 */
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Entities.Errors;

public sealed record AltatecProcessNotRunningError : ResultError
{
    public AltatecProcessNotRunningError() : base("ALTATEC is not running")
    {
    }
}
