using System;

namespace Pelmenia.Dash.ProjectService.Companies;

public class CompanyFile
{
    public virtual int CompanyId { get; set; }

    public virtual long FileId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
