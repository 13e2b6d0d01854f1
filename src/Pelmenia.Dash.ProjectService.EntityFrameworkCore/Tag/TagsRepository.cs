/*
 * Provides an EF Core repository for Tags keyed by int over ProjectServiceDbContext. Its detail
 * query reuses the base query via IncludeDetails.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService.Tags;

public static class TagsEfCoreQueryableExtensions
{
    public static IQueryable<Tags> IncludeDetails(this IQueryable<Tags> queryable, bool include = true)
    {
        return queryable;
    }
}

public class TagsRepository : EfCoreRepository<ProjectServiceDbContext, Tags, int>, ITagsRepository
{
    public TagsRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Builds on GetQueryableAsync. Since IncludeDetails returns its input unchanged, this query
    /// matches the plain one.
    /// </summary>
    public override async Task<IQueryable<Tags>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
