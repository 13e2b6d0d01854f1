/*
 * Defines the EF Core repository for Company entities keyed by int, relying wholly on the
 * inherited EfCoreRepository members and passing the context provider to the base.
 */
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;

using Volo.Abp.Domain.Repositories;

using Volo.Abp.Domain.Repositories.EntityFrameworkCore;

using Volo.Abp.EntityFrameworkCore;



namespace Pelmenia.Dash.ProjectService.Companies;



public class CompanyRepository : EfCoreRepository<ProjectServiceDbContext, Company, int>, ICompanyRepository

{

    public CompanyRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider) : base(dbContextProvider)

    {

    }

}
