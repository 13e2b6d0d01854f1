/*
 * ABP repository for ProductProject, with no key type and no added members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Products;

public interface IProductProjectRepository : IRepository<ProductProject>
{
}
