/*
 * ABP module for the domain layer; its empty body overrides no module hooks.
 */
using Volo.Abp.Modularity;

namespace Pelmenia.Dash.ProjectService;

public class ProjectServiceDomainModule : AbpModule
{
}
