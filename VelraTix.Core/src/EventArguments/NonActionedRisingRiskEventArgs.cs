/*
 * Mutable event data bundling a patient, a selected service option and a rising-risk confirmation
 * response; each starts as a new object, so none is null until reassigned.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Core.EventArguments;

public class NonActionedRisingRiskEventArgs : EventArgs
{
    public Patient Patient { get; set; } = new Patient();
    public ServiceOption SelectedRiskService { get; set; } =
        new ServiceOption();
    public RisingRiskConfirmationResponse RisingRiskAnalysis { get; set; } =
        new RisingRiskConfirmationResponse();
}
