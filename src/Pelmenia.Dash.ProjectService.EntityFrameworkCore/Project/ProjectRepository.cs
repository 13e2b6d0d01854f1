/*
 * Repository for Project entities keyed by int. It relies on the base EF Core repository, which
 * resolves its context from the injected provider.
 */
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService;

public class ProjectRepository
    : EfCoreRepository<ProjectServiceDbContext, Project, int>,
        IProjectRepository
{
    public ProjectRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }
}
