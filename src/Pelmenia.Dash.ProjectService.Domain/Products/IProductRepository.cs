/*
 * ABP repository for Product entities with int keys; it adds no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Pelmenia.Dash.ProjectService.Products;

public interface IProductRepository : IRepository<Product, int>
{
}
