/*
 * Holds a client record ID together with the time it was issued.
 */
namespace VelraTix.Models
{
    public sealed class FilebackModel
    {
        public string ClientRecordId { get; set; } = null!;
        public DateTime IssuedAt { get; set; }
    }
}
