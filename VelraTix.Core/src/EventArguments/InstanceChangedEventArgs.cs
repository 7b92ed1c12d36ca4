/*
 * Mutable holder for one instance count; it does not derive from EventArgs.
 */
namespace VelraTix.Core.EventArguments;

public class InstanceChangedEventArgs
{
    public int instanceCount { get; set; }
}
