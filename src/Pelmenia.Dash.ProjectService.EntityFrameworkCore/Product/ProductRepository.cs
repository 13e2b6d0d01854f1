/*
 * Repository for Product entities keyed by int, using the base EF Core repository's behaviour with
 * a context from the injected provider.
 */
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService.Products;

public class ProductRepository
    : EfCoreRepository<ProjectServiceDbContext, Product, int>,
        IProductRepository
{
    public ProductRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }
}
