using System.Configuration;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VelraTix.SessionManager.Implementation;

public class ClinicalManager : IClinicalManager
{
    private readonly object _gate = new();
    private readonly List<IApiService> _services;
    private readonly IServiceProvider _provider;
    private readonly ILogger<ClinicalManager> _logger;
    private IApiService _current;

    /// <summary>
    /// The first registered service is current unless the command line names another system.
    /// </summary>
    public ClinicalManager(IEnumerable<IApiService> services, IServiceProvider provider, ILogger<ClinicalManager> logger, CommandLineArgs? args)
    {
        _services = services?.Where(s => s != null).ToList() ?? new List<IApiService>();
        _provider = provider;
        _logger = logger;
        _current = (args?.ClinicalSystem is { } requested ? GetService(requested) : null) ?? _services.FirstOrDefault();
        _logger?.LogInformation("[ClinicalManager] {Count} clinical services; current {System}", _services.Count, ClinicalSystem);
    }

    public event EventHandler<ClinicalSystem> ServiceChanged;

    public IApiService CurrentService { get { lock (_gate) return _current; } }

    public ClinicalSystem ClinicalSystem => CurrentService?.ClinicalSystem ?? ClinicalSystem.None;

    public IEnumerable<ClinicalSystem> AvailableSystems => _services.Select(s => s.ClinicalSystem).Distinct().ToList();

    public string SystmOneApiKey => ConfigurationManager.AppSettings["SystmOne.ApiKey"];

    public IApiService GetService(ClinicalSystem system) => _services.FirstOrDefault(s => s.ClinicalSystem == system);

    public bool SwitchService(ClinicalSystem system)
    {
        var service = GetService(system);
        if (service == null)
        {
            _logger?.LogWarning("[ClinicalManager::SwitchService] No service registered for {System}", system);
            return false;
        }
        lock (_gate)
        {
            if (ReferenceEquals(_current, service)) return true;
            _current = service;
        }
        _logger?.LogInformation("[ClinicalManager::SwitchService] Switched to {System}", system);
        ServiceChanged?.Invoke(this, system);
        return true;
    }

    public async Task<bool> Fileback(FilebackRequest request, ClinicalSystem? system = null, CancellationToken cancellationToken = default)
    {
        var service = system is { } named ? GetService(named) : CurrentService;
        if (service == null)
        {
            _logger?.LogWarning("[ClinicalManager::Fileback] No service for {System}", system?.ToString() ?? "current system");
            return false;
        }
        return await service.FileBack(request, cancellationToken);
    }

    public string TryGetSystmOneDeviceIdForOrg(string organisationName)
    {
        if (string.IsNullOrWhiteSpace(organisationName)) return null;
        var session = _provider?.GetService<ISessionManager>();
        var organization = session?.OrganizationFor(ClinicalSystem.SystmOne);
        return organization != null && string.Equals(organization.Name?.Trim(), organisationName.Trim(), StringComparison.OrdinalIgnoreCase)
            ? session.DeviceIdFor(ClinicalSystem.SystmOne)
            : null;
    }
}
