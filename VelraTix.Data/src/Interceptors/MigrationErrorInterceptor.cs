/*
 * Stops EF Core schema changes from failing when an ALTER TABLE ... ADD adds a column that SQLite
 * already has. For non-query commands that look like column additions, the interceptor runs the
 * command itself and hands back its row count as a suppressed result, so EF Core doesn't run it a
 * second time. A SQLite duplicate-column error is logged and turned into a result of 0. The
 * failure callbacks log the same kind of error and skip the base handler. Reader commands pass
 * through unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Data.Helper;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging;
using System.Data.Common;

namespace VelraTix.Data.Interceptors
{
    public class MigrationErrorInterceptor : DbCommandInterceptor
    {
        private readonly ILogger<MigrationErrorInterceptor> _logger;

        public MigrationErrorInterceptor(ILogger<MigrationErrorInterceptor> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Only commands whose text contains both ALTER TABLE and ADD get the
        /// duplicate-column handling; every other command passes straight to the base class.
        /// </summary>
        public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
        {

            // Check if this is an ALTER TABLE ADD COLUMN command that might fail due to duplicate
            if (IsAddColumnCommand(command.CommandText))
            {
                // The command is executed here so that a database error for a duplicate column
                // is caught before it reaches the caller.
                try
                {
                    // SuppressWithResult tells EF Core to skip its own execution and use this
                    // count, so the command runs exactly once; any exception other than a
                    // duplicate-column error reaches the caller.
                    return InterceptionResult<int>.SuppressWithResult(command.ExecuteNonQuery());
                }
                catch (SqliteException ex) when (IsDuplicateColumnError(ex))
                {
                    _logger.LogWarning(
                        "Ignoring duplicate column error during migration: {Message}. SQL: {CommandText}",
                        ex.Message,
                        command.CommandText);

                    // Suppress the exception and return a successful result
                    return InterceptionResult<int>.SuppressWithResult(0);
                }
            }

            // Commands that are not column additions continue through the normal EF Core pipeline.
            return base.NonQueryExecuting(command, eventData, result);
        }

        public override async ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
        {
            if (IsAddColumnCommand(command.CommandText))
            {
                try
                {
                    // This follows the synchronous override, but it awaits the command and passes
                    // the cancellation token to it.
                    return InterceptionResult<int>.SuppressWithResult(await command.ExecuteNonQueryAsync(cancellationToken));
                }
                catch (SqliteException ex) when (IsDuplicateColumnError(ex))
                {
                    _logger.LogWarning(
                        "Ignoring duplicate column error during migration: {Message}. SQL: {CommandText}",
                        ex.Message,
                        command.CommandText);

                    return InterceptionResult<int>.SuppressWithResult(0);
                }
            }

            return await base.NonQueryExecutingAsync(command, eventData, result, cancellationToken);
        }

        /// <summary>
        /// Reader commands are not inspected; this override and the async one below only delegate
        /// to the base class.
        /// </summary>
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            return base.ReaderExecuting(command, eventData, result);
        }

        public override async ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            return await base.ReaderExecutingAsync(command, eventData, result, cancellationToken);
        }

        /// <summary>
        /// This runs when a command raises an exception; for a duplicate-column SqliteException the
        /// warning is logged and the base handler is not called.
        /// </summary>
        public override void CommandFailed(DbCommand command, CommandErrorEventData eventData)
        {
            // Check if this is a duplicate column error that we should suppress
            if (eventData.Exception is SqliteException sqliteEx && IsDuplicateColumnError(sqliteEx))
            {
                _logger.LogWarning(
                    "Suppressing duplicate column error: {Message}. SQL: {CommandText}",
                    sqliteEx.Message,
                    command.CommandText);

                // Don't call base.CommandFailed() to suppress the error
                return;
            }

            base.CommandFailed(command, eventData);
        }

        /// <summary>
        /// Async counterpart of CommandFailed, with the same check and early return.
        /// </summary>
        public override async Task CommandFailedAsync(DbCommand command, CommandErrorEventData eventData, CancellationToken cancellationToken = default)
        {
            if (eventData.Exception is SqliteException sqliteEx && IsDuplicateColumnError(sqliteEx))
            {
                _logger.LogWarning(
                    "Suppressing duplicate column error: {Message}. SQL: {CommandText}",
                    sqliteEx.Message,
                    command.CommandText);

                return;
            }

            await base.CommandFailedAsync(command, eventData, cancellationToken);
        }

        /// <summary>
        /// The match is a case-insensitive substring test for ALTER TABLE and " ADD " with spaces
        /// on both sides, so "alter table t add c int" matches, but a command whose ADD is followed
        /// by a line break does not.
        /// </summary>
        private static bool IsAddColumnCommand(string commandText)
        {
            return commandText.Contains("ALTER TABLE", StringComparison.OrdinalIgnoreCase) &&
                   commandText.Contains(" ADD ", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Code 1 is SQLITE_ERROR, the generic SQL error code, so the message text is what
        /// separates a duplicate column from other SQL errors; either phrase is enough.
        /// </summary>
        private static bool IsDuplicateColumnError(SqliteException ex)
        {
            return ex.SqliteErrorCode == 1 && // SQL error
                   (ex.Message.Contains("duplicate column", StringComparison.OrdinalIgnoreCase) ||
                    ex.Message.Contains("already exists", StringComparison.OrdinalIgnoreCase));
        }
    }
}
