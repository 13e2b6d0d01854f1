/*
 * Tenant-scoped link between a portfolio and a project. It has no Id of its own, and GetKeys
 * returns PortfolioId then ProjectId.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public class PortfolioProject : Entity, IMultiTenant
{
    public virtual int PortfolioId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }

    public override object[] GetKeys()
    {
        return new object[] { PortfolioId, ProjectId };
    }
}
