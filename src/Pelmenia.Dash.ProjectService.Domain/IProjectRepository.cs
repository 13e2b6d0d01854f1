/*
 * ABP repository for Project entities with int keys; it adds no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService;

public interface IProjectRepository : IRepository<Project, int>
{
}
