using System;

namespace Pelmenia.Dash.ProjectService;

public class ProjectTag
{
    public virtual int TagId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
