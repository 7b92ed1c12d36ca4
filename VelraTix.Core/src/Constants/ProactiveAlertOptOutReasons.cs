/*
 * Reasons for opting out of a proactive alert. Each value is the same as its member name,
 * including "None".
 */
namespace VelraTix.Core.Constants
{
    public static class ProactiveAlertOptOutReasons
    {
        public const string NoTime = "NoTime";
        public const string PatientDecline = "PatientDecline";
        public const string IncorrectService = "IncorrectService";
        public const string None = "None";
        public const string SentToTriage = "SentToTriage";
    }
}
