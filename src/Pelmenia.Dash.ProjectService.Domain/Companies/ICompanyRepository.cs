/*
 * ABP repository for Company entities with int keys; it adds no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Companies;

public interface ICompanyRepository : IRepository<Company, int>
{
}
