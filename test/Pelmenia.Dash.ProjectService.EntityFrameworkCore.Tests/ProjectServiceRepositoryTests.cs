/*
 * Runs against one application and one migrated database, both shared by every test in the class
 * through the MigratedApplication fixture. Since tables keep rows from other tests, each test
 * filters its reads by the ids it inserted or by a project id that no other test here uses. Each
 * test writes in one service scope and reads in a second, which resolves its own services. The
 * last tests check how each repository type resolves and that a company without a name is refused
 * when saved.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Pelmenia.Dash.ProjectService.Companies;
using Pelmenia.Dash.ProjectService.Portfolios;
using Pelmenia.Dash.ProjectService.Products;
using Pelmenia.Dash.ProjectService.Tags;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.MultiTenancy;
using Xunit;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;

public class ProjectServiceRepositoryTests : IClassFixture<MigratedApplication>
{
    private readonly IServiceProvider _serviceProvider;

    public ProjectServiceRepositoryTests(MigratedApplication fixture)
    {
        _serviceProvider = fixture.Application.ServiceProvider;
    }

    [Fact]
    public async Task Stores_and_reads_a_project_with_its_category_company_and_users()
    {
        var userId = Guid.NewGuid();
        int projectId;
        using (var scope = _serviceProvider.CreateScope())
        {
            var categories = scope.ServiceProvider.GetRequiredService<IRepository<Category, int>>();
            // The parent is inserted first so that its generated Id exists for the child's
            // ParentCategoryId; the stub's InsertAsync saves at once, which fills Id.
            var parent = await categories.InsertAsync(new Category { CategoryName = "Clients" });
            var category = await categories.InsertAsync(new Category { CategoryName = "Web", ParentCategoryId = parent.Id });
            var company = await scope.ServiceProvider.GetRequiredService<ICompanyRepository>().InsertAsync(new Company { Name = "Acme" });
            var project = await scope.ServiceProvider.GetRequiredService<IProjectRepository>()
                .InsertAsync(new Project { Name = "Website", CompanyId = company.Id, CategoryId = category.Id });
            await scope.ServiceProvider.GetRequiredService<IRepository<ProjectUser>>().InsertAsync(new ProjectUser { ProjectId = project.Id, UserId = userId });
            projectId = project.Id;
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            // The include chain goes Category, then its ParentCategory, then that parent's
            // SubCategories, so the parent's children are loaded in the same query as the project.
            var project = await (await scope.ServiceProvider.GetRequiredService<IProjectRepository>().GetQueryableAsync())
                .Include(p => p.Company)
                .Include(p => p.Category).ThenInclude(c => c.ParentCategory).ThenInclude(c => c.SubCategories)
                .SingleAsync(p => p.Id == projectId);
            var user = await (await scope.ServiceProvider.GetRequiredService<IRepository<ProjectUser>>().GetQueryableAsync())
                .Include(u => u.Project)
                .SingleAsync(u => u.ProjectId == projectId);

            Assert.Equal(("Website", "Acme", "Web", "Clients"), (project.Name, project.Company.Name, project.Category.CategoryName, project.Category.ParentCategory.CategoryName));
            // Within one context the child reached through the parent must be the very instance
            // loaded as the project's category, and it must be the parent's only child.
            Assert.Same(project.Category, Assert.Single(project.Category.ParentCategory.SubCategories));
            // The test sets none of these values, so DirectFileUploadEnabled, Language and
            // CreationTime must come from defaults in the entity or its mapping. CreationTime must
            // also come back from the database with kind Utc.
            Assert.True(project.DirectFileUploadEnabled);
            Assert.Equal("EN", project.Company.Language);
            Assert.Equal(DateTimeKind.Utc, project.CreationTime.Kind);
            Assert.NotEqual(default, project.CreationTime);
            Assert.Equal((userId, "Website"), (user.UserId, user.Project.Name));
        }
    }

    [Fact]
    public async Task Stores_and_reads_a_company_with_its_files()
    {
        int companyId;
        using (var scope = _serviceProvider.CreateScope())
        {
            companyId = (await scope.ServiceProvider.GetRequiredService<ICompanyRepository>().InsertAsync(new Company { Name = "Initech" })).Id;
            var files = scope.ServiceProvider.GetRequiredService<ICompanyFileRepository>();
            await files.InsertAsync(new CompanyFile { CompanyId = companyId, FileId = 10 });
            await files.InsertAsync(new CompanyFile { CompanyId = companyId, FileId = 11 });
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            // This reads every file in the shared database, so the result is filtered by companyId
            // and sorted, since row order is not given.
            var files = await scope.ServiceProvider.GetRequiredService<ICompanyFileRepository>().GetListAsync(includeDetails: true);

            Assert.Equal(new long[] { 10, 11 }, files.Where(f => f.CompanyId == companyId).Select(f => f.FileId).Order());
        }
    }

    [Fact]
    public async Task Stores_and_reads_a_product_and_its_project_links()
    {
        int productId;
        using (var scope = _serviceProvider.CreateScope())
        {
            productId = (await scope.ServiceProvider.GetRequiredService<IProductRepository>().InsertAsync(new Product { Name = "Dash", LastVisit = DateTime.UtcNow })).Id;
            var links = scope.ServiceProvider.GetRequiredService<IProductProjectRepository>();
            await links.InsertAsync(new ProductProject { ProductId = productId, ProjectId = 1 });
            await links.InsertAsync(new ProductProject { ProductId = productId, ProjectId = 2 });
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            // Products are read without details and links with them, so the test covers both
            // branches of GetListAsync.
            var products = await scope.ServiceProvider.GetRequiredService<IProductRepository>().GetListAsync();
            var links = await scope.ServiceProvider.GetRequiredService<IProductProjectRepository>().GetListAsync(includeDetails: true);

            Assert.Equal("Dash", products.Single(p => p.Id == productId).Name);
            Assert.Equal(new[] { 1, 2 }, links.Where(l => l.ProductId == productId).Select(l => l.ProjectId).Order());
        }
    }

    [Fact]
    public async Task Stores_and_reads_a_portfolio_and_its_project_links()
    {
        int portfolioId;
        using (var scope = _serviceProvider.CreateScope())
        {
            portfolioId = (await scope.ServiceProvider.GetRequiredService<IPortfolioRepository>().InsertAsync(new Portfolio { Name = "Q3", LastVisit = DateTime.UtcNow })).Id;
            var links = scope.ServiceProvider.GetRequiredService<IPortfolioProjectRepository>();
            await links.InsertAsync(new PortfolioProject { PortfolioId = portfolioId, ProjectId = 3 });
            await links.InsertAsync(new PortfolioProject { PortfolioId = portfolioId, ProjectId = 4 });
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            var portfolios = await scope.ServiceProvider.GetRequiredService<IPortfolioRepository>().GetListAsync();
            var links = await scope.ServiceProvider.GetRequiredService<IPortfolioProjectRepository>().GetListAsync(includeDetails: true);

            Assert.Equal("Q3", portfolios.Single(p => p.Id == portfolioId).Name);
            Assert.Equal(new[] { 3, 4 }, links.Where(l => l.PortfolioId == portfolioId).Select(l => l.ProjectId).Order());
        }
    }

    [Fact]
    public async Task Stores_and_reads_a_tag_and_its_project_tags()
    {
        int tagId;
        using (var scope = _serviceProvider.CreateScope())
        {
            tagId = (await scope.ServiceProvider.GetRequiredService<ITagsRepository>().InsertAsync(new Tags.Tags { Name = "urgent" })).Id;
            var projectTags = scope.ServiceProvider.GetRequiredService<IProjectTagRepository>();
            await projectTags.InsertAsync(new ProjectTag { TagId = tagId, ProjectId = 5 });
            await projectTags.InsertAsync(new ProjectTag { TagId = tagId, ProjectId = 6 });
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            var tags = await scope.ServiceProvider.GetRequiredService<ITagsRepository>().GetListAsync(includeDetails: true);
            var projectTags = await scope.ServiceProvider.GetRequiredService<IProjectTagRepository>().GetListAsync(includeDetails: true);

            Assert.Equal("urgent", tags.Single(t => t.Id == tagId).Name);
            Assert.Equal(new[] { 5, 6 }, projectTags.Where(t => t.TagId == tagId).Select(t => t.ProjectId).Order());
        }
    }

    [Fact]
    public async Task Gives_a_new_tag_the_current_tenant_and_shows_it_to_that_tenant_alone()
    {
        // ICurrentTenant is taken from the root provider. With the stub's CurrentTenant, the id
        // set by Change lives in an AsyncLocal and holds across the awaits inside each using
        // block, until disposal restores the previous id.
        var currentTenant = _serviceProvider.GetRequiredService<ICurrentTenant>();
        var tenantId = Guid.NewGuid();
        int tagId;
        using (currentTenant.Change(tenantId))
        using (var scope = _serviceProvider.CreateScope())
        {
            // The test never sets TenantId; the assertion below requires the tag to carry the
            // tenant that was current when it was saved.
            tagId = (await scope.ServiceProvider.GetRequiredService<ITagsRepository>().InsertAsync(new Tags.Tags { Name = "internal" })).Id;
        }

        // Three readers: the writing tenant, an unknown tenant, and the host (null). Only the
        // first should see the tag, with its TenantId.
        foreach (var (readerId, seen) in new[] { (tenantId, true), (Guid.NewGuid(), false), ((Guid?)null, false) })
        {
            using (currentTenant.Change(readerId))
            using (var scope = _serviceProvider.CreateScope())
            {
                var tags = await scope.ServiceProvider.GetRequiredService<ITagsRepository>().GetListAsync();

                // The filter on tagId limits the check to this tag. For a reader that must not see
                // it, the expected sequence is empty.
                Assert.Equal(seen ? new Guid?[] { tenantId } : new Guid?[0], tags.Where(t => t.Id == tagId).Select(t => t.TenantId));
            }
        }
    }

    [Fact]
    public async Task Stores_and_reads_the_goals_of_a_project()
    {
        // Project id 7 is used by no other test in this class, so the later filter finds only
        // these two goals.
        using (var scope = _serviceProvider.CreateScope())
        {
            var goals = scope.ServiceProvider.GetRequiredService<IProjectGoalRepository>();
            await goals.InsertAsync(new ProjectGoal { ProjectId = 7, Description = "Launch" });
            await goals.InsertAsync(new ProjectGoal { ProjectId = 7, Description = "Grow" });
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            var goals = await (await scope.ServiceProvider.GetRequiredService<IProjectGoalRepository>().GetQueryableAsync()).Where(g => g.ProjectId == 7).ToListAsync();

            Assert.Equal(new[] { "Grow", "Launch" }, goals.Select(g => g.Description).Order());
        }
    }

    /// <summary>
    /// IsType requires the exact type, not a subclass. Project is checked through both its own
    /// interface and the generic one. Category and ProjectUser, which have no repository of their
    /// own, must get the generic EfCoreRepository.
    /// </summary>
    [Theory]
    [InlineData(typeof(IProjectRepository), typeof(ProjectRepository))]
    [InlineData(typeof(IRepository<Project, int>), typeof(ProjectRepository))]
    [InlineData(typeof(ICompanyRepository), typeof(CompanyRepository))]
    [InlineData(typeof(ICompanyFileRepository), typeof(CompanyFileRepository))]
    [InlineData(typeof(IProjectGoalRepository), typeof(ProjectGoalRepository))]
    [InlineData(typeof(IProjectTagRepository), typeof(ProjectTagRepository))]
    [InlineData(typeof(IProductRepository), typeof(ProductRepository))]
    [InlineData(typeof(IProductProjectRepository), typeof(ProductProjectRepository))]
    [InlineData(typeof(IPortfolioRepository), typeof(PortfolioRepository))]
    [InlineData(typeof(IPortfolioProjectRepository), typeof(PortfolioProjectRepository))]
    [InlineData(typeof(ITagsRepository), typeof(TagsRepository))]
    [InlineData(typeof(IRepository<Category, int>), typeof(EfCoreRepository<ProjectServiceDbContext, Category, int>))]
    [InlineData(typeof(IRepository<ProjectUser>), typeof(EfCoreRepository<ProjectServiceDbContext, ProjectUser>))]
    public void Resolves_each_repository_type_to_its_repository(Type serviceType, Type repositoryType)
    {
        using var scope = _serviceProvider.CreateScope();

        Assert.IsType(repositoryType, scope.ServiceProvider.GetRequiredService(serviceType));
    }

    [Fact]
    public async Task Refuses_a_company_without_its_name()
    {
        // A separate scope keeps the failed insert out of the contexts other tests use.
        using var scope = _serviceProvider.CreateScope();

        // DbUpdateException is raised by SaveChanges when the database rejects the row; the stub's
        // InsertAsync calls SaveChanges at once, so the insert itself throws.
        await Assert.ThrowsAsync<DbUpdateException>(() => scope.ServiceProvider.GetRequiredService<ICompanyRepository>().InsertAsync(new Company()));
    }
}
