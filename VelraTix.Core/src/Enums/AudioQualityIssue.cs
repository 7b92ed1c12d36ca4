/*
 * Kinds of audio quality problem, with None meaning no issue.
 */
namespace VelraTix.Core.Enums
{
    public enum AudioQualityIssue
    {
        None,
        TooQuiet,
        TooLoud,
        Clipping,
        ProlongedSilence,
        BackgroundNoise
    }
}
