/*
 * Fully audited, tenant-scoped aggregate root holding just a tag name under an int key.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Tags;

public class Tags : FullAuditedAggregateRoot<int>, IMultiTenant
{
    public virtual Guid? TenantId { get; set; }

    public virtual string Name { get; set; }
}
