using System;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

public class ProjectTag : IMultiTenant
{
    public virtual int TagId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
