/*
 * ABP repository for PortfolioProject, with no key type and no added members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Portfolios;

public interface IPortfolioProjectRepository : IRepository<PortfolioProject>
{
}
