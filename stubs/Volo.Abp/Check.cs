// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;

namespace Volo.Abp;

public static class Check
{
    public static T NotNull<T>(T value, string parameterName)
    {
        if (value == null)
        {
            throw new ArgumentNullException(parameterName);
        }

        return value;
    }
}
