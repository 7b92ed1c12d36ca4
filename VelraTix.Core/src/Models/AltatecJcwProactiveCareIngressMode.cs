/*
 * Three ingress modes; Off is the zero default, then Shadow and Active.
 */
namespace VelraTix.Core.Models
{
    public enum AltatecJcwProactiveCareIngressMode
    {
        Off,
        Shadow,
        Active
    }
}
