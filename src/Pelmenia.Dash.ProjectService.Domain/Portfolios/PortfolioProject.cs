using System;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public class PortfolioProject : IMultiTenant
{
    public virtual int PortfolioId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
