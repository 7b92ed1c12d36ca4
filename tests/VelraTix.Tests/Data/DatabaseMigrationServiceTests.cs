using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Settings;

namespace VelraTix.Tests.Data;

using SystemSettings = VelraTix.Core.Models.SystemSettings;

public sealed class DatabaseMigrationServiceTests : IDisposable
{
    private readonly TempStore _store = new();

    public void Dispose() => _store.Dispose();

    private List<string> Columns(string table) =>
        _store.Query("SELECT name FROM pragma_table_info($t)", ("$t", table));

    [Fact]
    public async Task AnEmptyFolderGetsEveryTableAndColumnOfTheSnapshot()
    {
        await _store.EnsureAsync();

        using var context = _store.Factory.CreateDbContext();
        Assert.False(context.Database.HasPendingModelChanges());
        Assert.Empty(context.Database.GetPendingMigrations());
        var snapshot = context.GetService<IMigrationsAssembly>().ModelSnapshot!.Model;
        var tables = _store.Query("SELECT name FROM sqlite_master WHERE type='table'");
        foreach (var entity in snapshot.GetEntityTypes())
        {
            var table = entity.GetTableName()!;
            Assert.Contains(table, tables);
            var expected = entity.GetProperties()
                .Select(p => p.GetColumnName(StoreObjectIdentifier.Table(table, null)))
                .OrderBy(c => c).ToList();
            Assert.Equal(expected, Columns(table).OrderBy(c => c).ToList());
        }
        // The seeded referral templates come with InitialCreate.
        Assert.Equal(2, await context.ReferralTemplates.CountAsync());
    }

    [Fact]
    public async Task ASecondRunKeepsRowsAndNormalisesTheLegacyAppearance()
    {
        await _store.EnsureAsync();
        using (var context = _store.Factory.CreateDbContext())
        {
            context.SystemSettings.Add(new SystemSettings { WidgetAppearance = SystemSettingsAppearance.PatientSelection, WidgetSize = SystemSettingsSize.Medium });
            context.OrganisationData.Add(new OrganisationData { Name = "Practice", DeviceId = "device-1" });
            await context.SaveChangesAsync();
        }

        await _store.EnsureAsync();

        using var reopened = _store.Factory.CreateDbContext();
        var settings = await reopened.SystemSettings.SingleAsync();
        Assert.Equal(SystemSettingsAppearance.ClinicalSystemOpen, settings.WidgetAppearance);
        Assert.Equal(SystemSettingsSize.Medium, settings.WidgetSize);
        Assert.Equal("Practice", (await reopened.OrganisationData.SingleAsync()).Name);
    }

    [Fact]
    public async Task AHistoryWithoutInitialCreateIsRebuiltKeepingItsRows()
    {
        await _store.EnsureAsync();
        using (var context = _store.Factory.CreateDbContext())
        {
            context.OrganisationData.Add(new OrganisationData { Name = "Practice", DeviceId = "device-1" });
            context.SystemSettings.Add(new SystemSettings { WidgetSize = SystemSettingsSize.Medium, RisingRiskUseStubData = true });
            context.ReferralTemplates.Add(new ReferralTemplate { Name = "Mine", Template = "Dear [Name]" });
            await context.SaveChangesAsync();
        }
        using (var connection = _store.Open())
        using (var command = connection.CreateCommand())
        {
            command.CommandText = "DELETE FROM __EFMigrationsHistory WHERE MigrationId LIKE '%InitialCreate'";
            command.ExecuteNonQuery();
        }

        await _store.EnsureAsync();

        Assert.Single(_store.Query("SELECT MigrationId FROM __EFMigrationsHistory WHERE MigrationId LIKE '%InitialCreate'"));
        using var reopened = _store.Factory.CreateDbContext();
        Assert.Equal("Practice", (await reopened.OrganisationData.SingleAsync()).Name);
        var settings = await reopened.SystemSettings.SingleAsync();
        Assert.Equal(SystemSettingsSize.Medium, settings.WidgetSize);
        Assert.False(settings.RisingRiskUseStubData);
        Assert.Equal(new[] { "Joy Patient Template", "Joy Referral Template", "Mine" },
            (await reopened.ReferralTemplates.Select(t => t.Name).ToListAsync()).Order());
    }

