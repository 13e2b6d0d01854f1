/*
 * ABP repository for ProjectGoal entities with long keys; it adds no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService;

public interface IProjectGoalRepository : IRepository<ProjectGoal, long>
{
}
