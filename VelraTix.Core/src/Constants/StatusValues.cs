/*
 * Lowercase lifecycle status strings: pending, syncing, completed, failed, paused and cancelled.
 */
namespace VelraTix.Core.Constants
{
    public static class StatusValues
    {
        public const string Pending = "pending";
        public const string Syncing = "syncing";
        public const string Completed = "completed";
        public const string Failed = "failed";
        public const string Paused = "paused";
        public const string Cancelled = "cancelled";
    }
}
