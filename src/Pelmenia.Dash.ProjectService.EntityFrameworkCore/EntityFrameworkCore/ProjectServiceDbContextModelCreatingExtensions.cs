/*
 * Builds the Entity Framework Core model for the project service from one extension method on
 * ModelBuilder. Each entity gets one builder.Entity block that puts it in a table named
 * ProjectServiceDbProperties.DbTablePrefix plus a fixed suffix, inside
 * ProjectServiceDbProperties.DbSchema. Where present, ConfigureByConvention applies ABP's standard
 * setup for the entity's base properties, and the calls after it set column names, lengths, store
 * defaults, indexes, composite keys and one self-referencing relationship. The default SQL strings
 * use PostgreSQL casts such as '0'::bigint, so the model only produces valid DDL on PostgreSQL.
 * The method must run while the model is being built, before the context is first used, or none of
 * these mappings exist.
 */
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService;
using Pelmenia.Dash.ProjectService.Companies;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Pelmenia.Dash.ProjectService.Portfolios;
using Pelmenia.Dash.ProjectService.Products;
using Pelmenia.Dash.ProjectService.Tags;
using JetBrains.Annotations;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;
/// <summary>
/// Static holder so ConfigureProjectService can be called as an extension on any ModelBuilder.
/// </summary>
public static class ProjectServiceDbContextModelCreatingExtensions
{
    /// <summary>
    /// Configures every entity of the service in one pass. Later configuration calls for the same
    /// entity or property override earlier ones, so anything set in a block wins over the
    /// conventions applied at its start.
    /// </summary>
    public static void ConfigureProjectService([NotNull] this ModelBuilder builder)
    {
        // ABP's Check.NotNull throws ArgumentNullException on a null builder, so nothing is
        // half-configured.
        Check.NotNull(builder, nameof(builder));

        // Project has the most explicit mapping: legacy column names, length limits, several
        // unique indexes and many store defaults for feature and notification flags.
        builder.Entity<Project>(entity =>
        {
            // The table name is the shared prefix concatenated with "project", and the schema
            // comes from the same settings class, so changing either setting moves every table
            // here.
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "project", ProjectServiceDbProperties.DbSchema);
            // Called before the explicit property mappings so the column names and defaults set
            // below are not replaced by the convention setup.
            entity.ConfigureByConvention();

            // This index covers the audit LastModificationTime column, not LastActivityDate; only
            // the index name mentions last activity.
            entity.HasIndex(e => e.LastModificationTime, "idx_lastactivity");
            entity.HasIndex(e => e.CompanyId, "idx_project_companyid");
            entity.HasIndex(e => e.CategoryId, "idx_projectcategoryid");
            // Two projects cannot share a DropboxName; the insert or update fails when SaveChanges
            // runs. If the column is nullable, PostgreSQL still lets several rows hold NULL
            // because NULLs are not treated as equal in a unique index.
            entity.HasIndex(e => e.DropboxName, "idx_projectdropboxunique").IsUnique();
            // Uniqueness is per company: a project "Alpha" may exist in company 1 and in company
            // 2, but a second "Alpha" in company 1 is rejected by the database.
            entity.HasIndex(e => new { e.Name, e.CompanyId }, "idx_uniqueprojname").IsUnique();

            // Columns needing explicit mapping where PG snake_case ≠ EF-generated default
            entity.Property(e => e.CompanyId).HasColumnName("companyid");
            // From here on each property is pinned to its existing column name; renaming a
            // property is safe, but changing a string here points EF at a different column.
            entity.Property(e => e.Status).HasColumnName("projectstatus");
            entity.Property(e => e.AllowNotifyAnyone).HasColumnName("projectallownotifyanyone");
            entity.Property(e => e.Announcement).HasColumnName("projectannouncement");
            entity.Property(e => e.AnouncementIsOn).HasColumnName("projectannouncementison");
            entity.Property(e => e.AutoArchived).HasColumnName("projectautoarchived");
            entity.Property(e => e.AutoarchivedDatetime).HasColumnName("projectautoarchiveddatetime");
            entity.Property(e => e.DefaultPrivacy).HasColumnName("projectdefaultprivacy");
            // numeric(10,2) keeps two decimals and at most eight digits before the point, so
            // 99999999.99 is the largest value; PostgreSQL rounds 1234.567 to 1234.57 and rejects
            // 100000000.00 with an overflow error.
            entity.Property(e => e.Budget).HasPrecision(10, 2).HasColumnName("projectbudget");
            entity.Property(e => e.CategoryId).HasColumnName("projectcategoryid");
            entity.Property(e => e.Completed).HasColumnName("projectcompleted");
            entity.Property(e => e.CompletedByUserId).HasColumnName("projectcompletedbyuserid");
            entity.Property(e => e.CompletedDateTime).HasColumnName("projectcompleteddatetime");
            entity.Property(e => e.Description).HasColumnName("projectdescription");
            // The store default applies only when the INSERT leaves the column out; EF omits a
            // property whose store default is set when its CLR value is the type's default, so a
            // DepartmentId of 0 is filled in by the database.
            entity.Property(e => e.DepartmentId).HasColumnName("departmentid").HasDefaultValueSql("'0'::bigint");
            // For a non-nullable bool with a store default of true, EF treats false as "not set"
            // and leaves it out of the INSERT, so a new row gets true even when false was
            // assigned; later updates do store false. IsRequired makes the column NOT NULL.
            entity.Property(e => e.DirectFileUploadEnabled).IsRequired().HasDefaultValueSql("true").HasColumnName("projectdirectfileuploadsenabled");
            // Max length 50 becomes the column size, so a longer dropbox name fails at the
            // database.
            entity.Property(e => e.DropboxName).HasMaxLength(50).HasColumnName("projectdropboxname");
            entity.Property(e => e.EmailAttachmentEnabled).IsRequired().HasDefaultValueSql("true").HasColumnName("projectemailattachmentsenabled");
            entity.Property(e => e.EmailNotificationsEnabled).IsRequired().HasDefaultValueSql("true").HasColumnName("projectemailnotificationsenabled");
            entity.Property(e => e.EndDate).HasColumnName("projectenddate");
            entity.Property(e => e.HarvestEnabled).HasColumnName("projectharvestenabled");
            entity.Property(e => e.HasArchivedActivity).HasColumnName("projecthasarchivedactivity");
            entity.Property(e => e.IsBillable).IsRequired().HasDefaultValueSql("true").HasColumnName("projectisbillable");
            entity.Property(e => e.IsOnboardingProject).HasColumnName("projectisonboardingproject");
            entity.Property(e => e.IsSampleProject).HasColumnName("projectissampleproject");
            entity.Property(e => e.LastActivityDate).HasColumnName("projectlastactivitydate");
            entity.Property(e => e.StartPage).HasColumnName("projectstartpage");
            entity.Property(e => e.OverviewPage).HasColumnName("projectoverviewstartpage");
            entity.Property(e => e.TaskStartPage).HasColumnName("projecttasksstartpage");
            entity.Property(e => e.Logo).HasMaxLength(255).HasColumnName("projectlogo");
            // Limited to 20 characters; rows inserted without a value get the literal default cast
            // to character varying.
            entity.Property(e => e.LogoUploadedToServer).HasMaxLength(20).HasDefaultValueSql("'webserver1'::character varying").HasColumnName("projectlogouploadedtoserver");
            entity.Property(e => e.Name).HasMaxLength(255).HasColumnName("projectname");
            // The same required-with-true-default pattern as above repeats across the notification
            // flags; the flags without IsRequired or a default follow the nullability of their CLR
            // type.
            entity.Property(e => e.NotifybyEmailCommentIncludeAssigned).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifybyemailcommentincludeassigned");
            entity.Property(e => e.NotifybyEmailCommentIncludeCommentators).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifybyemailcommentincludecommentators");
            entity.Property(e => e.NotifybyEmailCommentIncludeCompleter).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifybyemailcommentincludecompleter");
            entity.Property(e => e.NotifybyEmailCommentincludeCreator).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifybyemailcommentincludecreator");
            entity.Property(e => e.NotifybyEmailMessageEveryone).HasColumnName("projectnotifybyemailmessageeveryone");
            entity.Property(e => e.NotifybyEmailTaskvEveryone).HasColumnName("projectnotifybyemailtaskeveryone");
            entity.Property(e => e.NotifyCommentIncludeAssigned).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifycommentincludeassigned");
            entity.Property(e => e.NotifyCommentIncludeCommentators).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifycommentincludecommentators");
            entity.Property(e => e.NotifyCommentIncludeCompleter).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifycommentincludecompleter");
            entity.Property(e => e.NotifyCommentIncludeCreator).IsRequired().HasDefaultValueSql("true").HasColumnName("projectnotifycommentincludecreator");
            entity.Property(e => e.Type).HasColumnName("projecttype");
            entity.Property(e => e.NotifyEveryone).HasColumnName("projectnotifyeveryone");
            entity.Property(e => e.NotifyFileEveryone).HasColumnName("projectnotifyfileeveryone");
            entity.Property(e => e.NotifyLinkEveryone).HasColumnName("projectnotifylinkeveryone");
            entity.Property(e => e.NotifyMessageEveryone).HasColumnName("projectnotifymessageeveryone");
            entity.Property(e => e.NotifyMilestoneAssignee).HasColumnName("projectnotifymilestoneassignee");
            entity.Property(e => e.NotifyNotebookEveryone).HasColumnName("projectnotifynotebookeveryone");
            entity.Property(e => e.NotifyPrivateItemEveryone).HasColumnName("projectnotifyprivateitemeveryone");
            entity.Property(e => e.NotifyTaskAssignee).HasColumnName("projectnotifytaskassignee");
            entity.Property(e => e.OwnerId).HasColumnName("projectownerid");
            entity.Property(e => e.Prefs).HasColumnName("projectprefs");
            // Unlike the boolean flags, this default is a smallint cast, so the column is numeric
            // and new rows start at 0 when no value is sent.
            entity.Property(e => e.PrivacyEnabled).HasDefaultValueSql("'0'::smallint").HasColumnName("projectprivacyenabled");
            entity.Property(e => e.ReplyByEmailEnabled).IsRequired().HasDefaultValueSql("true").HasColumnName("projectreplybyemailenabled");
            entity.Property(e => e.ShowPageBillingEnabled).HasColumnName("projectshowpagebilling");
            // Each show-page flag that has a true default shares the insert behaviour noted for
            // DirectFileUploadEnabled.
            entity.Property(e => e.ShowPageBoard).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpageboard");
            entity.Property(e => e.ShowPageComments).HasColumnName("projectshowpagecomments");
            entity.Property(e => e.ShowPageDashboard).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagedashboard");
            entity.Property(e => e.ShowPageFiles).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagefiles");
            entity.Property(e => e.ShowPageFinance).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagefinance");
            entity.Property(e => e.ShowPageForms).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpageforms");
            entity.Property(e => e.ShowPageGantt).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagegantt");
            entity.Property(e => e.ShowPageList).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagelist");
            entity.Property(e => e.ShowPageMessages).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagemessages");
            entity.Property(e => e.ShowPageMilestones).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagemilestones");
            entity.Property(e => e.ShowPageNotebook).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagenotebook");
            entity.Property(e => e.ShowPageRiskRegister).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpageriskregister");
            entity.Property(e => e.ShowPageTable).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagetable");
            entity.Property(e => e.ShowPageTasks).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagetasks");
            entity.Property(e => e.ShowPageTime).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpagetime");
            entity.Property(e => e.ShowPageWebLinks).IsRequired().HasDefaultValueSql("true").HasColumnName("projectshowpageweblinks");
            entity.Property(e => e.SkipWeekends).HasColumnName("projectskipweekends");
            entity.Property(e => e.StartDate).HasColumnName("projectstartdate");
            entity.Property(e => e.XeroEnabled).HasColumnName("projectxeroenabled");

            // IsRequired(false) makes the column nullable; EF throws while building the model if
            // the CLR property is a non-nullable value type.
            entity.Property(e => e.ResponsiblePersonId).HasColumnName("responsiblepersonid").IsRequired(false);

        });

