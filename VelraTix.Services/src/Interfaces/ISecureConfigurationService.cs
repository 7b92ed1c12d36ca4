using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Provides secure storage for sensitive configuration values using encrypted SQLite storage.
/// Supports encryption using DPAPI (Windows) or secure key store (MAUI).
/// </summary>
public interface ISecureConfigurationService
{
    /// <summary>
    /// Gets a configuration value from secure storage.
    /// Returns null if the key doesn't exist or storage is not available.
    /// </summary>
    Task<string?> GetValueAsync(string key);

    /// <summary>
    /// Sets a configuration value in secure storage.
    /// Encrypts the value if platform-specific encryption is available.
    /// </summary>
    Task SetValueAsync(string key, string value, bool encrypt = true, string? description = null);

    /// <summary>
    /// Deletes a configuration value from secure storage.
    /// </summary>
    Task DeleteValueAsync(string key);

    /// <summary>
    /// Checks if a configuration value exists in secure storage.
    /// </summary>
    Task<bool> ExistsAsync(string key);

    /// <summary>
    /// Migrates sensitive configuration keys from app.config to secure storage.
    /// </summary>
    Task MigrateFromAppConfigAsync(string key, bool encrypt = true);

    /// <summary>
    /// Gets all configuration keys stored in secure storage.
    /// Useful for audit and cleanup operations.
    /// </summary>
    Task<List<string>> GetAllKeysAsync();

    /// <summary>
    /// Re-encrypt all stored configuration values using the current encryption service.
    /// This is useful when the encryption service changes or after schema migrations.
    /// </summary>
    Task ReEncryptAllAsync();
}
