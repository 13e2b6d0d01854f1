/*
 * Repository for ProjectGoal entities keyed by long rather than int. All behaviour comes from the
 * base EF Core repository over ProjectServiceDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService;

public class ProjectGoalRepository
    : EfCoreRepository<ProjectServiceDbContext, ProjectGoal, long>,
        IProjectGoalRepository
{
    public ProjectGoalRepository(IDbContextProvider<ProjectServiceDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }
}
