/*
 * Adds a non-nullable integer column, projectstartpage, to the project.project table and fills
 * existing rows with 0; rolling back removes the column again. Up and Down are inverse steps, and
 * EF Core's migrator picks one when it moves the database forward or back past this migration. The
 * ID in the Migration attribute fixes where this step falls among the context's other migrations.
 * BuildTargetModel describes the whole model for the three entity types, Category, Company and
 * Project, as it stands once Up has run. That model includes the StartPage property, which maps to
 * the new column. Up and Down touch only that one column, while the model holds every column,
 * index and relationship of the schema.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;
using System;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <summary>
    /// Binds the migration to ProjectServiceDbContext, so it is listed only for that context. EF
    /// Core sorts migrations by the ID in the Migration attribute and records that ID in its
    /// history table once the step is applied. Renaming the ID would make an already migrated
    /// database treat this step as not yet run.
    /// </summary>
    [DbContext(typeof(ProjectServiceDbContext))]
    [Migration("20230102090121_projectcolumns")]
    public class projectcolumns : Migration
    {
        /// <summary>
        /// Adds projectstartpage as NOT NULL. The default of 0 is what lets that constraint be
        /// added to a table that already holds rows, because PostgreSQL writes 0 into each existing
        /// project. A table of 500 projects ends with 500 rows whose start page is 0 until code
        /// stores another value.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column name, schema, table and integer type here must agree with the StartPage
            // mapping in BuildTargetModel below. That mapping records the column as
            // projectstartpage, integer, not nullable, on project.project.
            migrationBuilder.AddColumn<int>(
                name: "projectstartpage",
                schema: "project",
                table: "project",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Reverses Up by dropping the column, so any start page values stored in it are lost.
        /// Running Up again does not restore them; it brings every row back at 0.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "projectstartpage",
                schema: "project",
                table: "project");
        }

        /// <summary>
        /// Describes the complete model after this migration. It is built from entity names as
        /// strings rather than from CLR types, so it does not depend on the entity classes as they
        /// are now. Each entity is first given its columns, keys and indexes. The relationships and
        /// navigations are added only after all three entities exist, because HasOne refers to the
        /// other entities by name.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The ABP annotation records PostgreSQL as the database provider. The identifier limit
            // of 63 is PostgreSQL's, and EF Core shortens any generated constraint or index name
            // longer than that to fit.
            modelBuilder
                .HasAnnotation("_Abp_DatabaseProvider", EfCoreDatabaseProvider.PostgreSql)
                .HasAnnotation("ProductVersion", "6.0.5")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Makes identity-by-default the value generation strategy for integer keys. PostgreSQL
            // issues the next Id when an insert gives none, yet it still accepts an explicitly
            // supplied Id.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Category rows form a tree through ParentCategoryId, and a category whose
            // ParentCategoryId is null has no parent.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Categories.Category", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<string>("CategoryColor")
                        .HasMaxLength(6)
                        .HasColumnType("varchar")
                        .HasColumnName("categorycolor");

                    // CategoryName is the only required text property of Category, and it maps to
                    // a column called name rather than categoryname.
                    b.Property<string>("CategoryName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("varchar")
                        .HasColumnName("name");

                    // CreationTime, CreatorId, IsDeleted and TenantId keep PascalCase column
                    // names, while the other columns are lowercase. PostgreSQL folds unquoted
                    // identifiers to lowercase, so raw SQL has to double-quote these names, as in
                    // "CreationTime".
                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");

                    // With ValueGeneratedOnAdd and a default of false, EF Core leaves IsDeleted
                    // out of an insert while it holds the CLR default false, and the database
                    // default supplies false. A true value is sent explicitly, so new rows always
                    // start with a definite value and never null.
                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    // Nullable, so a category may have no parent. The foreign key on this column
                    // is configured further down with cascade delete.
                    b.Property<int?>("ParentCategoryId")
                        .HasColumnType("int")
                        .HasColumnName("parentcategoryid");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("Id");

                    // Indexes ParentCategoryId under a fixed name, which serves lookups of a
                    // category's children and the cascade from a deleted parent.
                    b.HasIndex("ParentCategoryId")
                        .HasDatabaseName("idx_projectcategoryparentid");

                    // Places the entity in the category table of the project schema, the same
                    // schema that holds the company and project tables.
                    b.ToTable("category", "project");
                });

            // Companies own projects through the non-nullable CompanyId on Project, and the
            // relationship configured below cascades a company delete to its projects.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Companies.Company", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<string>("AddressCity")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("city");

                    b.Property<string>("AddressState")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("state");

                    b.Property<string>("AddressZip")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("zip");

                    b.Property<string>("Addressline1")
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("addressline1");

                    b.Property<string>("Addressline2")
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("addressline2");

                    b.Property<string>("Cid")
                        .HasMaxLength(20)
                        .HasColumnType("varchar")
                        .HasColumnName("cid");

                    // ClientManagerUserId is a bare uuid with no relationship configured in this
                    // model, so the database does not check it against any other table.
                    b.Property<Guid?>("ClientManagerUserId")
                        .HasColumnType("uuid")
                        .HasColumnName("clientmanageruserid");

                    b.Property<string>("CountryCode")
                        .HasMaxLength(3)
                        .HasColumnType("varchar")
                        .HasColumnName("countrycode");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");

                    b.Property<Guid?>("DeleterId")
                        .HasColumnType("uuid")
                        .HasColumnName("DeleterId");

                    b.Property<DateTime?>("DeletionTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("DeletionTime");

                    b.Property<string>("Email1")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("email1");

                    b.Property<string>("Email2")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("email2");

                    b.Property<string>("Email3")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("email3");

                    b.Property<string>("Fax")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("fax");

                    b.Property<long?>("Hubid")
                        .HasColumnType("bigint")
                        .HasColumnName("hubid");

                    // IndustryCategoryid is likewise a plain int with no foreign key to category
                    // in this model.
                    b.Property<int?>("IndustryCategoryid")
                        .HasColumnType("int")
                        .HasColumnName("industrycategoryid");

                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    // Language is a NOT NULL char(2) column with default EN. A null CLR value on
                    // insert is omitted and the database stores EN, while any given value must fit
                    // in two characters. A one-character value such as E is padded with a blank by
                    // char(2).
                    b.Property<string>("Language")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(2)
                        .HasColumnType("char(2)")
                        .HasDefaultValue("EN")
                        .HasColumnName("language");

                    b.Property<DateTime?>("LastModificationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("LastModificationTime");

                    b.Property<Guid?>("LastModifierId")
                        .HasColumnType("uuid")
                        .HasColumnName("LastModifierId");

                    // LoginBackgroundColor and LogoImage have no length cap, unlike the limited
                    // varchar columns around them.
                    b.Property<string>("LoginBackgroundColor")
                        .HasColumnType("varchar")
                        .HasColumnName("loginbackgroundcolor");

                    b.Property<string>("LogoImage")
                        .HasColumnType("varchar")
                        .HasColumnName("logoimage");

                    // When LogoUploadedtoServer is null on insert, the database fills in
                    // webserver1; the 20-character cap bounds any explicit value.
                    b.Property<string>("LogoUploadedtoServer")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("varchar")
                        .HasDefaultValue("webserver1")
                        .HasColumnName("logouploadedtoserver");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("name");

                    b.Property<string>("Phone")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("phone");

                    // PrivateNotes and Profile use text, PostgreSQL's unbounded string type, for
                    // free-form content.
                    b.Property<string>("PrivateNotes")
                        .HasColumnType("text")
                        .HasColumnName("privatenotes");

                    b.Property<string>("Profile")
                        .HasColumnType("text")
                        .HasColumnName("profile");

                    // Status is char(10), so PostgreSQL pads the default active (6 characters)
                    // with 4 trailing blanks when it is stored. Values read back carry that
                    // padding, so C# code comparing Status to active has to trim it first.
                    b.Property<string>("Status")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("char(10)")
                        .HasDefaultValue("active")
                        .HasColumnName("status");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.Property<string>("Website")
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("website");

                    b.HasKey("Id");

                    // Besides the Id key, Name is an alternate key. The database allows only one
                    // company per name, and because EF Core treats Name as a key it refuses to
                    // change Name on a company it is already tracking as saved.
                    b.HasAlternateKey("Name");

                    b.ToTable("company", "project");
                });

            // Project is the table that Up alters. Its StartPage property is the projectstartpage
            // column added there, and most of its columns carry a project prefix in the database
            // that the property names drop.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Projects.Project", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<bool?>("AllowNotifyAnyone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectallownotifyanyone");

                    b.Property<string>("Announcement")
                        .HasColumnType("text")
                        .HasColumnName("projectannouncement");

                    // AnouncementIsOn is a non-nullable bool with no database default, so every
                    // insert writes the value held by the entity.
                    b.Property<bool>("AnouncementIsOn")
                        .HasColumnType("boolean")
                        .HasColumnName("projectannouncementison");

                    b.Property<bool?>("AutoArchived")
                        .HasColumnType("boolean")
                        .HasColumnName("projectautoarchived");

                    b.Property<DateTime?>("AutoarchivedDatetime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectautoarchiveddatetime");

                    // numeric(10,2) keeps 10 significant digits with 2 after the point, so the
                    // largest budget is 99999999.99. A value such as 100000000.00 overflows, and
                    // PostgreSQL rejects the row.
                    b.Property<decimal?>("Budget")
                        .HasPrecision(10, 2)
                        .HasColumnType("numeric(10,2)")
                        .HasColumnName("projectbudget");

                    b.Property<int?>("CategoryId")
                        .HasColumnType("integer")
                        .HasColumnName("projectcategoryid");

                    // CompanyId is a non-nullable int, so every project must name a company; it is
                    // the dependent side of the cascading relationship configured further down.
                    b.Property<int>("CompanyId")
                        .HasColumnType("integer")
                        .HasColumnName("companyid");

                    b.Property<bool?>("Completed")
                        .HasColumnType("boolean")
                        .HasColumnName("projectcompleted");

                    b.Property<Guid?>("CompletedByUserId")
                        .HasColumnType("uuid")
                        .HasColumnName("projectcompletedbyuserid");

                    b.Property<DateTime?>("CompletedDateTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectcompleteddatetime");

                    // Concurrency token: EF Core adds the original stamp to the WHERE clause of
                    // each UPDATE and DELETE of a project. If another writer has changed the stamp
                    // in between, no row matches and SaveChanges throws
                    // DbUpdateConcurrencyException instead of overwriting.
                    b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .HasMaxLength(40)
                        .HasColumnType("character varying(40)")
                        .HasColumnName("ConcurrencyStamp");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");

                    b.Property<int>("DefaultPrivacy")
                        .HasColumnType("integer")
                        .HasColumnName("projectdefaultprivacy");

                    b.Property<Guid?>("DeleterId")
                        .HasColumnType("uuid")
                        .HasColumnName("DeleterId");

                    b.Property<DateTime?>("DeletionTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("DeletionTime");

                    // DepartmentId is a non-nullable int whose column default is zero. Because it
                    // is ValueGeneratedOnAdd, EF Core leaves it out of inserts while it holds 0,
                    // and the database default then supplies the same 0.
                    b.Property<int>("DepartmentId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValueSql("'0'::bigint")
                        .HasColumnName("departmentid");

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("projectdescription");

                    // Many flags below follow one pattern: a bool? marked IsRequired with a
                    // database default of true. The column is NOT NULL DEFAULT true, and EF Core
                    // omits the property on insert while it is null, so a null becomes true in the
                    // database. An explicit false is written as false, and after SaveChanges the
                    // generated true is read back into the entity.
                    b.Property<bool?>("DirectFileUploadEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectdirectfileuploadsenabled");

                    b.Property<string>("DropboxName")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("projectdropboxname");

                    b.Property<bool?>("EmailAttachmentEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectemailattachmentsenabled");

                    b.Property<bool?>("EmailNotificationsEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectemailnotificationsenabled");

                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectenddate");

                    // ExtraProperties is unbounded text and keeps the PascalCase column naming
                    // used by the audit and tenant columns.
                    b.Property<string>("ExtraProperties")
                        .HasColumnType("text")
                        .HasColumnName("ExtraProperties");

                    b.Property<string>("HarvestEnabled")
                        .HasColumnType("text")
                        .HasColumnName("projectharvestenabled");

                    b.Property<bool?>("HasArchivedActivity")
                        .HasColumnType("boolean")
                        .HasColumnName("projecthasarchivedactivity");

                    b.Property<bool?>("IsBillable")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectisbillable");

                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    b.Property<bool?>("IsOnboardingProject")
                        .HasColumnType("boolean")
                        .HasColumnName("projectisonboardingproject");

                    b.Property<bool?>("IsSampleProject")
                        .HasColumnType("boolean")
                        .HasColumnName("projectissampleproject");

                    b.Property<DateTime?>("LastActivityDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectlastactivitydate");

                    b.Property<DateTime?>("LastModificationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("LastModificationTime");

                    b.Property<Guid?>("LastModifierId")
                        .HasColumnType("uuid")
                        .HasColumnName("LastModifierId");

                    b.Property<string>("Logo")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("projectlogo");

                    // This column is nullable and its default is given as SQL. The default applies
                    // only on an insert that leaves the value null, and a later update can still
                    // store null.
                    b.Property<string>("LogoUploadedToServer")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasDefaultValueSql("'webserver1'::character varying")
                        .HasColumnName("projectlogouploadedtoserver");

                    // Name is optional here, so a project can be saved without one. The unique
                    // index on Name and CompanyId below still lets several unnamed projects share
                    // a company, since PostgreSQL treats nulls as distinct in unique indexes.
                    b.Property<string>("Name")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("projectname");

                    b.Property<bool?>("NotifyCommentIncludeAssigned")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifycommentincludeassigned");

                    b.Property<bool?>("NotifyCommentIncludeCommentators")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifycommentincludecommentators");

                    b.Property<bool?>("NotifyCommentIncludeCompleter")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifycommentincludecompleter");

                    b.Property<bool?>("NotifyCommentIncludeCreator")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifycommentincludecreator");

                    // The Notify flags without IsRequired have no default and stay nullable, so
                    // null, true and false are three separate stored states for them.
                    b.Property<bool?>("NotifyEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifyeveryone");

                    b.Property<bool?>("NotifyFileEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifyfileeveryone");

                    b.Property<bool?>("NotifyLinkEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifylinkeveryone");

                    b.Property<bool?>("NotifyMessageEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifymessageeveryone");

                    b.Property<bool?>("NotifyMilestoneAssignee")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifymilestoneassignee");

                    b.Property<bool?>("NotifyNotebookEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifynotebookeveryone");

                    b.Property<bool?>("NotifyPrivateItemEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifyprivateitemeveryone");

                    b.Property<bool?>("NotifyTaskAssignee")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifytaskassignee");

                    b.Property<bool?>("NotifybyEmailCommentIncludeAssigned")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifybyemailcommentincludeassigned");

                    b.Property<bool?>("NotifybyEmailCommentIncludeCommentators")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifybyemailcommentincludecommentators");

                    b.Property<bool?>("NotifybyEmailCommentIncludeCompleter")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifybyemailcommentincludecompleter");

                    b.Property<bool?>("NotifybyEmailCommentincludeCreator")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectnotifybyemailcommentincludecreator");

                    b.Property<bool?>("NotifybyEmailMessageEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailmessageeveryone");

                    b.Property<bool?>("NotifybyEmailTaskvEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailtaskeveryone");

                    // OverviewPage, StartPage and TaskStartPage are non-nullable ints that are not
                    // marked as generated, so EF Core always writes them on insert. The 0 that Up
                    // supplies for StartPage therefore matters for rows that existed before the
                    // column was added.
                    b.Property<int>("OverviewPage")
                        .HasColumnType("integer")
                        .HasColumnName("projectoverviewstartpage");

                    b.Property<Guid?>("OwnerId")
                        .HasColumnType("uuid")
                        .HasColumnName("projectownerid");

                    b.Property<string>("Prefs")
                        .HasColumnType("text")
                        .HasColumnName("projectprefs");

                    // PrivacyEnabled is an optional int whose database default is 0. A null value
                    // on insert is omitted and stored as 0, while a later update can still set it
                    // to null.
                    b.Property<int?>("PrivacyEnabled")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValueSql("'0'::smallint")
                        .HasColumnName("projectprivacyenabled");

                    b.Property<bool?>("ReplyByEmailEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectreplybyemailenabled");

                    b.Property<bool?>("ShowPageBillingEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagebilling");

                    b.Property<bool?>("ShowPageBoard")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpageboard");

                    b.Property<bool?>("ShowPageComments")
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagecomments");

                    b.Property<bool?>("ShowPageDashboard")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagedashboard");

                    b.Property<bool?>("ShowPageFianance")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagefinance");

                    b.Property<bool?>("ShowPageFiles")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagefiles");

                    b.Property<bool?>("ShowPageFinance")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagefinance");

                    b.Property<bool?>("ShowPageForms")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpageforms");

                    b.Property<bool?>("ShowPageGantt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagegantt");

                    b.Property<bool?>("ShowPageList")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagelist");

                    b.Property<bool?>("ShowPageMessages")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagemessages");

                    b.Property<bool?>("ShowPageMilestones")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagemilestones");

                    b.Property<bool?>("ShowPageNotebook")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagenotebook");

                    b.Property<bool?>("ShowPageRiskRegister")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpageriskregister");

                    b.Property<bool?>("ShowPageTable")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagetable");

                    b.Property<bool?>("ShowPageTasks")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagetasks");

                    b.Property<bool?>("ShowPageTime")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpagetime");

                    b.Property<bool?>("ShowPageWebLinks")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true")
                        .HasColumnName("projectshowpageweblinks");

                    b.Property<bool?>("SkipWeekends")
                        .HasColumnType("boolean")
                        .HasColumnName("projectskipweekends");

                    b.Property<DateTime?>("StartDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectstartdate");

                    // StartPage is the property behind the column that Up adds: same column name,
                    // integer type, and required, matching nullable: false there.
                    b.Property<int>("StartPage")
                        .HasColumnType("integer")
                        .HasColumnName("projectstartpage");

                    b.Property<int>("Status")
                        .HasColumnType("integer")
                        .HasColumnName("projectstatus");

                    b.Property<int>("TaskStartPage")
                        .HasColumnType("integer")
                        .HasColumnName("projecttasksstartpage");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.Property<int>("Type")
                        .HasColumnType("integer")
                        .HasColumnName("projecttype");

                    b.Property<bool?>("XeroEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("projectxeroenabled");

                    // Id is the sole primary key column. All five indexes below are given explicit
                    // database names rather than names from EF Core's convention.
                    b.HasKey("Id");

                    b.HasIndex(new[] { "LastModificationTime" }, "idx_lastactivity");

                    // Indexes the foreign keys CompanyId and CategoryId, which serve joins from
                    // companies and categories to their projects and the cascade from a deleted
                    // company.
                    b.HasIndex(new[] { "CompanyId" }, "idx_project_companyid");

                    b.HasIndex(new[] { "CategoryId" }, "idx_projectcategoryid");

                    // Unique over DropboxName: two projects cannot share a dropbox name, but
                    // projects with a null name do not collide, since PostgreSQL unique indexes
                    // treat nulls as distinct.
                    b.HasIndex(new[] { "DropboxName" }, "idx_projectdropboxunique")
                        .IsUnique();

                    // Unique over the pair Name and CompanyId, so project names repeat only across
                    // companies. A project named Alpha may exist under company 1 and company 2,
                    // but the database rejects a second Alpha under company 1.
                    b.HasIndex(new[] { "Name", "CompanyId" }, "idx_uniqueprojname")
                        .IsUnique();

                    b.ToTable("project", "project");
                });

            // Self-reference: each category points at its parent through ParentCategoryId, and the
            // parent lists its children as SubCategories. With cascade on delete, removing a
            // category in the database also removes its subcategories, and theirs in turn, down
            // the whole branch. The constraint keeps the fixed name projectcategories_ibfk_1.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Categories.Category", b =>
                {
                    b.HasOne("Pelmenia.Dash.ProjectService.Categories.Category", "ParentCategory")
                        .WithMany("SubCategories")
                        .HasForeignKey("ParentCategoryId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("projectcategories_ibfk_1");

                    b.Navigation("ParentCategory");
                });

            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Projects.Project", b =>
                {
                    // No delete behavior is given, so EF Core's default for an optional key
                    // applies. The database constraint takes no action, and EF Core sets
                    // CategoryId to null on tracked projects when their category is deleted. A
                    // category still referenced by project rows that EF Core is not tracking
                    // cannot be deleted in the database.
                    b.HasOne("Pelmenia.Dash.ProjectService.Categories.Category", "Category")
                        .WithMany("Projects")
                        .HasForeignKey("CategoryId");

                    // Required and cascading: deleting a company row deletes all of its projects.
                    // Because CompanyId is non-nullable, a project cannot be detached from its
                    // company by setting the key to null.
                    b.HasOne("Pelmenia.Dash.ProjectService.Companies.Company", "Company")
                        .WithMany("Projects")
                        .HasForeignKey("CompanyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Category");

                    b.Navigation("Company");
                });

            // Declares the collection ends of the relationships above, Projects and SubCategories
            // on Category and Projects on Company, so the model holds both directions of each
            // navigation.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Categories.Category", b =>
                {
                    b.Navigation("Projects");

                    b.Navigation("SubCategories");
                });

            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Companies.Company", b =>
                {
                    b.Navigation("Projects");
                });
        }
    }
}
