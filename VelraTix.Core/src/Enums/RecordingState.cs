/*
 * Recording phases with no Processing step; None is the zero default.
 */
namespace VelraTix.Core.Enums
{
    public enum RecordingState
    {
        None,
        InProgress,
        Paused,
    }
}
