using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.Extensions.Logging;

namespace VelraTix.Data;

/// <summary>
/// Schema repairs run after migrating, driven by the entity configurations rather than by a
/// hand-kept column list.
/// </summary>
public static class MigrationHelper
{
    /// <summary>
    /// Adds every column the context's model maps that its existing table lacks. Tables that do not
    /// exist are left to the migrations. A NOT NULL column without a configured default gets the
    /// CLR default of its type, since SQLite cannot add a NOT NULL column without one.
    /// </summary>
    public static async Task EnsureCriticalColumnsUsingEntityConfigurations(DbContext context, ILogger logger)
    {
        var sqlGenerator = context.GetService<IMigrationsSqlGenerator>();
        await using var connection = new SqliteConnection(context.Database.GetConnectionString());
        await connection.OpenAsync();

        foreach (var entityType in context.Model.GetEntityTypes())
        {
            var table = entityType.GetTableName();
            if (table == null)
            {
                continue;
            }

            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            await using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT name FROM pragma_table_info($table)";
                command.Parameters.AddWithValue("$table", table);
                await using var reader = await command.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                {
                    existing.Add(reader.GetString(0));
                }
            }

            if (existing.Count == 0)
            {
                continue;
            }

            var storeObject = StoreObjectIdentifier.Table(table, entityType.GetSchema());
            foreach (var property in entityType.GetProperties())
            {
                var column = property.GetColumnName(storeObject);
                if (column == null || existing.Contains(column))
                {
                    continue;
                }

                var mapping = property.GetRelationalTypeMapping();
                var clrType = mapping.Converter?.ProviderClrType ?? mapping.ClrType;
                clrType = Nullable.GetUnderlyingType(clrType) ?? clrType;
                var nullable = property.IsColumnNullable(storeObject);
                var defaultValue = property.GetDefaultValue(storeObject);
                if (defaultValue != null && mapping.Converter != null)
                {
                    defaultValue = mapping.Converter.ConvertToProvider(defaultValue);
                }
                if (!nullable && defaultValue == null)
                {
                    defaultValue = clrType == typeof(string) ? string.Empty : Activator.CreateInstance(clrType);
                }

                var operation = new AddColumnOperation
                {
                    Table = table,
                    Name = column,
                    ClrType = clrType,
                    ColumnType = property.GetColumnType(storeObject),
                    IsNullable = nullable,
                    DefaultValue = defaultValue,
                    MaxLength = property.GetMaxLength(storeObject)
                };

                foreach (var sql in sqlGenerator.Generate(new[] { operation }, context.Model))
                {
                    await using var alter = connection.CreateCommand();
                    alter.CommandText = sql.CommandText;
                    await alter.ExecuteNonQueryAsync();
                }

                logger.LogWarning("[MigrationHelper] Added missing column {Column} to {Table}", column, table);
            }
        }
    }
}
