/*
 * Describes an audio device; text fields start as "Unknown" and the device counts as enabled until
 * set otherwise. ToString returns Name, so anything that formats the object as text shows the
 * name.
 */
using System.ComponentModel;

namespace VelraTix.Core.Models
{
    public class AudioDevice
    {
        public int DeviceId { get; set; }
        public string Name { get; set; } = "Unknown";
        public string DisplayName { get; set; } = "Unknown";
        public bool IsEnabled { get; set; } = true;
        public string ProductName { get; set; } = "Unknown";
        public bool IsDefault { get; set; }
        public int Channels { get; set; }
        public float VolumeLevel { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
