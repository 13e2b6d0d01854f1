/*
 * Tenant-scoped link between a tag and a project, identified by the pair TagId, ProjectId that
 * GetKeys returns.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

public class ProjectTag : Entity, IMultiTenant
{
    public virtual int TagId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }

    public override object[] GetKeys()
    {
        return new object[] { TagId, ProjectId };
    }
}
