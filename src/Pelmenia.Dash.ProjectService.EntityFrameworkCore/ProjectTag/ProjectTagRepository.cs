/*
 * Provides an EF Core repository for ProjectTag with no single key type given. Detail queries come
 * from the base query passed through IncludeDetails.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService;

public static class ProjectTagEfCoreQueryableExtensions
{
    public static IQueryable<ProjectTag> IncludeDetails(this IQueryable<ProjectTag> queryable, bool include = true)
    {
        return queryable;
    }
}

public class ProjectTagRepository : EfCoreRepository<ProjectServiceDbContext, ProjectTag>, IProjectTagRepository
{
    public ProjectTagRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// The include flag keeps its default, and IncludeDetails returns the query as given, so no
    /// related data is eagerly loaded.
    /// </summary>
    public override async Task<IQueryable<ProjectTag>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
