/*
 * Provides an EF Core repository for ProductProject over ProjectServiceDbContext, with no single
 * key type given. WithDetailsAsync sends the base query through IncludeDetails.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService.Products;

public static class ProductProjectEfCoreQueryableExtensions
{
    /// <summary>
    /// Returns the query it is given whatever the include flag is, so any caller gets the plain
    /// entity query back.
    /// </summary>
    public static IQueryable<ProductProject> IncludeDetails(this IQueryable<ProductProject> queryable, bool include = true)
    {
        return queryable;
    }
}

public class ProductProjectRepository : EfCoreRepository<ProjectServiceDbContext, ProductProject>, IProductProjectRepository
{
    public ProductProjectRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<ProductProject>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