        // Category forms a tree through ParentCategoryId and SubCategories, stored in one table.
        builder.Entity<Category>(b =>
        {
            b.ToTable(ProjectServiceDbProperties.DbTablePrefix + "category", ProjectServiceDbProperties.DbSchema);
            b.ConfigureByConvention();

            // The name is mandatory and at most 50 characters, with an explicit varchar column
            // type.
            b.Property(e => e.CategoryName).HasColumnName("name").IsRequired().HasMaxLength(50).HasColumnType("varchar");
            // Nullable, so categories with no parent are the roots of the tree.
            b.Property(e => e.ParentCategoryId).HasColumnName("parentcategoryid").IsRequired(false).HasColumnType("int");
            // Optional and at most 6 characters long.
            b.Property(e => e.CategoryColor).HasColumnName("categorycolor").IsRequired(false).HasMaxLength(6).HasColumnType("varchar");

            // Deleting a category deletes its subcategories through the foreign key, and the
            // cascade continues level by level down the tree; EF also deletes tracked children in
            // memory before saving.
            b.HasOne(x => x.ParentCategory).WithMany(x => x.SubCategories).HasForeignKey(x => x.ParentCategoryId).IsRequired(false).OnDelete(DeleteBehavior.Cascade).HasConstraintName("projectcategories_ibfk_1");
            // Index on the foreign key so loading children of one parent does not scan the whole
            // table.
            b.HasIndex(q => q.ParentCategoryId).HasDatabaseName("idx_projectcategoryparentid");
        });

