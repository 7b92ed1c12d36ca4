using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Data;

namespace VelraTix.Tests.Data;

/// <summary>The data layer registered as the program registers it, over a temporary folder.</summary>
public sealed class TempStore : IDisposable
{
    public string Folder { get; } = Path.Combine(Path.GetTempPath(), "vt-data-" + Guid.NewGuid().ToString("N"));
    public ServiceProvider Provider { get; }
    public IDbContextFactory<VelraTixDbContext> Factory => Provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();

    public TempStore()
    {
        Provider = new ServiceCollection().AddLogging().AddVelraTixData(Folder).BuildServiceProvider();
    }

    public Task EnsureAsync() => DatabaseMigrationService.EnsureDatabaseAsync(Factory, NullLogger.Instance);

    public SqliteConnection Open()
    {
        var connection = new SqliteConnection($"Data Source={Path.Combine(Folder, "joy.connect")};Pooling=False");
        connection.Open();
        return connection;
    }

    public List<string> Query(string sql, params (string Name, object Value)[] parameters)
    {
        using var connection = Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters)
        {
            command.Parameters.AddWithValue(name, value);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<string>();
        while (reader.Read())
        {
            rows.Add(Convert.ToString(reader.GetValue(0)));
        }
        return rows;
    }

    public void Dispose()
    {
        Provider.Dispose();
        SqliteConnection.ClearAllPools();
        try { Directory.Delete(Folder, true); } catch { }
    }
}
