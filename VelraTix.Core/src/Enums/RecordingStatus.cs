/*
 * Like RecordingState but adds Processing; Idle is the zero default.
 */
namespace VelraTix.Core.Enums
{
    public enum RecordingStatus
    {
        Idle,
        Recording,
        Paused,
        Processing
    }
}
