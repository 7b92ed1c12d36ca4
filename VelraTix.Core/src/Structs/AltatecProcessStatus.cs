/*
 * Mutable value type holding process state; assignments copy it.
 */
namespace VelraTix.Core.Structs;

public struct AltatecProcessStatus
{
    public bool IsRunning { get; set; }

    public bool IsMinimized { get; set; }

    public int SelectedProcessId { get; set; }

    public bool SelectedByOrganisation { get; set; }

    /// <summary>
    /// Null in a default instance.
    /// </summary>
    public IReadOnlyList<int> RunningProcessIds { get; set; }
}
