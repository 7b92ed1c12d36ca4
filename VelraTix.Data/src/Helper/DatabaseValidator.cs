using System;
using System.Data.Common;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Helpers;
using Microsoft.Data.Sqlite;
using System.Text;

namespace VelraTix.Data.Helper
{
    public class DatabaseValidator
    {
        /// <summary>
        /// The path resolves under the user's local application data folder, for example
        /// VelraTix\joy.connect beneath it.
        /// </summary>
        private static string _databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "joy.connect");

        public static bool AddColumnIfNotExists(string tableName, string columnName, string columnType,
           ILogger logger, string defaultValue = null!, bool notNull = false)
        {
            // Blocks the calling thread until the async work finishes and returns the same true or
            // false result.
            return AddColumnIfNotExistsAsync(tableName, columnName, columnType, logger, defaultValue, notNull)
                .GetAwaiter()
                .GetResult();
        }

        public static async Task<bool> AddColumnIfNotExistsAsync(string tableName, string columnName, string columnType,
            ILogger logger, string defaultValue = null!, bool notNull = false)
        {
            // Every call works on the same file, which is taken from the static field.
            string dbPath = _databasePath;
            try
            {
                // Checking first matters because opening a SqliteConnection on a path that doesn't
                // exist would create a new, empty database there.
                if (!File.Exists(dbPath))
                {
                    logger.LogWarning("[DatabaseValidator:AddColumnIfNotExistsAsync] => Database file not found at path: {DatabasePath}", dbPath);
                    return false;
                }

                string connectionString = $"Data Source={dbPath}";

                using (var connection = new SqliteConnection(connectionString))
                {
                    await connection.OpenAsync();

                    // Check if table exists
                    var tableExistsSql = @"
                    SELECT COUNT(*) 
                    FROM sqlite_master 
                    WHERE type='table' AND name=@tableName";

                    using (var tableCommand = new SqliteCommand(tableExistsSql, connection))
                    {
                        tableCommand.Parameters.AddWithValue("@tableName", tableName);
                        // COUNT(*) comes back as a 64-bit integer and is converted to int; 0 means
                        // no table of that name exists.
                        var tableCount = Convert.ToInt32(await tableCommand.ExecuteScalarAsync());

                        if (tableCount == 0)
                        {
                            logger.LogWarning("[DatabaseValidator:AddColumnIfNotExistsAsync] => Table '{TableName}' does not exist in the database", tableName);
                            return false;
                        }
                    }

                    // Check if column exists
                    var columnExistsSql = @"
                    SELECT COUNT(*) 
                    FROM pragma_table_info(@tableName) 
                    WHERE name = @columnName";

                    using (var columnCommand = new SqliteCommand(columnExistsSql, connection))
                    {
                        columnCommand.Parameters.AddWithValue("@tableName", tableName);
                        columnCommand.Parameters.AddWithValue("@columnName", columnName);
                        var columnCount = Convert.ToInt32(await columnCommand.ExecuteScalarAsync());

                        if (columnCount > 0)
                        {
                            logger.LogInformation("[DatabaseValidator:AddColumnIfNotExistsAsync] => " +
                                                       "Column '{ColumnName}' already exists in table '{TableName}'", columnName, tableName);
                            // An existing column also gives false, the same result as a failure,
                            // so the return value alone doesn't tell the two cases apart.
                            return false;
                        }
                        // Identifiers can't be bound as parameters in DDL, so each name is wrapped
                        // in double quotes with any embedded double quote doubled; for example a"b
                        // becomes "a""b".
                        string quotedTable = tableName?.Replace("\"", "\"\"");
                        string quotedColumn = columnName?.Replace("\"", "\"\"");
                        StringBuilder sb = new StringBuilder();
                        // For example, table users, column age, type INTEGER, notNull true and
                        // default 0 build ALTER TABLE "users" ADD COLUMN "age" INTEGER NOT NULL
                        // DEFAULT '0'.
                        sb.Append($"ALTER TABLE \"{quotedTable}\" ADD COLUMN \"{quotedColumn}\" {columnType}");

                        // SQLite refuses to add a NOT NULL column without a default, so a null
                        // default raises ArgumentException before any SQL runs; the general catch
                        // below logs it and returns false.
                        if (notNull)
                        {
                            if (defaultValue == null)
                            {
                                throw new ArgumentException("A default value is required when adding a NOT NULL column in SQLite.");
                            }
                            sb.Append(" NOT NULL");
                        }

                        if (defaultValue != null)
                        {
                            // The default is always written as a quoted string literal with single
                            // quotes doubled, so it's becomes 'it''s'; SQLite then converts it
                            // according to the column's type affinity.
                            string quotedDefault = defaultValue.Replace("'", "''");
                            sb.Append($" DEFAULT '{quotedDefault}'");
                        }
                        string sql = sb.ToString();
                        using (var alterCommand = new SqliteCommand(sql, connection))
                        {
                            await alterCommand.ExecuteNonQueryAsync();
                            logger.LogInformation("[DatabaseValidator:AddColumnIfNotExistsAsync] => Column '{ColumnName}' added to table '{TableName}'",
                                columnName, tableName);
                            return true;
                        }
                    }
                }
            }
            catch (SqliteException ex)
            {
                // A SQLite error, such as one raised by the ALTER statement itself, is logged with
                // its message and reported as false rather than thrown.
                logger.LogError(ex, "[DatabaseValidator:AddColumnIfNotExistsAsync] => SQLite error occurred while adding column '{ColumnName}' " +
                                    "to table '{TableName}': {Message}",
                    columnName, tableName, ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception, including the ArgumentException raised above, is logged and
                // also reported as false.
                logger.LogError(ex, "[DatabaseValidator:AddColumnIfNotExistsAsync] => Unexpected error occurred while adding column '{ColumnName}' to table '{TableName}': {Message}",
                    columnName, tableName, ex.Message);
                return false;
            }
        }

    }
}
