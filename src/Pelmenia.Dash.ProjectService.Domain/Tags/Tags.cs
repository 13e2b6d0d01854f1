using System;
using Volo.Abp.Domain.Entities.Auditing;

namespace Pelmenia.Dash.ProjectService.Tags;

public class Tags : FullAuditedAggregateRoot<int>
{
    public virtual Guid? TenantId { get; set; }

    public virtual string Name { get; set; }
}
