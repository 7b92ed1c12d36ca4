/*
 * Mutable event data holding one clinical system value, SystmOne unless set.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.EventArguments;

public class ClinicalSystemChangedEventsArgs : EventArgs
{
    public ClinicalSystem clinicalSystem { get; set; } = ClinicalSystem.SystmOne;
}
