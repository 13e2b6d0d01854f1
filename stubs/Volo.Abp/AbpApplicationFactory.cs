// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Volo.Abp.EventBus.Distributed;
using Volo.Abp.Modularity;

namespace Volo.Abp;

public class AbpApplicationCreationOptions
{
    public IServiceCollection Services { get; }

    public AbpApplicationCreationOptions(IServiceCollection services)
    {
        Services = services;
    }
}

public sealed class AbpApplication : IDisposable
{
    private readonly IServiceCollection _services;

    public IServiceProvider ServiceProvider { get; private set; }

    internal AbpApplication(IServiceCollection services)
    {
        _services = services;
    }

    /* Builds the service provider: the application's services are there from then on. */
    public Task InitializeAsync()
    {
        // Only builds the provider; unlike ABP, no module's initialization or shutdown hook runs
        // here or in Dispose.
        ServiceProvider = _services.BuildServiceProvider();
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        (ServiceProvider as IDisposable)?.Dispose();
    }
}

public static class AbpApplicationFactory
{
    /* Loads the startup module and every module in its DependsOn graph once, dependencies first,
     * lets each configure the shared services and registers the distributed event handlers of the
     * modules' assemblies; InitializeAsync builds the service provider. */
    public static Task<AbpApplication> CreateAsync<TStartupModule>(Action<AbpApplicationCreationOptions> optionsAction = null)
        where TStartupModule : AbpModule
    {
        var services = new ServiceCollection();
        optionsAction?.Invoke(new AbpApplicationCreationOptions(services));
        services.TryAddSingleton<IConfiguration>(new ConfigurationBuilder()
            .AddJsonFile("appsettings.json", optional: true)
            .AddEnvironmentVariables()
            .Build());
        services.AddLogging();

        var modules = new List<AbpModule>();
        AddModule(typeof(TStartupModule), modules);
        var context = new ServiceConfigurationContext(services);
        foreach (var module in modules)
        {
            module.ServiceConfigurationContext = context;
            module.ConfigureServices(context);
        }

        foreach (var type in modules.Select(m => m.GetType().Assembly).Distinct().SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract))
        {
            foreach (var handlerType in type.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDistributedEventHandler<>)))
            {
                services.AddTransient(handlerType, type);
            }
        }

        return Task.FromResult(new AbpApplication(services));
    }

    private static void AddModule(Type moduleType, List<AbpModule> modules)
    {
        if (modules.Any(m => m.GetType() == moduleType))
        {
            return;
        }

        foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedModuleTypes))
        {
            AddModule(dependency, modules);
        }

        modules.Add((AbpModule)Activator.CreateInstance(moduleType));
    }
}
