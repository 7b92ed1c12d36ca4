/*
 * Log levels from Error (zero) to Information (two); Error is the default.
 */
namespace VelraTix.Core.Models
{
    public enum RollbarLevel
    {
        Error,
        Warning,
        Information
    }
}
