// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;

namespace Volo.Abp.MultiTenancy;

public interface ICurrentTenant
{
}

public class CurrentTenant : ICurrentTenant
{
}

public class TenantConfiguration
{
    public Guid Id { get; set; }

    public Dictionary<string, string> ConnectionStrings { get; set; }
}

public interface ITenantStore
{
    Task<TenantConfiguration> FindAsync(Guid id);
}

/* Finds tenants among those that the configuration's "Tenants" section lists. */
public class DefaultTenantStore : ITenantStore
{
    private readonly IConfiguration _configuration;

    public DefaultTenantStore(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public Task<TenantConfiguration> FindAsync(Guid id)
    {
        return Task.FromResult(_configuration.GetSection("Tenants").Get<TenantConfiguration[]>()?.FirstOrDefault(t => t.Id == id));
    }
}

public class TenantCreatedEto
{
    public Guid Id { get; set; }
}

public class TenantConnectionStringUpdatedEto
{
    public string ConnectionStringName { get; set; }

    public string NewValue { get; set; }
}
