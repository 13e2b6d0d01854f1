/*
 * Migrates an empty database through the application's context, then checks three things: no
 * migration is still pending, the model has no changes beyond the migrations, and the history
 * table holds one row per known migration.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;

public class ProjectServiceMigrationTests
{
    [Fact]
    public async Task Migrates_an_empty_database_to_the_model()
    {
        await using var database = await TestDatabase.CreateAsync();
        using var application = await TestDatabase.StartApplicationAsync(new() { ["ConnectionStrings:ProjectService"] = database.ConnectionString });
        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<ProjectServiceDbContext>();

        await dbContext.Database.MigrateAsync();

        Assert.Empty(await dbContext.Database.GetPendingMigrationsAsync());
        Assert.False(dbContext.Database.HasPendingModelChanges());
        Assert.Equal(
            dbContext.Database.GetMigrations().Count(),
            await dbContext.Database.SqlQueryRaw<int>("SELECT count(*)::int AS \"Value\" FROM \"__ProjectService_Migrations\"").SingleAsync());
    }
}
