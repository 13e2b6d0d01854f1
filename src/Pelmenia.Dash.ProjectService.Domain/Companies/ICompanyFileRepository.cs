/*
 * ABP repository for CompanyFile, with no key type and no added members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Companies;

public interface ICompanyFileRepository : IRepository<CompanyFile>
{
}
