using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Common;
using VelraTix.Core.Models.Ehr;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Contracts;

/// <summary>Read-only retrieval of the current patient's clinical events.</summary>
public interface IAltatecClinicalRecordReader
{
    /// <summary>
    /// Current patient's clinical events over the given lookback period.
    /// </summary>
    Task<IReadOnlyList<EhrClinicalEvent>> GetCurrentPatientEventsAsync(int lookbackDays = 730, CancellationToken cancellationToken = default);
}
