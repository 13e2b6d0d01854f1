/*
 * Creates a uniquely named PostgreSQL database for each TestDatabase and drops it on disposal. It
 * also starts an ABP application whose whole configuration comes from a given dictionary of
 * settings. MigratedApplication chains these steps for a class fixture: create the database, start
 * the application on it, migrate it, and at the end dispose the application before dropping the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Volo.Abp;
using Volo.Abp.Modularity;
using Xunit;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;

/// <summary>
/// The root module of the test application; through DependsOn it brings in the project's EF Core
/// module.
/// </summary>
[DependsOn(typeof(ProjectServiceEntityFrameworkCoreModule))]
public class ProjectServiceTestModule : AbpModule
{
}

/* An empty database of its own on the local server, dropped when disposed. */
public sealed class TestDatabase : IAsyncDisposable
{
    /// <summary>
    /// Carries no database name; creating and dropping test databases goes through this connection.
    /// </summary>
    private const string ServerConnectionString = "Host=localhost;Port=5432;Username=postgres;Password=postgres";

    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so every instance gets its own name,
    /// which needs nothing beyond the double quotes used in the SQL.
    /// </summary>
    public string Name { get; } = "projectservice_test_" + Guid.NewGuid().ToString("N");

    public string ConnectionString => ServerConnectionString + ";Database=" + Name;

    public static async Task<TestDatabase> CreateAsync()
    {
        var database = new TestDatabase();
        await ExecuteAsync($"CREATE DATABASE \"{database.Name}\"");
        return database;
    }

    /* Starts an application whose module depends on ProjectServiceEntityFrameworkCoreModule. */
    public static async Task<AbpApplication> StartApplicationAsync(Dictionary<string, string> settings)
    {
        // Registering IConfiguration as a singleton built from the dictionary means that settings
        // such as ConnectionStrings:ProjectService or Tenants come only from the caller.
        var application = await AbpApplicationFactory.CreateAsync<ProjectServiceTestModule>(options =>
            options.Services.AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(settings).Build()));
        await application.InitializeAsync();
        return application;
    }

    public async ValueTask DisposeAsync()
    {
        // Clearing the pools closes idle pooled connections to the database first; WITH (FORCE)
        // then ends any sessions still open, so the drop is not blocked.
        NpgsqlConnection.ClearAllPools();
        await ExecuteAsync($"DROP DATABASE IF EXISTS \"{Name}\" WITH (FORCE)");
    }

    private static async Task ExecuteAsync(string sql)
    {
        await using var connection = new NpgsqlConnection(ServerConnectionString);
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand(sql, connection);
        await command.ExecuteNonQueryAsync();
    }
}

/* One application on a database migrated by the project's migrations, shared by a test class. */
public sealed class MigratedApplication : IAsyncLifetime
{
    private TestDatabase _database;

    public AbpApplication Application { get; private set; }

    public async Task InitializeAsync()
    {
        _database = await TestDatabase.CreateAsync();
        Application = await TestDatabase.StartApplicationAsync(new() { ["ConnectionStrings:ProjectService"] = _database.ConnectionString });
        using var scope = Application.ServiceProvider.CreateScope();
        // Migrates through a scope of its own before any test runs, so every test in the class
        // starts on the full schema.
        await scope.ServiceProvider.GetRequiredService<ProjectServiceDbContext>().Database.MigrateAsync();
    }

    public async Task DisposeAsync()
    {
        // The application is disposed before the database is dropped, so the drop comes last.
        Application.Dispose();
        await _database.DisposeAsync();
    }
}
