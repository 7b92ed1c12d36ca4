/*
 * Holds delay and timeout values as integer constants, with some also exposed as TimeSpans built
 * from them: 4 hours, 10 seconds and 30000 milliseconds (30 seconds). Changing a constant
 * therefore changes its TimeSpan too.
 */
namespace VelraTix.Core.Constants;

public static class Delays
{
    public const int DeviceIdIsEmptyDelayHours = 4;
    public const int SystmOneErrorDelaySeconds = 10;

    public const int SystmOne_GetPatientRecord_Throttle_MilliSeconds = 30000;
    public const int SystmOne_ProcessCheck_Delay_MilliSeconds = 1000;
    public const int SystmOne_ReceiveTimeout_MilliSeconds = 180000;

    public static readonly TimeSpan DeviceIdIsEmptyDelay = TimeSpan.FromHours(DeviceIdIsEmptyDelayHours);
    public static readonly TimeSpan SystmOneErrorDelay = TimeSpan.FromSeconds(SystmOneErrorDelaySeconds);
    public static readonly TimeSpan SystmOne_GetPatientRecord_Throttle = TimeSpan.FromMilliseconds(SystmOne_GetPatientRecord_Throttle_MilliSeconds);
}
