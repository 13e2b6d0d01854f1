// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}

public interface ICurrentTenant
{
    Guid? Id { get; }

    IDisposable Change(Guid? id);
}

/* The tenant that the running flow works for (none: the host), until what Change returns is disposed. */
public class CurrentTenant : ICurrentTenant
{
    private readonly AsyncLocal<Guid?> _id = new();

    public Guid? Id => _id.Value;

    public IDisposable Change(Guid? id)
    {
        var previous = new PreviousTenant(_id, _id.Value);
        _id.Value = id;
        return previous;
    }

    private sealed class PreviousTenant : IDisposable
    {
        private readonly AsyncLocal<Guid?> _id;
        private readonly Guid? _previousId;

        public PreviousTenant(AsyncLocal<Guid?> id, Guid? previousId)
        {
            _id = id;
            _previousId = previousId;
        }

        public void Dispose()
        {
            _id.Value = _previousId;
        }
    }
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
