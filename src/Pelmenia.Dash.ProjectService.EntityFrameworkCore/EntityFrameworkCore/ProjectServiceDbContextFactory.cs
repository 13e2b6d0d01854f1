/*
 * Builds the context for EF Core command-line tooling: CreateDbContext asks for a connection
 * string, which is read from the host project's appsettings.json, then configures PostgreSQL with
 * a module-specific migrations history table.
 */
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore
{
    /* This class is needed for EF Core console commands
     * (like Add-Migration and Update-Database commands) */
    public class ProjectServiceDbContextFactory : IDesignTimeDbContextFactory<ProjectServiceDbContext>
    {
        public ProjectServiceDbContext CreateDbContext(string[] args)
        {
            var builder = new DbContextOptionsBuilder<ProjectServiceDbContext>()
                .UseNpgsql(GetConnectionStringFromConfiguration(), b =>
                    b.MigrationsHistoryTable("__ProjectService_Migrations"));

            return new ProjectServiceDbContext(builder.Options);
        }

        private static string GetConnectionStringFromConfiguration()
        {
            return BuildConfiguration()
                .GetConnectionString(ProjectServiceDbProperties.ConnectionStringName);
        }

        private static IConfigurationRoot BuildConfiguration()
        {
            // Example: run from /repo/src/Pelmenia.Dash.ProjectService.EntityFrameworkCore, two
            // parents up is /repo, giving /repo/host/Pelmenia.Dash.ProjectService.HttpApi.Host; a
            // missing appsettings.json throws because optional is false.
            return new ConfigurationBuilder()
                .SetBasePath(Path.Combine(Directory.GetParent(Directory.GetCurrentDirectory())?.Parent.FullName, $"host{Path.DirectorySeparatorChar}Pelmenia.Dash.ProjectService.HttpApi.Host"))
                .AddJsonFile("appsettings.json", optional: false)
                .Build();
        }
    }
}
