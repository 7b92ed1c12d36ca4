using Azure.Identity;
using Azure.Security.KeyVault.Secrets;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// Service for retrieving secrets from Azure Key Vault
    /// </summary>
    public class AzureKeyVaultService : IAzureKeyVaultService
    {
        /// <summary>
        /// This stays null when no URI is set or when construction throws, for example on a
        /// malformed URI. Every public method checks it first.
        /// </summary>
        private readonly SecretClient? _secretClient;
        private readonly ILogger<AzureKeyVaultService> _logger;
        private readonly string? _keyVaultUri;
        
        /// <summary>
        /// Gets the configured Key Vault URI
        /// </summary>
        public string? KeyVaultUri => _keyVaultUri;

        public AzureKeyVaultService(
            ILogger<AzureKeyVaultService> logger, 
            string? keyVaultUri = null)
        {
            _logger = logger;
            // An explicit argument wins over the environment variable. Only null falls back, so an
            // empty string argument leaves the service without a client.
            _keyVaultUri = keyVaultUri ?? Environment.GetEnvironmentVariable("AZURE_KEY_VAULT_URI");
            
            if (string.IsNullOrEmpty(_keyVaultUri))
            {
                _logger.LogWarning("[AzureKeyVaultService] No Key Vault URI configured. Service will be unavailable.");
                return;
            }

            try
            {
                // Use DefaultAzureCredential which supports:
                // - Managed Identity (in Azure)
                // - Visual Studio authentication
                // - Azure CLI authentication
                // - Environment variables
                var credential = new DefaultAzureCredential(new DefaultAzureCredentialOptions
                {
                    ExcludeVisualStudioCredential = false,
                    ExcludeVisualStudioCodeCredential = false,
                    ExcludeAzureCliCredential = false,
                    ExcludeAzurePowerShellCredential = false,
                    ExcludeInteractiveBrowserCredential = true, // Don't prompt for interactive login
                    ExcludeManagedIdentityCredential = false
                });

                _secretClient = new SecretClient(new Uri(_keyVaultUri), credential);
                
                _logger.LogInformation(
                    "[AzureKeyVaultService] Initialized with Key Vault: {KeyVaultUri}",
                    _keyVaultUri);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, 
                    "[AzureKeyVaultService] Failed to initialize Key Vault client for {KeyVaultUri}",
                    _keyVaultUri);
            }
        }

        public async Task<string?> GetSecretAsync(string secretName, CancellationToken cancellationToken = default)
        {
            if (_secretClient == null)
            {
                _logger.LogWarning("[AzureKeyVaultService] Client not initialized, cannot retrieve {SecretName}", secretName);
                return null;
            }

            try
            {
                // Normalize secret name for Azure Key Vault (only alphanumeric and hyphens)
                var normalizedName = NormalizeSecretName(secretName);
                
                _logger.LogDebug("[AzureKeyVaultService] Retrieving secret: {SecretName} (normalized: {NormalizedName})", 
                    secretName, normalizedName);

                var response = await _secretClient.GetSecretAsync(normalizedName, cancellationToken: cancellationToken);

                _logger.LogInformation("[AzureKeyVaultService] Successfully retrieved secret: {SecretName}", secretName);
                // This is the secret's string value, not the KeyVaultSecret wrapper around it.
                return response.Value.Value;
            }
            catch (Azure.RequestFailedException ex) when (ex.Status == 404)
            {
                // A missing secret and any other failure both return null, so callers cannot tell
                // them apart from the result alone.
                _logger.LogWarning("[AzureKeyVaultService] Secret not found: {SecretName}", secretName);
                return null;
            }
            catch (OperationCanceledException)
            {
                _logger.LogWarning("[AzureKeyVaultService] Request timeout for secret: {SecretName}", secretName);
                // Cancellation is rethrown rather than mapped to null, so callers can tell a
                // cancelled or timed-out request from a missing secret.
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[AzureKeyVaultService] Error retrieving secret: {SecretName}", secretName);
                return null;
            }
        }

        public async Task<Dictionary<string, string?>> GetSecretsAsync(IEnumerable<string> secretNames, CancellationToken cancellationToken = default)
        {
            var results = new Dictionary<string, string?>();
            
            if (_secretClient == null)
            {
                _logger.LogWarning("[AzureKeyVaultService] Client not initialized, cannot retrieve secrets");
                return results;
            }

            // Fetch secrets in parallel for better performance
            var tasks = secretNames.Select(async name =>
            {
                var value = await GetSecretAsync(name, cancellationToken);
                return (name, value);
            });

            try
            {
                // GetSecretAsync turns most failures into null, but it rethrows cancellation. If
                // any fetch is cancelled, WhenAll throws, the loop below never runs, and the
                // cancellation propagates to the caller.
                var secrets = await Task.WhenAll(tasks);
                foreach (var (name, value) in secrets)
                {
                    // Keys are the names as given, not the normalized ones. A duplicate name is
                    // fetched twice and its last result wins.
                    results[name] = value;
                }
                
                _logger.LogInformation("[AzureKeyVaultService] Retrieved {Count} secrets in parallel", results.Count);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                _logger.LogError(ex, "[AzureKeyVaultService] Error retrieving multiple secrets");
            }

            return results;
        }

        public async Task<bool> IsAvailableAsync(CancellationToken cancellationToken = default)
        {
            if (_secretClient == null)
            {
                return false;
            }

            try
            {
                // Try a harmless operation to check connectivity with timeout
                using var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                // The linked source cancels on the caller's token or after 2 seconds, whichever
                // comes first. Both cases land in the OperationCanceledException handler and
                // return false.
                cts.CancelAfter(TimeSpan.FromSeconds(2)); // 2 second timeout for health check

                // Reading the first page is enough to prove access. An empty vault finishes the
                // loop without error and still counts as available.
                await foreach (var secretProperty in _secretClient.GetPropertiesOfSecretsAsync(cts.Token))
                {
                    // Just check if we can enumerate, don't load all secrets
                    break;
                }

                return true;
            }
            catch (OperationCanceledException)
            {
                _logger.LogWarning("[AzureKeyVaultService] Health check timeout");
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[AzureKeyVaultService] Health check failed");
                return false;
            }
        }

        /// <summary>
        /// Normalizes secret names for Azure Key Vault
        /// Azure requires: alphanumeric and hyphens only, must start with a letter
        /// </summary>
        private static string NormalizeSecretName(string key)
        {
            // Replace colons, dots, underscores and spaces with hyphens
            var normalized = key
                .Replace(":", "-")
                .Replace(".", "-")
                .Replace("_", "-")
                .Replace(" ", "-");

            // Remove any other invalid characters
            normalized = new string(normalized.Where(c => char.IsLetterOrDigit(c) || c == '-').ToArray());

            // Ensure doesn't start or end with hyphen
            normalized = normalized.Trim('-');

            // For example, "Db:Conn_String.v1" becomes "Db-Conn-String-v1". Repeated separators
            // stay as repeated hyphens, so "a::b" becomes "a--b". IsLetterOrDigit also keeps
            // non-ASCII letters. An empty or all-invalid name gives an empty string.
            return normalized;
        }
    }
}
