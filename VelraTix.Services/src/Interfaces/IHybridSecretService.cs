namespace VelraTix.Services.Interfaces;

/// <summary>
/// Hybrid secret management service that combines Azure Key Vault and SQLite storage.
/// Provides automatic fallback: Azure Key Vault → SQLite cache → null.
/// </summary>
public interface IHybridSecretService
{
    /// <summary>
    /// Gets a secret value using hybrid strategy.
    /// </summary>
    /// <param name="key">Secret name.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Secret value or null if not found.</returns>
    Task<string?> GetSecretAsync(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets multiple secrets in parallel.
    /// </summary>
    /// <param name="keys">List of secret names.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Dictionary of secret name to value. Missing secrets are excluded.</returns>
    Task<Dictionary<string, string>> GetSecretsAsync(
        IEnumerable<string> keys,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Forces a refresh of all secrets from Azure.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token.</param>
    Task RefreshFromAzureAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Refreshes a specific secret from Azure, bypassing cache.
    /// </summary>
    /// <param name="key">Secret name.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    Task RefreshSecretAsync(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Checks where a secret was retrieved from (Azure or Cache).
    /// </summary>
    /// <param name="key">Secret name.</param>
    /// <returns>Source of the secret.</returns>
    Task<SecretSource> GetSecretSourceAsync(string key);

    /// <summary>
    /// Checks if Azure Key Vault is available and configured.
    /// </summary>
    Task<bool> IsAzureAvailableAsync();
}
