using VelraTix.Data.Interceptors;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VelraTix.Data;

public static class DependencyInjection
{
    /// <summary>
    /// Registers IDbContextFactory&lt;VelraTixDbContext&gt; over the SQLite file joy.connect in
    /// folderName, by default VelraTix under the user's local application data (on Linux
    /// ~/.local/share/VelraTix). The folder is created, since SQLite cannot create the file in a
    /// missing folder.
    /// </summary>
    public static IServiceCollection AddVelraTixData(this IServiceCollection services, string folderName = null)
    {
        folderName ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix");
        Directory.CreateDirectory(folderName);
        var filePath = Path.Combine(folderName, "joy.connect");

        services.AddDbContextFactory<VelraTixDbContext>((provider, options) =>
            options.UseSqlite($"Data Source={filePath}")
                .AddInterceptors(new MigrationErrorInterceptor(provider.GetRequiredService<ILogger<MigrationErrorInterceptor>>())));
        return services;
    }
}
