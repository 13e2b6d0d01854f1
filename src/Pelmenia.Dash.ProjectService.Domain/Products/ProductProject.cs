/*
 * Joins a product to a project within a tenant. Its identity is the pair ProductId, ProjectId
 * returned by GetKeys.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Products;

public class ProductProject : Entity, IMultiTenant
{
    public virtual int ProductId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }

    public override object[] GetKeys()
    {
        return new object[] { ProductId, ProjectId };
    }
}
