/*
 * Reads the current patient's medical record through the ALTATEC service and parses it into
 * canonical clinical events limited to a lookback window of 730 days unless the caller passes
 * another value.
 */
using VelraTix.Core.Models.Ehr;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Messaging;

namespace VelraTix.Altatec;

internal sealed class AltatecClinicalRecordReader : IAltatecClinicalRecordReader
{
    private readonly IAltatecService _service;

    public AltatecClinicalRecordReader(IAltatecService service)
    {
        _service = service ?? throw new ArgumentNullException(nameof(service));
    }

    public async Task<IReadOnlyList<EhrClinicalEvent>> GetCurrentPatientEventsAsync(
        int lookbackDays = 730,
        CancellationToken cancellationToken = default)
    {
        var result = await _service.GetMedicalRecord(cancellationToken);
        // A failed call or a blank record returns an empty list instead of reaching the parser.
        if (!result.IsSuccess || string.IsNullOrWhiteSpace(result.Value))
            return Array.Empty<EhrClinicalEvent>();

        return AltatecMedicalRecordEvents.Parse(result.Value, lookbackDays);
    }
}
