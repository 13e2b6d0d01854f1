using System;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public class PortfolioProject
{
    public virtual int PortfolioId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
