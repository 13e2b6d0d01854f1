/*
 * ABP repository for Portfolio entities with int keys; it adds no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public interface IPortfolioRepository : IRepository<Portfolio, int>
{
}
