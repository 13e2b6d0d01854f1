using System;
using Volo.Abp.Domain.Entities;

namespace Pelmenia.Dash.ProjectService;

public class ProjectGoal : Entity<long>
{
    public virtual Guid? TenantId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual string Description { get; set; }
}
