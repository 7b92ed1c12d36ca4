using System.Collections.Generic;
using System.Threading.Tasks;
using VelraTix.Core.Models;

namespace VelraTix.Providers.Interfaces
{
    /// <summary>
    /// NHS Health Check records of a patient, keyed by NHS number.
    /// </summary>
    public interface IHealthCheckProvider
    {
        Task<bool> DeleteHealthCheck(string nhsNumber, string id = "");
        Task<HealthCheckItem> GetHealthCheck(string nhsNumber);
        Task<List<HealthCheckActivity>> GetHealthCheckActivity(string nhsNumber);
        Task<string> SaveHealthCheck(HealthCheckItem healthcheck);
    }
}
