// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Volo.Abp.DistributedLocking;
using Volo.Abp.EventBus.Distributed;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Uow;

namespace Volo.Abp.EntityFrameworkCore.Migrations;

/* Migrates a tenant's database of its own (its connection string named DatabaseName) when the tenant
 * is created or that connection string changes. */
public abstract class EfCoreDatabaseMigrationEventHandlerBase<TDbContext> :
    IDistributedEventHandler<TenantCreatedEto>,
    IDistributedEventHandler<TenantConnectionStringUpdatedEto>
    where TDbContext : DbContext
{
    private readonly string _databaseName;
    private readonly IUnitOfWorkManager _unitOfWorkManager;
    private readonly ITenantStore _tenantStore;

    protected EfCoreDatabaseMigrationEventHandlerBase(
        string databaseName,
        ICurrentTenant currentTenant,
        IUnitOfWorkManager unitOfWorkManager,
        ITenantStore tenantStore,
        IAbpDistributedLock abpDistributedLock,
        IDistributedEventBus distributedEventBus,
        ILoggerFactory loggerFactory)
    {
        // This stub keeps three arguments and ignores the tenant, lock, event-bus and logger ones.
        // ABP's class migrates under the distributed lock, so only one instance migrates a
        // database at a time.
        _databaseName = databaseName;
        _unitOfWorkManager = unitOfWorkManager;
        _tenantStore = tenantStore;
    }

    public async Task HandleEventAsync(TenantCreatedEto eventData)
    {
        string connectionString = null;
        (await _tenantStore.FindAsync(eventData.Id))?.ConnectionStrings?.TryGetValue(_databaseName, out connectionString);
        await AfterTenantCreated(eventData, await MigrateDatabaseSchemaAsync(connectionString));
    }

    public async Task HandleEventAsync(TenantConnectionStringUpdatedEto eventData)
    {
        var schemaMigrated = string.Equals(eventData.ConnectionStringName, _databaseName, StringComparison.OrdinalIgnoreCase)
                             && await MigrateDatabaseSchemaAsync(eventData.NewValue);
        await AfterTenantConnectionStringUpdated(eventData, schemaMigrated);
    }

    protected virtual Task AfterTenantCreated(TenantCreatedEto eventData, bool schemaMigrated)
    {
        return Task.CompletedTask;
    }

    protected virtual Task AfterTenantConnectionStringUpdated(TenantConnectionStringUpdatedEto eventData, bool schemaMigrated)
    {
        return Task.CompletedTask;
    }

    private async Task<bool> MigrateDatabaseSchemaAsync(string connectionString)
    {
        if (string.IsNullOrEmpty(connectionString))
        {
            return false;
        }

        using var unitOfWork = _unitOfWorkManager.Begin();
        await using var dbContext = unitOfWork.ServiceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.CreateDbContext<TDbContext>(connectionString);
        await dbContext.Database.MigrateAsync();
        return true;
    }
}
