// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Data;

[AttributeUsage(AttributeTargets.Class)]
public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}

public interface IHasExtraProperties
{
    Dictionary<string, object> ExtraProperties { get; }
}
