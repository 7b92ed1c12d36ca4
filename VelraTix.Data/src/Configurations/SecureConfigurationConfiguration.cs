using VelraTix.Core.Models.Settings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations;

/// <summary>
/// Entity Framework Core configuration for SecureConfiguration entity.
/// </summary>
public class SecureConfigurationConfiguration : IEntityTypeConfiguration<SecureConfiguration>
{
    /// <summary>
    /// Only the composite Key plus Environment index is unique, so one key can hold a value per
    /// environment as well as a shared row whose Environment is null.
    /// </summary>
    public void Configure(EntityTypeBuilder<SecureConfiguration> builder)
    {
        builder.ToTable("secure_configuration");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Key)
            .IsRequired()
            .HasMaxLength(255);

        // EncryptedValue may be null, so a key can exist with no stored value.
        builder.Property(x => x.EncryptedValue)
            .IsRequired(false);

        // Rows inserted without IsEncrypted get true from the database, so a plain-text value must
        // set it to false explicitly.
        builder.Property(x => x.IsEncrypted)
            .IsRequired()
            .HasDefaultValue(true);

        builder.Property(x => x.Description)
            .HasMaxLength(500);

        builder.Property(x => x.Environment)
            .HasMaxLength(50);

        // Index on Key
        builder.HasIndex(x => x.Key);

        // Composite unique constraint on Key + Environment
        builder.HasIndex(x => new { x.Key, x.Environment })
            .IsUnique();
    }
}
