/*
 * Interface for the service's database context; it declares no members.
 */
namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;

public interface IProjectServiceDbContext
{
}
