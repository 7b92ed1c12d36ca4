/*
 * Lifecycle states of the application, from Initial through Ready.
 */
namespace VelraTix.Core.Enums
{
    public enum ApplicationState
    {
        Initial,
        Stopped,
        Running,
        Active,
        Ready
    }
}
