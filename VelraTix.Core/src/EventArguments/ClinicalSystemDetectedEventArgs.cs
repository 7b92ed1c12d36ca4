/*
 * Immutable event data carrying one clinical system, set by the constructor and read-only
 * afterwards.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.EventArguments;

public class ClinicalSystemDetectedEventArgs : EventArgs
{
    public ClinicalSystem ClinicalSystem { get; }

    public ClinicalSystemDetectedEventArgs(ClinicalSystem clinicalSystem)
    {
        ClinicalSystem = clinicalSystem;
    }
}
