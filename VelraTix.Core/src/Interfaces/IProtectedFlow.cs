/*
 * Exposes whether a flow is active and a message about interrupting it.
 */
namespace VelraTix.Core.Interfaces
{
    public interface IProtectedFlow
    {
        bool IsFlowActive { get; }
        string FlowInterruptMessage { get; }
    }
}
