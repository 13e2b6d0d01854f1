/*
 * Repository for Portfolio entities keyed by int. It adds nothing to the base EF Core repository,
 * which takes its context from the injected provider.
 */
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public class PortfolioRepository
    : EfCoreRepository<ProjectServiceDbContext, Portfolio, int>,
        IPortfolioRepository
{
    public PortfolioRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }
}
