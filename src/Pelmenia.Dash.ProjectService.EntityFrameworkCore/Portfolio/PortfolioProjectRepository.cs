/*
 * Provides an EF Core repository for PortfolioProject over ProjectServiceDbContext, with no single
 * key type given. Its detail query is built by passing the base query through IncludeDetails.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public static class PortfolioProjectEfCoreQueryableExtensions
{
    public static IQueryable<PortfolioProject> IncludeDetails(this IQueryable<PortfolioProject> queryable, bool include = true)
    {
        return queryable;
    }
}

public class PortfolioProjectRepository : EfCoreRepository<ProjectServiceDbContext, PortfolioProject>, IPortfolioProjectRepository
{
    public PortfolioProjectRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Gets the base query and passes it to IncludeDetails. That method returns the query
    /// unchanged, so the result loads the same data as GetQueryableAsync.
    /// </summary>
    public override async Task<IQueryable<PortfolioProject>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
