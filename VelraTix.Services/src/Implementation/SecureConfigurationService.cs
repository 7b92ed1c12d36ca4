/*
 * Stores configuration values as database rows, optionally protected with machine-scoped DPAPI and
 * saved as Base64 text. Every query is limited to rows whose environment is the fixed "Production"
 * value or null. Reads prefer the Production row, while writes, deletes and re-encryption touch
 * only Production rows. Reads fall back to environment variables and then App.config appSettings,
 * and turn errors into null or false, whereas writes log and rethrow. Encrypted values are
 * decrypted on read, so a value can only be read back on the machine that wrote it.
 */
using System.Security.Cryptography;
using System.Text;
using VelraTix.Core.Models.Settings;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Service implementation for secure configuration management.
/// Uses Windows Data Protection API (DPAPI) for encryption.
/// </summary>
public class SecureConfigurationService : ISecureConfigurationService
{
    /// <summary>
    /// Each public method creates and disposes its own context from this factory, so no tracked
    /// entities are shared between calls.
    /// </summary>
    private readonly IDbContextFactory<VelraTixDbContext> _contextFactory;
    private readonly ILogger<SecureConfigurationService> _logger;

    // Configuration environment (Development, Staging, Production)
    private readonly string _environment;

    public SecureConfigurationService(
        IDbContextFactory<VelraTixDbContext> contextFactory,
        ILogger<SecureConfigurationService> logger)
    {
        _contextFactory = contextFactory;
        _logger = logger;
        // Fixed here, so every query below matches only "Production" rows or rows with a null
        // environment.
        _environment = "Production";
    }

    /// <summary>
    /// Retrieves and decrypts a configuration value.
    /// </summary>
    /// <param name="key">Configuration key</param>
    /// <returns>Decrypted value, or null if not found</returns>
    public async Task<string?> GetValueAsync(string key)
    {
        try
        {
            using var context = _contextFactory.CreateDbContext();

            // Rows for the current environment sort as 0 and null-environment rows as 1, so when a
            // key has both, the "Production" row wins and the shared row acts as a default.
            var config = await context.Set<SecureConfiguration>()
                .Where(c => c.Key == key && (c.Environment == _environment || c.Environment == null))
                .OrderBy(c => c.Environment == null ? 1 : 0)
                .FirstOrDefaultAsync();

            // A matching row ends the search even if its value is null or empty, so environment
            // variables and App.config are consulted only when no row exists.
            if (config != null)
            {
                if (config.IsEncrypted && !string.IsNullOrEmpty(config.EncryptedValue))
                {
                    return DecryptValue(config.EncryptedValue);
                }
                // Unencrypted rows hold plain text in EncryptedValue; an encrypted row with an
                // empty value also lands here and returns that empty or null value.
                return config.EncryptedValue;
            }

            // Colons map to double underscores, so "Db:Conn" is looked up as "Db__Conn"; an empty
            // variable is treated as absent.
            var envValue = Environment.GetEnvironmentVariable(key.Replace(":", "__"));
            if (!string.IsNullOrEmpty(envValue))
            {
                _logger.LogDebug("[SecureConfigurationService] Found {Key} in environment variables", key);
                return envValue;
            }

            var appConfigValue = System.Configuration.ConfigurationManager.AppSettings[key];
            if (!string.IsNullOrEmpty(appConfigValue))
            {
                _logger.LogDebug("[SecureConfigurationService] Found {Key} in App.config", key);
                return appConfigValue;
            }

            _logger.LogWarning("[SecureConfigurationService] Configuration key {Key} not found", key);
            return null;
        }
        catch (Exception ex)
        {
            // Decryption failures arrive here as InvalidOperationException, so a corrupt value or
            // one written on another machine reads as null rather than throwing.
            _logger.LogError(ex, "[SecureConfigurationService] Error getting value for {Key}", key);
            return null;
        }
    }

    /// <summary>
    /// Encrypts and stores a configuration value.
    /// </summary>
    /// <param name="key">Configuration key</param>
    /// <param name="value">Plain text value</param>
    /// <param name="encrypt">Whether to encrypt the value</param>
    /// <param name="description">Optional description</param>
    public async Task SetValueAsync(string key, string value, bool encrypt = true, string? description = null)
    {
        try
        {
            using var context = _contextFactory.CreateDbContext();

            // Check if configuration exists
            var config = await context.Set<SecureConfiguration>()
                .FirstOrDefaultAsync(c => c.Key == key && c.Environment == _environment);

            // Encryption runs before the insert-or-update choice, so a DPAPI failure throws before
            // anything is added or saved.
            string encryptedValue = encrypt ? EncryptValue(value) : value;

            // The lookup matches the environment exactly, so a null-environment row is never
            // updated; a new "Production" row is added beside it and then shadows it in
            // GetValueAsync.
            if (config == null)
            {
                // Create new configuration
                config = new SecureConfiguration
                {
                    Key = key,
                    EncryptedValue = encryptedValue,
                    IsEncrypted = encrypt,
                    Description = description,
                    Environment = _environment
                };
                context.Set<SecureConfiguration>().Add(config);
            }
            else
            {
                // Update existing configuration
                config.EncryptedValue = encryptedValue;
                config.IsEncrypted = encrypt;
                // A null description keeps the stored one, so updates without a description do not
                // clear it.
                if (description != null)
                {
                    config.Description = description;
                }
            }

            await context.SaveChangesAsync();

            _logger.LogInformation("[SecureConfigurationService] Saved configuration {Key} (encrypted: {Encrypted})", key, encrypt);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Error setting value for {Key}", key);
            // Unlike the read methods, write failures propagate to the caller after logging.
            throw;
        }
    }

