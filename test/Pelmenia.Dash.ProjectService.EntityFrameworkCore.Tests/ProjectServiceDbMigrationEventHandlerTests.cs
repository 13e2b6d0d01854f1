/*
 * Publishes tenant events on the distributed event bus of a started application, then inspects the
 * target databases directly. Tenants come from an in-memory "Tenants" section, which
 * DefaultTenantStore looks up by id. A database should be migrated only when a tenant's
 * configuration holds a ProjectService connection string, or when that connection string is
 * updated with a value. The check is that the database's history table holds one row per migration
 * and that schema "project" holds one table per mapped table.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Volo.Abp.EventBus.Distributed;
using Volo.Abp.MultiTenancy;
using Xunit;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;

public class ProjectServiceDbMigrationEventHandlerTests
{
    /// <summary>
    /// Static, so both tests and StartApplicationAsync use the same ids. Only the first tenant is
    /// given a ProjectService connection string; the second gets only Default.
    /// </summary>
    private static readonly Guid TenantWithDatabase = Guid.NewGuid();
    private static readonly Guid TenantWithoutDatabase = Guid.NewGuid();

    [Fact]
    public async Task Migrates_the_database_of_a_created_tenant_and_of_a_changed_connection_string()
    {
        await using var tenantDatabase = await TestDatabase.CreateAsync();
        await using var otherDatabase = await TestDatabase.CreateAsync();
        using var application = await StartApplicationAsync(tenantDatabase);
        var eventBus = application.ServiceProvider.GetRequiredService<IDistributedEventBus>();

        await eventBus.PublishAsync(new TenantCreatedEto { Id = TenantWithDatabase });
        // The update names ProjectService and carries the second database's connection string, so
        // that database is expected to be migrated as well as the tenant's.
        await eventBus.PublishAsync(new TenantConnectionStringUpdatedEto { ConnectionStringName = "ProjectService", NewValue = otherDatabase.ConnectionString });

        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<ProjectServiceDbContext>();
        foreach (var database in new[] { tenantDatabase, otherDatabase })
        {
            Assert.Equal(dbContext.Database.GetMigrations().Count(), await CountAsync(database, "SELECT count(*) FROM \"__ProjectService_Migrations\""));
            // Distinct counts a table once even when more than one entity type maps to it. The
            // comparison holds only if every mapped table lies in schema "project".
            Assert.Equal(
                dbContext.Model.GetEntityTypes().Select(e => e.GetTableName()).Distinct().Count(),
                await CountAsync(database, "SELECT count(*) FROM information_schema.tables WHERE table_schema = 'project'"));
        }
    }

    [Fact]
    public async Task Migrates_nothing_without_a_ProjectService_database()
    {
        await using var database = await TestDatabase.CreateAsync();
        using var application = await StartApplicationAsync(database);
        var eventBus = application.ServiceProvider.GetRequiredService<IDistributedEventBus>();

        // The four events cover a tenant whose only connection string is Default, an id that is
        // not configured (so the store finds nothing), an update of a different connection string,
        // and an update with no new value.
        await eventBus.PublishAsync(new TenantCreatedEto { Id = TenantWithoutDatabase });
        await eventBus.PublishAsync(new TenantCreatedEto { Id = Guid.NewGuid() });
        await eventBus.PublishAsync(new TenantConnectionStringUpdatedEto { ConnectionStringName = "Default", NewValue = database.ConnectionString });
        await eventBus.PublishAsync(new TenantConnectionStringUpdatedEto { ConnectionStringName = "ProjectService" });

        // Counts user tables in every schema, the history table included, so zero means that none
        // of the four events created anything.
        Assert.Equal(0, await CountAsync(database, "SELECT count(*) FROM information_schema.tables WHERE table_schema NOT IN ('pg_catalog', 'information_schema')"));
    }

    /// <summary>
    /// One database serves as the first tenant's ProjectService string and the second tenant's
    /// Default string, so migrating for the second tenant would show up in it.
    /// </summary>
    private static Task<Volo.Abp.AbpApplication> StartApplicationAsync(TestDatabase tenantDatabase)
    {
        return TestDatabase.StartApplicationAsync(new()
        {
            ["Tenants:0:Id"] = TenantWithDatabase.ToString(),
            ["Tenants:0:ConnectionStrings:ProjectService"] = tenantDatabase.ConnectionString,
            ["Tenants:1:Id"] = TenantWithoutDatabase.ToString(),
            ["Tenants:1:ConnectionStrings:Default"] = tenantDatabase.ConnectionString
        });
    }

    private static async Task<long> CountAsync(TestDatabase database, string sql)
    {
        await using var connection = new NpgsqlConnection(database.ConnectionString);
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand(sql, connection);
        // PostgreSQL returns count(*) as bigint, which is why the result is cast to long.
        return (long)await command.ExecuteScalarAsync();
    }
}