        // Company maps address, contact and branding fields to lower-case columns, nearly all
        // optional.
        builder.Entity<Company>(b =>
        {
            b.ToTable(ProjectServiceDbProperties.DbTablePrefix + "company", ProjectServiceDbProperties.DbSchema);
            b.ConfigureByConvention();

            b.Property(e => e.Name).HasColumnName("name").IsRequired().HasMaxLength(255).HasColumnType("varchar");
            b.Property(e => e.LogoImage).HasColumnName("logoimage").IsRequired(false).HasColumnType("varchar");
            b.Property(e => e.LoginBackgroundColor).HasColumnName("loginbackgroundcolor").IsRequired(false).HasColumnType("varchar");
            b.Property(e => e.Addressline1).HasColumnName("addressline1").IsRequired(false).HasMaxLength(255).HasColumnType("varchar");
            b.Property(e => e.Addressline2).HasColumnName("addressline2").IsRequired(false).HasMaxLength(255).HasColumnType("varchar");
            b.Property(e => e.AddressCity).HasColumnName("city").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            b.Property(e => e.AddressState).HasColumnName("state").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            b.Property(e => e.AddressZip).HasColumnName("zip").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            // At most 3 characters.
            b.Property(e => e.CountryCode).HasColumnName("countrycode").IsRequired(false).HasMaxLength(3).HasColumnType("varchar");
            b.Property(e => e.Email1).HasColumnName("email1").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            b.Property(e => e.Email2).HasColumnName("email2").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            b.Property(e => e.Email3).HasColumnName("email3").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            b.Property(e => e.Website).HasColumnName("website").IsRequired(false).HasMaxLength(255).HasColumnType("varchar");
            // Cid is optional and capped at 20 characters.
            b.Property(e => e.Cid).HasColumnName("cid").IsRequired(false).HasMaxLength(20).HasColumnType("varchar");
            b.Property(e => e.Phone).HasColumnName("phone").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            b.Property(e => e.Fax).HasColumnName("fax").IsRequired(false).HasMaxLength(100).HasColumnType("varchar");
            // HasDefaultValue gives EF a literal default, so when no Language is sent on insert
            // the column gets "EN".
            b.Property(e => e.Language).HasColumnName("language").IsRequired().HasMaxLength(2).HasColumnType("char").HasDefaultValue("EN");
            // Status is required, with "active" as the literal default when none is sent.
            b.Property(e => e.Status).HasColumnName("status").IsRequired().HasMaxLength(10).HasColumnType("char").HasDefaultValue("active");
            b.Property(e => e.LogoUploadedtoServer).HasColumnName("logouploadedtoserver").IsRequired().HasMaxLength(20).HasColumnType("varchar").HasDefaultValue("webserver1");
            b.Property(e => e.IndustryCategoryid).HasColumnName("industrycategoryid").IsRequired(false).HasColumnType("int");
            b.Property(e => e.Profile).HasColumnName("profile").IsRequired(false).HasColumnType("text");
            b.Property(e => e.PrivateNotes).HasColumnName("privatenotes").IsRequired(false).HasColumnType("text");
            // Hubid is a bigint and ClientManagerUserId below is a uuid; both are optional.
            b.Property(e => e.Hubid).HasColumnName("hubid").IsRequired(false).HasColumnType("bigint");
            b.Property(e => e.ClientManagerUserId).HasColumnName("clientmanageruserid").IsRequired(false).HasColumnType("uuid");
        });

