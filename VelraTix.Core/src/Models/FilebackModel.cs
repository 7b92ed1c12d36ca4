/*
 * A client record identifier paired with the time it was issued.
 */
using System;

namespace VelraTix.Core.Models
{
    public sealed class FilebackModel
    {
        public string ClientRecordId { get; set; }
        public DateTime IssuedAt { get; set; }
    }
}
