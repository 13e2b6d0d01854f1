// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
namespace Volo.Abp.DistributedLocking;

public interface IAbpDistributedLock
{
}

public class LocalAbpDistributedLock : IAbpDistributedLock
{
}