        // ProjectUser links a user to a project and holds that user's per-project flags and
        // permission switches. It does not call ConfigureByConvention, so only what is set here
        // applies.
        builder.Entity<ProjectUser>(entity =>
        {
            // The composite key (ProjectId, UserId) lets a user appear once per project; adding
            // the same pair again fails. The key constraint is named idx_primary.
            entity.HasKey(e => new { e.ProjectId, e.UserId }).HasName("idx_primary");
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "project_user", ProjectServiceDbProperties.DbSchema);

            // The key leads with ProjectId, so this reversed index serves lookups that start from
            // a user, such as listing one user's projects.
            entity.HasIndex(e => new { e.UserId, e.ProjectId }, "idx_userproject");
            // Supports ordering one user's projects by their last activity time.
            entity.HasIndex(e => new { e.UserId, e.LastActivityDatetime }, "idx_user_last_idx");
            // Supports filtering one user's projects by the starred flag.
            entity.HasIndex(e => new { e.UserId, e.IsStarred }, "idx_userid");

            // Permission columns carry a p_ prefix; most default to true in the database, a few
            // default to false, and some have no default.
            entity.Property(e => e.ProjectId).HasColumnName("projectid");
            entity.Property(e => e.UserId).HasColumnName("userid");
            entity.Property(e => e.IsObserving).HasColumnName("isobserving");
            entity.Property(e => e.IsStarred).HasColumnName("isstarred");
            entity.Property(e => e.LastActivityDatetime).HasColumnName("lastactivitydatetime");
            entity.Property(e => e.CanAccessInvoiceTracking).HasDefaultValueSql("true").HasColumnName("p_canaccessinvoicetracking");
            entity.Property(e => e.CanAddFiles).HasDefaultValueSql("true").HasColumnName("p_canaddfiles");
            entity.Property(e => e.CanAddForms).IsRequired().HasDefaultValueSql("true").HasColumnName("p_canaddforms");
            entity.Property(e => e.CanAddLinks).HasDefaultValueSql("true").HasColumnName("p_canaddlinks");
            entity.Property(e => e.CanAddMessages).HasDefaultValueSql("true").HasColumnName("p_canaddmessages");
            entity.Property(e => e.CanAddMilestones).HasDefaultValueSql("true").HasColumnName("p_canaddmilestones");
            entity.Property(e => e.CanAddNotebooks).HasDefaultValueSql("true").HasColumnName("p_canaddnotebooks");
            // False default: new memberships cannot add project updates unless the value is set.
            entity.Property(e => e.CanAddProjectUpdates).HasDefaultValueSql("false").HasColumnName("p_canaddprojectupdate");
            // No store default, so the inserted value is whatever the entity holds.
            entity.Property(e => e.CanAddRisks).HasColumnName("p_canaddrisks");
            entity.Property(e => e.CanAddTasklists).HasDefaultValueSql("true").HasColumnName("p_canaddtasklists");
            entity.Property(e => e.CanAddTasks).HasDefaultValueSql("true").HasColumnName("p_canaddtasks");
            entity.Property(e => e.CanEditAllTasks).HasColumnName("p_caneditalltasks");
            entity.Property(e => e.CanLogTime).HasDefaultValueSql("true").HasColumnName("p_canlogtime");
            entity.Property(e => e.CanManageCustomFields).HasColumnName("p_canmanagecustomfields");
            entity.Property(e => e.CanManageProjectBudget).HasColumnName("p_canmanageprojectbudget");
            entity.Property(e => e.CanManageRates).HasColumnName("p_canmanagerates");
            entity.Property(e => e.CanManageSchedule).HasColumnName("p_canmanageschedule");
            // Required with a true default, so the insert note on DirectFileUploadEnabled applies
            // here too.
            entity.Property(e => e.CanSetPrivacy).IsRequired().HasDefaultValueSql("true").HasColumnName("p_cansetprivacy");
            entity.Property(e => e.CanViewForms).IsRequired().HasDefaultValueSql("true").HasColumnName("p_canviewforms");
            entity.Property(e => e.CanViewProjectBudget).HasColumnName("p_canviewprojectbudget");
            entity.Property(e => e.CanViewProjectMembers).HasDefaultValueSql("false").HasColumnName("p_canviewprojectmembers");
            entity.Property(e => e.CanViewProjectUpdates).HasDefaultValueSql("false").HasColumnName("p_canviewprojectupdate");
            entity.Property(e => e.CanViewRates).HasColumnName("p_canviewrates");
            entity.Property(e => e.CanViewSchedule).HasColumnName("p_canviewschedule");
            // Membership does not grant administrator rights by default; a new row gets false
            // unless set.
            entity.Property(e => e.IsProjectAdminstrator).HasDefaultValueSql("false").HasColumnName("p_projectadministrator");
            entity.Property(e => e.CanViewAllTimelogs).HasDefaultValueSql("true").HasColumnName("p_viewalltimelogs");
            entity.Property(e => e.CanViewEstimatedTime).IsRequired().HasDefaultValueSql("true").HasColumnName("p_viewestimatedtime");
            entity.Property(e => e.CanViewLinks).HasDefaultValueSql("true").HasColumnName("p_viewlinks");
            entity.Property(e => e.CanViewMessageAndFiles).HasDefaultValueSql("true").HasColumnName("p_viewmessagesandfiles");
            entity.Property(e => e.CanViewNotebooks).HasDefaultValueSql("true").HasColumnName("p_viewnotebook");
            entity.Property(e => e.CanViewRiskRegister).HasDefaultValueSql("true").HasColumnName("p_viewriskregister");
            entity.Property(e => e.CanViewTaskAndMilestones).HasDefaultValueSql("true").HasColumnName("p_viewtasksandmilestones");
            entity.Property(e => e.CanViewTimelogs).HasDefaultValueSql("true").HasColumnName("p_viewtimelog");
            // The only column in this block without the p_ prefix; required with a true default.
            entity.Property(e => e.CanReceiveEmailNotifications).IsRequired().HasDefaultValueSql("true").HasColumnName("receiveemailnotifications");
        });

        // ProjectGoal stores short goal texts for a project.
        builder.Entity<ProjectGoal>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "project_goal", ProjectServiceDbProperties.DbSchema);
            // Not unique, so a project may have any number of goals.
            entity.HasIndex(e => new { e.ProjectId }, "idx_projectgoal");

            entity.Property(e => e.ProjectId).HasColumnName("projectid").IsRequired();
            // The Description property lives in the column named projectgoal and is required, at
            // most 255 characters.
            entity.Property(e => e.Description).HasColumnName("projectgoal").IsRequired().HasMaxLength(255);
        });

        // ProjectTag is mapped to the table with suffix "product_tag".
        builder.Entity<ProjectTag>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "product_tag", ProjectServiceDbProperties.DbSchema);
            // The composite key (TagId, ProjectId) allows one row per tag and project pair, and
            // its order makes lookups by tag the efficient direction.
            entity.HasKey(e => new { e.TagId, e.ProjectId });


        });

        // Product gets only the table name and ABP conventions; its columns use the names EF
        // derives from the properties.
        builder.Entity<Product>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "product", ProjectServiceDbProperties.DbSchema);
            entity.ConfigureByConvention();
        });

        // Join rows between products and projects; the composite key blocks duplicate pairs.
        builder.Entity<ProductProject>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "product_project", ProjectServiceDbProperties.DbSchema);
            entity.HasKey(e => new { e.ProductId, e.ProjectId });
        });

        // Portfolio, like Product, relies on conventions for its columns.
        builder.Entity<Portfolio>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "portfolio", ProjectServiceDbProperties.DbSchema);
            entity.ConfigureByConvention();
        });

        // Join rows between portfolios and projects; one row per pair.
        builder.Entity<PortfolioProject>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "portfolio_project", ProjectServiceDbProperties.DbSchema);
            entity.HasKey(e => new { e.PortfolioId, e.ProjectId });
        });

        // Qualified as Tags.Tags because inside this namespace a bare Tags resolves to the
        // Pelmenia.Dash.ProjectService.Tags namespace, not the entity type.
        builder.Entity<Tags.Tags>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "tags", ProjectServiceDbProperties.DbSchema);
            entity.ConfigureByConvention();
        });

        // CompanyFile rows link companies to files, one row per (CompanyId, FileId) pair.
        builder.Entity<CompanyFile>(entity =>
        {
            entity.ToTable(ProjectServiceDbProperties.DbTablePrefix + "company_files", ProjectServiceDbProperties.DbSchema);
            entity.HasKey(e => new { e.CompanyId, e.FileId });
        });
    }
}
