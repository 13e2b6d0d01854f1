/*
 * Boots the ABP module graph, migrates the project database, inserts a company and a project from
 * the two arguments, then prints each visible project with its company name in id order.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Pelmenia.Dash.ProjectService.Companies;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.Uow;

namespace Pelmenia.Dash.ProjectService.Example;

/// <summary>
/// This dependency registers the DbContext and repositories that Main resolves.
/// </summary>
[DependsOn(typeof(ProjectServiceEntityFrameworkCoreModule))]
public class ExampleModule : AbpModule
{
}

/* Usage: dotnet run -- COMPANY PROJECT
 * Migrates the database of appsettings.json, adds the company and its project, and prints every
 * project with its company. */
public static class Program
{
    public static async Task Main(string[] args)
    {
        using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>();
        await application.InitializeAsync();
        using var scope = application.ServiceProvider.CreateScope();
        await scope.ServiceProvider.GetRequiredService<ProjectServiceDbContext>().Database.MigrateAsync();

        // With fewer than two arguments this indexing throws, after the migration has already run.
        // The returned company's Id becomes the project's foreign key.
        var company = await scope.ServiceProvider.GetRequiredService<ICompanyRepository>().InsertAsync(new Company { Name = args[0] });
        var projectRepository = scope.ServiceProvider.GetRequiredService<IProjectRepository>();
        await projectRepository.InsertAsync(new Project { Name = args[1], CompanyId = company.Id });

        // Keeps one unit of work open so the queryable is built and enumerated against a live
        // DbContext. Include loads Company so that its Name can be read below.
        using var unitOfWork = scope.ServiceProvider.GetRequiredService<IUnitOfWorkManager>().Begin();
        foreach (var project in await (await projectRepository.GetQueryableAsync()).Include(p => p.Company).OrderBy(p => p.Id).ToListAsync())
        {
            Console.WriteLine($"{project.Name} ({project.Company.Name})");
        }
    }
}
