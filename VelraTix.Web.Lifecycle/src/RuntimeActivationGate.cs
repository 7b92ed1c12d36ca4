/*
 * Turns a series of enabled flags into Start or Stop actions and reports only changes, so a
 * repeated value yields None.
 */
namespace VelraTix.Web.Lifecycle;

public enum RuntimeActivationAction
{
    None,
    Start,
    Stop
}

public sealed class RuntimeActivationGate(bool initiallyEnabled)
{
    private bool _enabled = initiallyEnabled;

    /// <summary>
    /// For example, starting from true, Transition(false) gives Stop and a second Transition(false)
    /// gives None.
    /// </summary>
    public RuntimeActivationAction Transition(bool enabled)
    {
        if (enabled == _enabled)
        {
            return RuntimeActivationAction.None;
        }

        _enabled = enabled;
        return enabled ? RuntimeActivationAction.Start : RuntimeActivationAction.Stop;
    }
}
