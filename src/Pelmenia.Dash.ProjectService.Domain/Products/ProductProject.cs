using System;
using Volo.Abp.MultiTenancy;

namespace Pelmenia.Dash.ProjectService.Products;

public class ProductProject : IMultiTenant
{
    public virtual int ProductId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
