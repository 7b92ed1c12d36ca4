using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using Microsoft.Extensions.Logging;

namespace VelraTix.ConsultationManager.Implementation;

public class ConsultationManager : IConsultationManager
{
    private readonly object _gate = new();
    private readonly ILogger<ConsultationManager> _logger;
    private ConsultationObject _summary;

    public ConsultationManager(ILogger<ConsultationManager> logger)
    {
        _logger = logger;
    }

    public ClinicalSystem System { get; set; }

    public ConsultationObject GetSummary()
    {
        lock (_gate) return _summary ?? new ConsultationObject();
    }

    public void UpdateSummary(ConsultationObject summary)
    {
        lock (_gate) _summary = summary;
        _logger?.LogInformation("[ConsultationManager::UpdateSummary] Summary held for {System}", System);
    }

    public void DeleteSummary()
    {
        lock (_gate) _summary = null;
        _logger?.LogInformation("[ConsultationManager::DeleteSummary] Summary deleted");
    }
}
