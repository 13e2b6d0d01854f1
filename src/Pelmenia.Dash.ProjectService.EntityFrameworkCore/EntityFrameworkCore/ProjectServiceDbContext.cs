/*
 * Defines the Entity Framework Core database context for the project service on top of the ABP
 * AbpDbContext base, exposing one set per stored entity (projects, companies, products,
 * portfolios, tags and their link tables). The table mappings themselves come from the
 * ConfigureProjectService extension, applied each time the model is built.
 */
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService.Products;
using Pelmenia.Dash.ProjectService.Portfolios;
using Pelmenia.Dash.ProjectService.Companies;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore
{

    /// <summary>
    /// Selects the connection string by name, and the design-time factory reads that same name, so
    /// migrations target the database the running service uses.
    /// </summary>
    [ConnectionStringName(ProjectServiceDbProperties.ConnectionStringName)]
    public class ProjectServiceDbContext :
        AbpDbContext<ProjectServiceDbContext>,
        IProjectServiceDbContext
    {
        public DbSet<Project> Projects { get; set; }
        public DbSet<Category> Categories { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<ProjectUser> ProjectUsers { get; set; }
        public DbSet<ProjectGoal> ProjectGoals { get; set; }
        public DbSet<ProjectTag> ProjectTags { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<ProductProject> ProductProjects { get; set; }
        public DbSet<Portfolio> Portfolios { get; set; }
        public DbSet<PortfolioProject> PortfolioProjects { get; set; }
        public DbSet<Pelmenia.Dash.ProjectService.Tags.Tags> Tags { get; set; }
        public DbSet<CompanyFile> CompanyFiles { get; set; }

        public ProjectServiceDbContext(DbContextOptions<ProjectServiceDbContext> options)
            : base(options)
        {

        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // The base call runs first so ABP's own model setup is in place before this module's
            // mappings are added on top.
            base.OnModelCreating(builder);
            builder.ConfigureProjectService();
        }
    }
}
