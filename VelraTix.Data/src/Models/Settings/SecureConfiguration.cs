using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models.Settings;

/// <summary>
/// A configuration value kept in the local store, encrypted unless IsEncrypted is false.
/// </summary>
public class SecureConfiguration : EntityBase
{
    [Column("key")]
    public string Key { get; set; } = string.Empty;

    [Column("encrypted_value")]
    public string EncryptedValue { get; set; }

    [Column("is_encrypted")]
    public bool IsEncrypted { get; set; } = true;

    [Column("description")]
    public string Description { get; set; }

    /// <summary>
    /// Null means the value applies to every environment.
    /// </summary>
    [Column("environment")]
    public string Environment { get; set; }
}
