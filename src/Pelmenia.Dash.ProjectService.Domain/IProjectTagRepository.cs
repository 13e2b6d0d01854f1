/*
 * ABP repository for ProjectTag, with no key type and no added members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService;

public interface IProjectTagRepository : IRepository<ProjectTag>
{
}