    [Fact]
    public async Task AColumnMissingFromAnUpToDateDatabaseIsAddedBack()
    {
        await _store.EnsureAsync();
        using (var connection = _store.Open())
        using (var command = connection.CreateCommand())
        {
            command.CommandText = "ALTER TABLE user_settings DROP COLUMN cached_user_job_role; ALTER TABLE system_settings DROP COLUMN rising_risk_stable_experiment";
            command.ExecuteNonQuery();
        }

        await _store.EnsureAsync();

        Assert.Contains("cached_user_job_role", Columns("user_settings"));
        Assert.Contains("rising_risk_stable_experiment", Columns("system_settings"));
    }

    [Fact]
    public async Task AnUpgradeRunAgainOverAColumnAlreadyThereStillSucceeds()
    {
        await _store.EnsureAsync();
        using (var connection = _store.Open())
        using (var command = connection.CreateCommand())
        {
            command.CommandText = "DELETE FROM __EFMigrationsHistory WHERE MigrationId LIKE '%AddCore20Plus5EnableProactiveCareAlert'";
            command.ExecuteNonQuery();
        }

        await _store.EnsureAsync();

        Assert.Single(_store.Query("SELECT MigrationId FROM __EFMigrationsHistory WHERE MigrationId LIKE '%AddCore20Plus5EnableProactiveCareAlert'"));
    }

    [Fact]
    public async Task OneConfigurationKeyIsStoredForAnEnvironmentAndAsTheSharedRow()
    {
        await _store.EnsureAsync();
        using (var context = _store.Factory.CreateDbContext())
        {
            context.SecureConfigurations.Add(new SecureConfiguration { Key = "Api:Key", EncryptedValue = "shared", IsEncrypted = false });
            context.SecureConfigurations.Add(new SecureConfiguration { Key = "Api:Key", EncryptedValue = "production", IsEncrypted = false, Environment = "Production" });
            await context.SaveChangesAsync();
        }

        Assert.Equal(new[] { "production", "shared" },
            _store.Query("SELECT encrypted_value FROM secure_configuration WHERE key = $k", ("$k", "Api:Key")).Order());
    }

    [Fact]
    public async Task ADatabaseWithTheKeyOnlyIndexUpgradesKeepingItsConfiguration()
    {
        await _store.EnsureAsync();
        using (var context = _store.Factory.CreateDbContext())
        {
            context.SecureConfigurations.Add(new SecureConfiguration { Key = "Api:Key", EncryptedValue = "production", IsEncrypted = false, Environment = "Production" });
            await context.SaveChangesAsync();
        }
        using (var connection = _store.Open())
        using (var command = connection.CreateCommand())
        {
            command.CommandText = "DROP INDEX IX_secure_configuration_key; CREATE UNIQUE INDEX IX_secure_configuration_key ON secure_configuration (key); " +
                "DELETE FROM __EFMigrationsHistory WHERE MigrationId LIKE '%NonUniqueKeyIndexOnSecureConfiguration'";
            command.ExecuteNonQuery();
        }

        await _store.EnsureAsync();

        using var reopened = _store.Factory.CreateDbContext();
        Assert.Equal("production", (await reopened.SecureConfigurations.SingleAsync()).EncryptedValue);
        reopened.SecureConfigurations.Add(new SecureConfiguration { Key = "Api:Key", EncryptedValue = "shared", IsEncrypted = false });
        await reopened.SaveChangesAsync();
        Assert.Equal(2, await reopened.SecureConfigurations.CountAsync(c => c.Key == "Api:Key"));
    }
}
