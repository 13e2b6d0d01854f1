/*
 * Same shape as a portfolio: a tenant-scoped, fully audited aggregate root with a name, an integer
 * status and a last-visit time.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Products;

public class Product : FullAuditedAggregateRoot<int>, IMultiTenant
{
    public virtual Guid? TenantId { get; set; }

    public virtual string Name { get; set; }

    public virtual int Status { get; set; }

    public virtual DateTime LastVisit { get; set; }
}
