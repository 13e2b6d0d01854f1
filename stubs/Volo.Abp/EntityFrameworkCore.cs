// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Volo.Abp.Data;
using Volo.Abp.DistributedLocking;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EventBus.Distributed;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Uow;

namespace Volo.Abp.EntityFrameworkCore;

public enum EfCoreDatabaseProvider
{
    PostgreSql
}

public abstract class AbpDbContext<TDbContext> : DbContext
    where TDbContext : DbContext
{
    public ICurrentTenant CurrentTenant { get; set; }

    protected Guid? CurrentTenantId => CurrentTenant?.Id;

    protected AbpDbContext(DbContextOptions<TDbContext> options)
        : base(options)
    {
    }

    /* Each multi-tenant entity is seen by its own tenant alone (the host sees those of no tenant). */
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Only the tenant filter is added here; ABP also filters out ISoftDelete entities whose
        // IsDeleted is true, which this stub does not do.
        foreach (var entityType in modelBuilder.Model.GetEntityTypes().Where(e => typeof(IMultiTenant).IsAssignableFrom(e.ClrType)))
        {
            typeof(AbpDbContext<TDbContext>).GetMethod(nameof(ConfigureMultiTenantFilter), BindingFlags.Instance | BindingFlags.NonPublic)
                .MakeGenericMethod(entityType.ClrType)
                .Invoke(this, new object[] { modelBuilder });
        }
    }

    /// <summary>
    /// Only CreationTime and TenantId of added entries are filled here; ABP's save also sets the
    /// modification and deletion audit fields, renews ConcurrencyStamp and turns the deletion of
    /// ISoftDelete entities into an update.
    /// </summary>
    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
    {
        foreach (var entry in ChangeTracker.Entries<IHasCreationTime>().Where(e => e.State == EntityState.Added && e.Entity.CreationTime == default))
        {
            entry.Entity.CreationTime = DateTime.UtcNow;
        }

        foreach (var entry in ChangeTracker.Entries<IMultiTenant>().Where(e => e.State == EntityState.Added && e.Entity.TenantId == null))
        {
            entry.Property(nameof(IMultiTenant.TenantId)).CurrentValue = CurrentTenantId;
        }

        return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
    }

    private void ConfigureMultiTenantFilter<TEntity>(ModelBuilder modelBuilder)
        where TEntity : class
    {
        modelBuilder.Entity<TEntity>().HasQueryFilter(e => EF.Property<Guid?>(e, nameof(IMultiTenant.TenantId)) == CurrentTenantId);
    }
}

public interface IDbContextProvider<TDbContext>
{
    Task<TDbContext> GetDbContextAsync();
}

public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
{
    private readonly TDbContext _dbContext;

    public DbContextProvider(TDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// Hands back the context injected into this scoped provider, whereas ABP's provider gets it
    /// through the current unit of work.
    /// </summary>
    public Task<TDbContext> GetDbContextAsync()
    {
        return Task.FromResult(_dbContext);
    }
}

public class AbpDbContextConfigurationContext
{
    public string ConnectionString { get; }

    public DbContextOptionsBuilder DbContextOptions { get; }

    public AbpDbContextConfigurationContext(string connectionString, DbContextOptionsBuilder dbContextOptions)
    {
        ConnectionString = connectionString;
        DbContextOptions = dbContextOptions;
    }

    public DbContextOptionsBuilder UseNpgsql(Action<NpgsqlDbContextOptionsBuilder> npgsqlOptionsAction = null)
    {
        return DbContextOptions.UseNpgsql(ConnectionString, npgsqlOptionsAction);
    }
}

public class AbpDbContextOptions
{
    private readonly Dictionary<Type, Action<AbpDbContextConfigurationContext>> _configureActions = new();

    public void Configure<TDbContext>(Action<AbpDbContextConfigurationContext> configureAction)
        where TDbContext : DbContext
    {
        _configureActions[typeof(TDbContext)] = configureAction;
    }

    internal TDbContext CreateDbContext<TDbContext>(string connectionString)
        where TDbContext : DbContext
    {
        var context = new AbpDbContextConfigurationContext(connectionString, new DbContextOptionsBuilder<TDbContext>());
        _configureActions[typeof(TDbContext)](context);
        return (TDbContext)Activator.CreateInstance(typeof(TDbContext), context.DbContextOptions.Options);
    }
}

public class AbpDbContextRegistrationOptions
{
    private readonly Type _dbContextType;
    private readonly IServiceCollection _services;

    public AbpDbContextRegistrationOptions(Type dbContextType, IServiceCollection services)
    {
        _dbContextType = dbContextType;
        _services = services;
    }

    /* Registers a repository for each entity that the DbContext has a DbSet of (the form this project calls). */
    public void AddDefaultRepositories(bool includeAllEntities = false)
    {
        // includeAllEntities is ignored: every DbSet entity gets a repository, while ABP without
        // that flag registers repositories for aggregate roots only.
        var entityTypes = _dbContextType.GetProperties()
            .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
            .Select(p => p.PropertyType.GenericTypeArguments[0]);
        foreach (var entityType in entityTypes)
        {
            var keyType = FindKeyType(entityType);
            var repositoryType = keyType == null
                ? typeof(EfCoreRepository<,>).MakeGenericType(_dbContextType, entityType)
                : typeof(EfCoreRepository<,,>).MakeGenericType(_dbContextType, entityType, keyType);
            foreach (var serviceType in repositoryType.GetInterfaces())
            {
                _services.TryAddTransient(serviceType, repositoryType);
            }
        }
    }

    /* Puts TRepository behind the entity's repository types and its own interfaces. */
    public void AddRepository<TEntity, TRepository>()
        where TRepository : IRepository<TEntity>
        where TEntity : class, IEntity
    {
        foreach (var serviceType in typeof(TRepository).GetInterfaces())
        {
            _services.Replace(ServiceDescriptor.Transient(serviceType, typeof(TRepository)));
        }
    }

    private static Type FindKeyType(Type entityType)
    {
        for (var type = entityType; type != null; type = type.BaseType)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Entity<>))
            {
                return type.GenericTypeArguments[0];
            }
        }

        return null;
    }
}

public static class AbpEfCoreServiceCollectionExtensions
{
    public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services, Action<AbpDbContextRegistrationOptions> optionsBuilder)
        where TDbContext : AbpDbContext<TDbContext>
    {
        services.AddScoped(serviceProvider =>
        {
            var configuration = serviceProvider.GetRequiredService<IConfiguration>();
            var connectionString = configuration.GetConnectionString(typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name)
                                   ?? configuration.GetConnectionString("Default");
            var dbContext = serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.CreateDbContext<TDbContext>(connectionString);
            dbContext.CurrentTenant = serviceProvider.GetRequiredService<ICurrentTenant>();
            return dbContext;
        });
        services.AddScoped<IDbContextProvider<TDbContext>, DbContextProvider<TDbContext>>();
        optionsBuilder(new AbpDbContextRegistrationOptions(typeof(TDbContext), services));
        return services;
    }
}

public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IDistributedEventBus, LocalDistributedEventBus>();
        context.Services.AddSingleton<ITenantStore, DefaultTenantStore>();
        context.Services.AddSingleton<ICurrentTenant, CurrentTenant>();
        context.Services.AddSingleton<IUnitOfWorkManager, UnitOfWorkManager>();
        context.Services.AddSingleton<IAbpDistributedLock, LocalAbpDistributedLock>();
    }
}
