// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EventBus.Distributed;

public interface IDistributedEventHandler<in TEvent>
{
    Task HandleEventAsync(TEvent eventData);
}

public interface IDistributedEventBus
{
    Task PublishAsync<TEvent>(TEvent eventData);
}

/* Hands each event, in this process, to every registered handler of its type. */
public class LocalDistributedEventBus : IDistributedEventBus
{
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public LocalDistributedEventBus(IServiceScopeFactory serviceScopeFactory)
    {
        _serviceScopeFactory = serviceScopeFactory;
    }

    public async Task PublishAsync<TEvent>(TEvent eventData)
    {
        using var scope = _serviceScopeFactory.CreateScope();
        foreach (var handler in scope.ServiceProvider.GetServices<IDistributedEventHandler<TEvent>>())
        {
            await handler.HandleEventAsync(eventData);
        }
    }
}
