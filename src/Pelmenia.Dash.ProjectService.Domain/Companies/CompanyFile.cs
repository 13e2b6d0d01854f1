/*
 * Tenant-scoped link between a company and a long file id. GetKeys makes the pair CompanyId,
 * FileId its identity.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Companies;

public class CompanyFile : Entity, IMultiTenant
{
    public virtual int CompanyId { get; set; }

    public virtual long FileId { get; set; }

    public virtual Guid? TenantId { get; set; }

    public override object[] GetKeys()
    {
        return new object[] { CompanyId, FileId };
    }
}
