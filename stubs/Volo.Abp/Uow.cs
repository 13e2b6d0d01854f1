// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Uow;

public interface IUnitOfWorkManager
{
    /* A unit of work here is a service scope of its own. */
    IServiceScope Begin();
}

public class UnitOfWorkManager : IUnitOfWorkManager
{
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public UnitOfWorkManager(IServiceScopeFactory serviceScopeFactory)
    {
        _serviceScopeFactory = serviceScopeFactory;
    }

    public IServiceScope Begin()
    {
        return _serviceScopeFactory.CreateScope();
    }
}
