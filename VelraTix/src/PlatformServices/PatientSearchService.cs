using Microsoft.Extensions.Logging;
using VelraTix.SessionManager.Interface;

namespace VelraTix.PlatformServices;

/// <summary>
/// Searches the open clinical system for patients by postcode and gender. Only the SystmOne local
/// API offers a search (S1ApiService.PatientSearchAsync); any other system answers no matches.
/// </summary>
public class PatientSearchService
{
    private readonly ILogger<PatientSearchService> _logger;
    private readonly IClinicalManager _clinicalManager;

    public PatientSearchService(ILogger<PatientSearchService> logger, IClinicalManager clinicalManager)
    {
        _logger = logger;
        _clinicalManager = clinicalManager;
    }

    public bool IsRunning { get; private set; }

    public void Start()
    {
        IsRunning = true;
        _logger.LogInformation("[PatientSearchService] Started for {System}", _clinicalManager.ClinicalSystem);
    }

    public async Task<List<PatientSearchResult>> SearchAsync(string postCode, string gender)
    {
        if (!IsRunning)
        {
            _logger.LogWarning("[PatientSearchService] Search requested before Start");
            return new List<PatientSearchResult>();
        }

        if (_clinicalManager.CurrentService is S1ApiService systmOne)
        {
            return await systmOne.PatientSearchAsync(postCode, gender);
        }

        _logger.LogInformation("[PatientSearchService] {System} offers no patient search", _clinicalManager.ClinicalSystem);
        return new List<PatientSearchResult>();
    }
}
