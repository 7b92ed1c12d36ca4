namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for interacting with Azure Key Vault.
/// </summary>
public interface IAzureKeyVaultService
{
    /// <summary>
    /// Gets a secret value from Azure Key Vault.
    /// </summary>
    /// <param name="secretName">Name of the secret (use hyphens, not underscores).</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Secret value or null if not found.</returns>
    Task<string?> GetSecretAsync(string secretName, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets multiple secrets in parallel.
    /// </summary>
    /// <param name="secretNames">List of secret names to fetch.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Dictionary of secret name to value. Missing secrets are excluded.</returns>
    Task<Dictionary<string, string>> GetSecretsAsync(
        IEnumerable<string> secretNames,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Checks if Azure Key Vault is available.
    /// </summary>
    Task<bool> IsAvailableAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the Key Vault URI.
    /// </summary>
    string KeyVaultUri { get; }
}
