/*
 * Goal text attached to a project by its int ProjectId, with its own long key and a tenant id.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService;

public class ProjectGoal : Entity<long>, IMultiTenant
{
    public virtual Guid? TenantId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual string Description { get; set; }
}
