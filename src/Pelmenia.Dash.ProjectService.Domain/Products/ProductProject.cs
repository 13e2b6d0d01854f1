using System;

namespace Pelmenia.Dash.ProjectService.Products;

public class ProductProject
{
    public virtual int ProductId { get; set; }

    public virtual int ProjectId { get; set; }

    public virtual Guid? TenantId { get; set; }
}
