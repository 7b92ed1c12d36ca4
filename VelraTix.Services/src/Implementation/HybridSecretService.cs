using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Reads secrets from Azure Key Vault, keeping each one it reads in the encrypted SQLite store so
/// the store can answer when the vault cannot.
/// </summary>
public class HybridSecretService : IHybridSecretService
{
    private readonly IAzureKeyVaultService _azureKeyVaultService;
    private readonly ISecureConfigurationService _secureConfigurationService;
    private readonly ILogger<HybridSecretService> _logger;

    public HybridSecretService(
        IAzureKeyVaultService azureKeyVaultService,
        ISecureConfigurationService secureConfigurationService,
        ILogger<HybridSecretService> logger)
    {
        _azureKeyVaultService = azureKeyVaultService;
        _secureConfigurationService = secureConfigurationService;
        _logger = logger;
    }

    public async Task<string?> GetSecretAsync(string key, CancellationToken cancellationToken = default)
    {
        var fromAzure = await ReadFromAzureAsync(key, cancellationToken);
        if (!string.IsNullOrEmpty(fromAzure))
        {
            await _secureConfigurationService.SetValueAsync(key, fromAzure, encrypt: true, description: "Azure Key Vault");
            return fromAzure;
        }

        var cached = await _secureConfigurationService.GetValueAsync(key);
        if (string.IsNullOrEmpty(cached))
        {
            _logger.LogWarning("[HybridSecretService] Secret {Key} not found in Azure Key Vault or the local cache", key);
            return null;
        }

        _logger.LogInformation("[HybridSecretService] Secret {Key} served from the local cache", key);
        return cached;
    }

    public async Task<Dictionary<string, string>> GetSecretsAsync(IEnumerable<string> keys, CancellationToken cancellationToken = default)
    {
        var distinctKeys = keys.Distinct().ToList();
        var values = await Task.WhenAll(distinctKeys.Select(key => GetSecretAsync(key, cancellationToken)));

        var result = new Dictionary<string, string>();
        for (var i = 0; i < distinctKeys.Count; i++)
        {
            if (values[i] != null)
            {
                result[distinctKeys[i]] = values[i]!;
            }
        }

        return result;
    }

    public async Task RefreshFromAzureAsync(CancellationToken cancellationToken = default)
    {
        foreach (var key in await _secureConfigurationService.GetAllKeysAsync())
        {
            await RefreshSecretAsync(key, cancellationToken);
        }
    }

    public async Task RefreshSecretAsync(string key, CancellationToken cancellationToken = default)
    {
        var fromAzure = await _azureKeyVaultService.GetSecretAsync(key, cancellationToken);
        if (string.IsNullOrEmpty(fromAzure))
        {
            throw new InvalidOperationException($"Secret {key} is not available from Azure Key Vault");
        }

        await _secureConfigurationService.SetValueAsync(key, fromAzure, encrypt: true, description: "Azure Key Vault");
    }

    public async Task<SecretSource> GetSecretSourceAsync(string key)
    {
        if (!string.IsNullOrEmpty(await ReadFromAzureAsync(key, CancellationToken.None)))
        {
            return SecretSource.AzureKeyVault;
        }

        return await _secureConfigurationService.ExistsAsync(key) ? SecretSource.SqliteCache : SecretSource.NotFound;
    }

    public Task<bool> IsAzureAvailableAsync() => _azureKeyVaultService.IsAvailableAsync();

    /// <summary>Vault failures read as "not there", so the cache can answer.</summary>
    private async Task<string?> ReadFromAzureAsync(string key, CancellationToken cancellationToken)
    {
        try
        {
            return await _azureKeyVaultService.GetSecretAsync(key, cancellationToken);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logger.LogWarning(ex, "[HybridSecretService] Azure Key Vault read failed for {Key}", key);
            return null;
        }
    }
}
