/*
 * Extends CompanyFile queries with an IncludeDetails step used by CompanyFileRepository; either
 * branch returns the incoming query unchanged.
 */
using System.Linq;

using Pelmenia.Dash.ProjectService.Companies;

namespace Pelmenia.Dash.ProjectService.Companies;

public static class CompanyFileEfCoreQueryableExtensions
{
    public static IQueryable<CompanyFile> IncludeDetails(this IQueryable<CompanyFile> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
