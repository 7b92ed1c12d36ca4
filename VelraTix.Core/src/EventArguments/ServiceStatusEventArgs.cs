/*
 * Mutable event data wrapping a ClinicalSystemStatus, initialised to a new instance.
 */
using VelraTix.Core.Models;

namespace VelraTix.Core.EventArguments;

public class ServiceStatusEventArgs : EventArgs
{
    public ClinicalSystemStatus status { get; set; } = new ClinicalSystemStatus();
}
