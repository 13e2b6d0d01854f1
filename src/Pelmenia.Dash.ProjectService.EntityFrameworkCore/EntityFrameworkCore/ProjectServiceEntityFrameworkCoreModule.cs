/*
 * Registers ProjectServiceDbContext with ABP once the domain module and ABP's EF Core module are
 * loaded. It layers entity-specific repositories over the defaults and points the context at
 * PostgreSQL through Npgsql with its own migrations history table.
 */
using Microsoft.Extensions.DependencyInjection;



using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;

using Volo.Abp.EntityFrameworkCore;

using Volo.Abp.Modularity;

using Pelmenia.Dash.ProjectService.Portfolios;

using Pelmenia.Dash.ProjectService.Products;

using Pelmenia.Dash.ProjectService.Tags;



namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;



[DependsOn(

    typeof(ProjectServiceDomainModule),

    typeof(AbpEntityFrameworkCoreModule)

)]

public class ProjectServiceEntityFrameworkCoreModule : AbpModule

{

    public override void ConfigureServices(ServiceConfigurationContext context)

    {

        context.Services.AddAbpDbContext<ProjectServiceDbContext>(options =>

        {

            // Generic repositories are created for every entity in the context, including those
            // without a dedicated class; each AddRepository call below replaces the default for
            // its entity.
            options.AddDefaultRepositories(includeAllEntities: true);

            // Add Custom Projects Implementations

            options.AddRepository<Project, ProjectRepository>();

            // Company and CompanyFile repositories are qualified with the Companies namespace
            // because this file does not import it.
            options.AddRepository<Company, Companies.CompanyRepository>();

            options.AddRepository<Companies.CompanyFile, Companies.CompanyFileRepository>();

            options.AddRepository<ProjectGoal, ProjectGoalRepository>();

            options.AddRepository<ProjectTag, ProjectTagRepository>();

            // ======

            // Products 
            options.AddRepository<Product, Products.ProductRepository>();
            options.AddRepository<ProductProject, Products.ProductProjectRepository>();

            // Portfolios
            options.AddRepository<Portfolio, Portfolios.PortfolioRepository>();
            options.AddRepository<PortfolioProject, Portfolios.PortfolioProjectRepository>();

            // Tags
            options.AddRepository<Tags.Tags, Tags.TagsRepository>();

        });

        Configure<AbpDbContextOptions>(options =>
        {
            /* The main point to change your DBMS. */

            options.Configure<ProjectServiceDbContext>(c =>
            {
                c.UseNpgsql(b =>
                {
                    // A dedicated history table keeps this context's applied migrations apart from
                    // those of other contexts in the same database.
                    b.MigrationsHistoryTable("__ProjectService_Migrations");
                });
            });
        });
    }
}
