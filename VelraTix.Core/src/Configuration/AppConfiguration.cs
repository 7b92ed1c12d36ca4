/*
 * Adds JSON sources from the content root: appsettings.json is required, the environment-named
 * file is optional, and both reload on change. Later sources override earlier ones, and user
 * secrets of the assembly that called Init are added last, only in Development.
 */
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

namespace VelraTix.Core.Configuration;

public static class AppConfiguration
{
    public static void Init(HostBuilderContext context, IConfigurationBuilder builder)
    {
        var env = context.HostingEnvironment;

        builder.SetBasePath(env.ContentRootPath)
            .AddJsonFile("appsettings.json", false, true)
            .AddJsonFile($"appsettings.{context.HostingEnvironment.EnvironmentName}.json", true, true);
        
        if (context.HostingEnvironment.IsDevelopment())
        {
            builder.AddUserSecrets(Assembly.GetCallingAssembly());
        }

        builder.Build();
    }
}
