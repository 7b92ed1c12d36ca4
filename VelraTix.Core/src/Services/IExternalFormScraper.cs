/*
 * Async contract that scrapes the form at a URL and can be cancelled.
 */
using System.Threading.Tasks;

namespace VelraTix.Core.Services
{
    public interface IExternalFormScraper
    {
        Task<FormScraperResult> ScrapeFormAsync(string url, System.Threading.CancellationToken cancellationToken = default);
    }
}
