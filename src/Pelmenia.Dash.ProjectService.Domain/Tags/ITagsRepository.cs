/*
 * ABP repository for Tags entities with int keys; it adds no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Tags;

public interface ITagsRepository : IRepository<Tags, int>
{
}