    /// <summary>
    /// Deletes a configuration value.
    /// </summary>
    /// <param name="key">Configuration key</param>
    public async Task DeleteValueAsync(string key)
    {
        try
        {
            using var context = _contextFactory.CreateDbContext();

            var config = await context.Set<SecureConfiguration>()
                .FirstOrDefaultAsync(c => c.Key == key && c.Environment == _environment);

            // A missing key is a silent no-op. Only the "Production" row is removed, so a
            // null-environment row for the same key remains and GetValueAsync then returns it.
            if (config != null)
            {
                context.Set<SecureConfiguration>().Remove(config);
                await context.SaveChangesAsync();

                _logger.LogInformation("[SecureConfigurationService] Deleted configuration {Key}", key);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Error deleting {Key}", key);
            throw;
        }
    }

    /// <summary>
    /// Checks if a configuration value exists.
    /// </summary>
    /// <param name="key">Configuration key</param>
    /// <returns>True if exists, false otherwise</returns>
    public async Task<bool> ExistsAsync(string key)
    {
        try
        {
            using var context = _contextFactory.CreateDbContext();
            // Only database rows count, so this can return false for a key that GetValueAsync
            // would still resolve from an environment variable or App.config.
            return await context.Set<SecureConfiguration>()
                .AnyAsync(c => c.Key == key && (c.Environment == _environment || c.Environment == null));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Error checking existence of {Key}", key);
            return false;
        }
    }

    /// <summary>
    /// Migrates configuration from App.config to database.
    /// </summary>
    /// <param name="key">Configuration key to migrate</param>
    /// <param name="encrypt">Whether to encrypt during migration</param>
    public async Task MigrateFromAppConfigAsync(string key, bool encrypt = true)
    {
        try
        {
            var appConfigValue = System.Configuration.ConfigurationManager.AppSettings[key];
            // A missing or empty appSettings entry leaves the database untouched.
            if (string.IsNullOrEmpty(appConfigValue))
            {
                _logger.LogWarning("[SecureConfigurationService] Key {Key} not found in App.config", key);
                return;
            }

            // The description passed here is non-null, so it overwrites any existing description
            // on the row.
            await SetValueAsync(key, appConfigValue, encrypt, "Migrated from App.config");
            
            _logger.LogInformation("[SecureConfigurationService] Migrated {Key} from App.config", key);
        }
        catch (Exception ex)
        {
            // SetValueAsync logs its own failure before rethrowing, so a database error is logged
            // both there and here.
            _logger.LogError(ex, "[SecureConfigurationService] Error migrating {Key}", key);
            throw;
        }
    }

    /// <summary>
    /// Gets all configuration key names.
    /// </summary>
    /// <returns>List of configuration keys</returns>
    public async Task<List<string>> GetAllKeysAsync()
    {
        try
        {
            using var context = _contextFactory.CreateDbContext();
            // Keys are not de-duplicated: a key with both a "Production" row and a
            // null-environment row appears twice.
            return await context.Set<SecureConfiguration>()
                .Where(c => c.Environment == _environment || c.Environment == null)
                .Select(c => c.Key)
                .ToListAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Error getting all keys");
            return new List<string>();
        }
    }

    /// <summary>
    /// Re-encrypts all values with current environment settings (for rotation scenarios).
    /// </summary>
    public async Task ReEncryptAllAsync()
    {
        try
        {
            using var context = _contextFactory.CreateDbContext();

            // Null-environment rows are not loaded, so their values keep their existing
            // protection.
            var encryptedConfigs = await context.Set<SecureConfiguration>()
                .Where(c => c.IsEncrypted && c.Environment == _environment)
                .ToListAsync();

            foreach (var config in encryptedConfigs)
            {
                if (!string.IsNullOrEmpty(config.EncryptedValue))
                {
                    // Decrypt with current key, re-encrypt with same method
                    var decrypted = DecryptValue(config.EncryptedValue);
                    config.EncryptedValue = EncryptValue(decrypted);
                }
            }

            // A single save after the loop means a decryption failure on any row throws before
            // saving, leaving every row unchanged.
            await context.SaveChangesAsync();

            // The count includes loaded rows that were skipped for having an empty value.
            _logger.LogInformation("[SecureConfigurationService] Re-encrypted {Count} configuration values", encryptedConfigs.Count);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Error re-encrypting values");
            throw;
        }
    }

    #region Encryption Methods

    /// <summary>
    /// Encrypts a string value using Windows DPAPI.
    /// </summary>
    /// <param name="plainText">Plain text to encrypt</param>
    /// <returns>Base64-encoded encrypted string</returns>
    private string EncryptValue(string plainText)
    {
        try
        {
            var data = Encoding.UTF8.GetBytes(plainText);
            // With no extra entropy and LocalMachine scope, the result can be decrypted by any
            // account on this machine but not on another machine.
            var encrypted = ProtectedData.Protect(data, null, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(encrypted);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Encryption failed");
            // Wrapping gives callers one exception type; a null plainText also ends here through
            // the ArgumentNullException from GetBytes.
            throw new InvalidOperationException("Failed to encrypt configuration value", ex);
        }
    }

    /// <summary>
    /// Decrypts a Base64-encoded string using Windows DPAPI.
    /// </summary>
    /// <param name="encryptedText">Base64-encoded encrypted string</param>
    /// <returns>Decrypted plain text</returns>
    private string DecryptValue(string encryptedText)
    {
        try
        {
            // Text that is not valid Base64 throws FormatException here, which the catch below
            // wraps the same way as a DPAPI failure.
            var encrypted = Convert.FromBase64String(encryptedText);
            var decrypted = ProtectedData.Unprotect(encrypted, null, DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(decrypted);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SecureConfigurationService] Decryption failed");
            throw new InvalidOperationException("Failed to decrypt configuration value", ex);
        }
    }

    #endregion
}
