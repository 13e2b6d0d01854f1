/*
 * Provides the EF Core repository for CompanyFile over ProjectServiceDbContext, whose detail query
 * runs the base queryable through IncludeDetails.
 */
using System;


using System.Linq;

using System.Linq.Dynamic.Core;


using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Volo.Abp.Domain.Repositories;

using Volo.Abp.Domain.Repositories.EntityFrameworkCore;

using Volo.Abp.EntityFrameworkCore;

using Pelmenia.Dash.ProjectService.EntityFrameworkCore;

using Pelmenia.Dash.ProjectService.Products;



namespace Pelmenia.Dash.ProjectService.Companies;



public class CompanyFileRepository : EfCoreRepository<ProjectServiceDbContext, CompanyFile>, ICompanyFileRepository

{

    public CompanyFileRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider)

        : base(dbContextProvider)

    {

    }

    

    /// <summary>
    /// Overrides the base detail query: it awaits the context-backed queryable first, then applies
    /// IncludeDetails with include left at its default of true.
    /// </summary>
    public override async Task<IQueryable<CompanyFile>> WithDetailsAsync()

    {

        return (await GetQueryableAsync()).IncludeDetails();

    }

}
