/*
 * Handles ABP database migration events for the project service's DbContext by passing its
 * connection string name and shared services to the ABP base handler and overriding the hooks that
 * run after a tenant's connection string is updated or a tenant is created.
 */
using System;

using Microsoft.Extensions.Logging;

using System.Threading.Tasks;

using Volo.Abp.MultiTenancy;

using Volo.Abp.Uow;

using Volo.Abp.DistributedLocking;

using Volo.Abp.EventBus.Distributed;

using Volo.Abp.EntityFrameworkCore.Migrations;



namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;



public class ProjectServiceDbMigrationEventHandler : EfCoreDatabaseMigrationEventHandlerBase<ProjectServiceDbContext>

{

    /// <summary>
    /// The base constructor takes the distributed lock before the event bus, which is the reverse
    /// of this constructor's parameter order, so keep the argument order when editing.
    /// </summary>
    public ProjectServiceDbMigrationEventHandler(


        ICurrentTenant currentTenant,

        IUnitOfWorkManager unitOfWorkManager,

        ITenantStore tenantStore,

        IDistributedEventBus distributedEventBus,

        ILoggerFactory loggerFactory,

        IAbpDistributedLock distributedLock)

        : base(ProjectServiceDbProperties.ConnectionStringName,

            currentTenant,

            unitOfWorkManager,

            tenantStore,

            distributedLock,

            distributedEventBus, loggerFactory)

    {

    }



    protected override async Task AfterTenantConnectionStringUpdated(TenantConnectionStringUpdatedEto eventData, bool schemaMigrated)

    {

        // Exits early unless the base handler reports that the schema was migrated.
        if (!schemaMigrated)

        {

            return;

        }



        if (string.Equals(eventData.ConnectionStringName, ProjectServiceDbProperties.ConnectionStringName,

                StringComparison.InvariantCultureIgnoreCase))

        {

        }

    }



    protected override async Task AfterTenantCreated(TenantCreatedEto eventData, bool schemaMigrated)

    {

    }

}
