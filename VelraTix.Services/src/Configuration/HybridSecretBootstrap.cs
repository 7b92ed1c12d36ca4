using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Configuration;

/// <summary>
/// Bootstrap class for loading secrets using hybrid strategy.
/// </summary>
public class HybridSecretBootstrap
{
    private readonly IHybridSecretService _hybridSecretService;
    private readonly ILogger<HybridSecretBootstrap> _logger;

    public HybridSecretBootstrap(
        IHybridSecretService hybridSecretService,
        ILogger<HybridSecretBootstrap> logger)
    {
        _hybridSecretService = hybridSecretService;
        _logger = logger;
    }

    /// <summary>
    /// Loads all secrets from hybrid source (Azure with SQLite fallback).
    /// </summary>
    /// <param name="requiredSecrets">List of secret keys to load.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Dictionary of loaded secrets.</returns>
    public async Task<Dictionary<string, string>> LoadSecretsAsync(
        IEnumerable<string> requiredSecrets,
        CancellationToken cancellationToken = default)
    {
        // The sequence is materialised once so that the count, the fetch and the missing-key check
        // all see the same keys, even when the caller passes a one-shot or lazily computed
        // sequence.
        var secretsList = requiredSecrets.ToList();
        _logger.LogInformation(
            "[HybridSecretBootstrap] Loading {Count} secrets from hybrid source",
            secretsList.Count);

        try
        {
            // Check Azure availability first
            var azureAvailable = await _hybridSecretService.IsAzureAvailableAsync();

            // Availability is only logged here; the fallback to the local cache is left to the
            // hybrid service, so this check never changes which source is used.
            if (azureAvailable)
            {
                _logger.LogInformation("[HybridSecretBootstrap] Azure Key Vault is available");
            }
            else
            {
                _logger.LogWarning("[HybridSecretBootstrap] Azure Key Vault unavailable, using SQLite cache");
            }

            // Load secrets
            var secrets = await _hybridSecretService.GetSecretsAsync(secretsList, cancellationToken);

            // Convert to Dictionary<string, string> and filter out empty values
            var result = secrets
                .Where(kvp => !string.IsNullOrEmpty(kvp.Value))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            // Log which secrets are missing
            var missingSecrets = secretsList.Except(result.Keys).ToList();
            // Empty or null values were dropped above, so a key that resolved to an empty string
            // is reported as missing here as well. For example, 5 requested keys with 1 empty and
            // 1 absent logs 2 warnings and 3/5 loaded.
            if (missingSecrets.Any())
            {
                foreach (var missingKey in missingSecrets)
                {
                    _logger.LogWarning(
                        "[HybridSecretBootstrap] Secret {Key} not found in any source",
                        missingKey);
                }
            }

            _logger.LogInformation(
                "[HybridSecretBootstrap] Successfully loaded {Loaded}/{Total} secrets",
                result.Count,
                secretsList.Count);

            return result;
        }
        catch (Exception ex)
        {
            // Any failure, including cancellation, yields an empty dictionary instead of an
            // exception, so callers must treat a missing key as possible and cannot tell a total
            // failure from a vault that holds no secrets.
            _logger.LogError(ex, "[HybridSecretBootstrap] Failed to load secrets");

            // Return empty dictionary on failure - better than crashing
            return new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// Synchronizes all secrets from Azure to SQLite cache.
    /// </summary>
    /// <param name="secretKeys">List of secret keys to sync.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    public async Task InitialSyncAsync(
        IEnumerable<string> secretKeys,
        CancellationToken cancellationToken = default)
    {
        var keysList = secretKeys.ToList();
        _logger.LogInformation(
            "[HybridSecretBootstrap] Starting initial sync of {Count} secrets from Azure",
            keysList.Count);

        var synced = 0;
        var failed = 0;

        // Keys are refreshed one at a time, and a failure on one key is counted and logged without
        // stopping the rest, so one bad key never blocks the others.
        foreach (var key in keysList)
        {
            try
            {
                await _hybridSecretService.RefreshSecretAsync(key, cancellationToken);
                synced++;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex,
                    "[HybridSecretBootstrap] Failed to sync {Key}",
                    key);
                failed++;
            }
        }

        _logger.LogInformation(
            "[HybridSecretBootstrap] Initial sync complete: {Synced} synced, {Failed} failed",
            synced,
            failed);
    }

    /// <summary>
    /// Checks if secrets came from Azure or cache.
    /// Useful for diagnostics.
    /// </summary>
    /// <param name="secretKeys">List of secret keys to check.</param>
    /// <returns>Dictionary indicating source for each secret.</returns>
    public async Task<Dictionary<string, SecretSource>> GetSecretSourcesAsync(
        IEnumerable<string> secretKeys)
    {
        var sources = new Dictionary<string, SecretSource>();

        // A key whose lookup throws is recorded as NotFound, so the result always holds one entry
        // per distinct key, and a duplicate key keeps only its last result.
        foreach (var key in secretKeys)
        {
            try
            {
                var source = await _hybridSecretService.GetSecretSourceAsync(key);
                sources[key] = source;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex,
                    "[HybridSecretBootstrap] Error checking source for {Key}",
                    key);
                sources[key] = SecretSource.NotFound;
            }
        }

        return sources;
    }
}
