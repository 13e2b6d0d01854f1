/*
 * Adds a nullable boolean column, ShowPageFianance, to the project.project table in PostgreSQL,
 * and removes it again on rollback. Up and Down are exact inverses: Up creates the column with no
 * default, so existing rows hold NULL, and Down drops the column along with any values stored in
 * it. BuildTargetModel describes the full EF Core model for the project schema as it stands once
 * Up has run: categories, companies and projects with their columns, keys, indexes and
 * relationships. EF Core's migrations machinery reads this recorded model, not the live entity
 * classes, when it needs the state this migration leads to. The two attributes tie the class to
 * ProjectServiceDbContext and to the identifier EF Core records in its history table once the
 * migration is applied.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using NpgsqlTypes;
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <summary>
    /// EF Core orders a context's migrations by the id string in the Migration attribute and
    /// records that id once the migration is applied. Changing the id makes EF treat this as a
    /// different migration that has not been applied, so it would try to add the column a second
    /// time.
    /// </summary>
    [DbContext(typeof(ProjectServiceDbContext))]
    [Migration("20230102114229_showppagefinance")]
    public class showppagefinance : Migration
    {
        /// <summary>
        /// Runs when migrating forward. Because the column is nullable and has no default,
        /// PostgreSQL adds it to existing rows as NULL. The target model maps it as bool?, so those
        /// rows read back as null rather than false.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The ShowPageFianance property in the target model has no HasColumnName, so EF maps
            // it to a column with exactly this name and spelling. Renaming only the property or
            // only the column breaks the mapping. The name is mixed case, so raw PostgreSQL SQL
            // has to double-quote it; EF already quotes it.
            migrationBuilder.AddColumn<bool>(
                name: "ShowPageFianance",
                schema: "project",
                table: "project",
                type: "boolean",
                nullable: true);
        }

        /// <summary>
        /// Runs when rolling back past this migration. Dropping the column discards every stored
        /// value, and running Up again restores the column only, with every row NULL.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Schema and table must match the ones used in Up. Otherwise the drop targets another
            // table, or fails because that table has no such column.
            migrationBuilder.DropColumn(
                name: "ShowPageFianance",
                schema: "project",
                table: "project");
        }

        /// <summary>
        /// Describes the model after Up has run. Entities are named by full type-name strings
        /// rather than CLR types, so this description stays fixed even when the entity classes
        /// change later. Each entity is configured in one block for its columns and keys, and again
        /// further down for relationships and navigations.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Marks the model as built for PostgreSQL. A maximum identifier length of 63 matches
            // PostgreSQL's limit on names, so EF shortens any generated index or constraint name
            // longer than that.
            modelBuilder
                .HasAnnotation("_Abp_DatabaseProvider", EfCoreDatabaseProvider.PostgreSql)
                .HasAnnotation("ProductVersion", "6.0.5")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Makes value-generated integer keys use GENERATED BY DEFAULT AS IDENTITY columns,
            // which still accept an explicitly supplied Id on insert. Each entity's Id repeats the
            // setting at property level below.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Categories live in project.category and form a tree through ParentCategoryId. The
            // self-reference and its cascade delete are configured in the relationship block after
            // the three entities.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Categories.Category", b =>
                {
                    // With ValueGeneratedOnAdd and identity, a new category whose Id is still 0
                    // gets its key from the database on insert, and EF reads the value back into
                    // the entity.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // Property and column names differ in this entity, for example CategoryName
                    // maps to the column name. Raw SQL and index definitions must use the
                    // lower-case column names.
                    b.Property<string>("CategoryColor")
                        .HasMaxLength(6)
                        .HasColumnType("varchar")
                        .HasColumnName("categorycolor");

                    // IsRequired makes the name column NOT NULL, so saving a category with a null
                    // CategoryName fails in the database.
                    b.Property<string>("CategoryName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("varchar")
                        .HasColumnName("name");
                
                    // CreationTime has no default or value generation here, so whatever the entity
                    // holds is sent on insert, including DateTime's default value if nothing set
                    // it.
                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");
                
                    // Nullable uuid, so a category may be stored without a creator.
                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");
                
                    // The default is false and the property is a non-nullable bool. EF therefore
                    // leaves the column out of the INSERT whenever the value is false and lets the
                    // database default fill it. Both an unset and an explicit false end up false.
                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");
                
                    // Nullable, so a category with no parent is a root of the tree. The type int
                    // is PostgreSQL's alias for integer, matching the Id it points to.
                    b.Property<int?>("ParentCategoryId")
                        .HasColumnType("int")
                        .HasColumnName("parentcategoryid");
                
                    // Nullable tenant id. No index or key in this model includes it.
                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");
                
                    // Id alone is the primary key.
                    b.HasKey("Id");
                
                    // Gives the ParentCategoryId index a fixed name, which migrations and raw SQL
                    // refer to. Looking up a category's children by parent can use it instead of
                    // scanning the table.
                    b.HasIndex("ParentCategoryId")
                        .HasDatabaseName("idx_projectcategoryparentid");
                
                    // Maps the entity to table category in schema project. The same schema holds
                    // the company and project tables.
                    b.ToTable("category", "project");
                });
                
            // Companies live in project.company. Each company owns a collection of projects
            // through the required CompanyId relationship configured further down.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Companies.Company", b =>
                {
                    // Same identity key setup as Category: an Id of 0 on a new entity is filled in
                    // by the database.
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
                
                    // Optional varchar, length limit 20 in the model.
                    b.Property<string>("Cid")
                        .HasMaxLength(20)
                        .HasColumnType("varchar")
                        .HasColumnName("cid");
                
                    b.Property<Guid?>("ClientManagerUserId")
                        .HasColumnType("uuid")
                        .HasColumnName("clientmanageruserid");
                
                    // Optional, with a model length limit of 3.
                    b.Property<string>("CountryCode")
                        .HasMaxLength(3)
                        .HasColumnType("varchar")
                        .HasColumnName("countrycode");

                    // The audit columns keep their property names as column names, unlike the
                    // lower-case business columns around them.
                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");
                
                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");
                
                    b.Property<Guid?>("DeleterId")
                        .HasColumnType("uuid")
                        .HasColumnName("DeleterId");
                
                    // DeleterId and DeletionTime are nullable, so rows that were never deleted
                    // keep NULL in both.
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
                
                    // Nullable bigint. No relationship is configured for it.
                    b.Property<long?>("Hubid")
                        .HasColumnType("bigint")
                        .HasColumnName("hubid");
                
                    // No relationship is configured for IndustryCategoryid, so it is a plain
                    // integer column without a foreign key in this model.
                    b.Property<int?>("IndustryCategoryid")
                        .HasColumnType("int")
                        .HasColumnName("industrycategoryid");

                    // Same default-false pattern as Category.IsDeleted: a false value is left out
                    // of the INSERT and filled by the database.
                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    // Required, with a database default of EN. For a string, EF leaves the column
                    // out of the INSERT only when the property is null, so a null Language becomes
                    // EN. An empty string is sent as is, and char(2) pads it to two spaces.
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
                
                    // No max length and bare varchar, so the column has no length limit. The same
                    // holds for LogoImage below.
                    b.Property<string>("LoginBackgroundColor")
                        .HasColumnType("varchar")
                        .HasColumnName("loginbackgroundcolor");
                
                    b.Property<string>("LogoImage")
                        .HasColumnType("varchar")
                        .HasColumnName("logoimage");
                
                    // Required, with default webserver1. A company saved with this property null
                    // gets webserver1 from the database instead of failing the NOT NULL rule.
                    b.Property<string>("LogoUploadedtoServer")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("varchar")
                        .HasDefaultValue("webserver1")
                        .HasColumnName("logouploadedtoserver");
                
                    // Required name. It also serves as the alternate key below, so it must be
                    // unique across all companies.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("name");
                
                    b.Property<string>("Phone")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("phone");
                
                    // PrivateNotes and Profile are unbounded text columns.
                    b.Property<string>("PrivateNotes")
                        .HasColumnType("text")
                        .HasColumnName("privatenotes");
                
                    b.Property<string>("Profile")
                        .HasColumnType("text")
                        .HasColumnName("profile");
                
                    // Required char(10) with default active. PostgreSQL pads char(n) values to
                    // their full width, so active is stored and read back with four trailing
                    // spaces. Comparisons inside PostgreSQL ignore the padding, but C# string
                    // comparisons on the loaded value do not.
                    b.Property<string>("Status")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("char(10)")
                        .HasDefaultValue("active")
                        .HasColumnName("status");
                
                    // Nullable tenant id. It is not part of the alternate key, so Name uniqueness
                    // does not depend on the tenant.
                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");
                
                    b.Property<string>("Website")
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("website");
                
                    // Id is the primary key that projects reference through CompanyId.
                    b.HasKey("Id");
                
                    // The alternate key puts a unique constraint on Name over the whole table. EF
                    // treats key values as immutable, so changing the Name of a tracked, already
                    // saved company throws when saving.
                    b.HasAlternateKey("Name");
                
                    // Maps to table company in schema project.
                    b.ToTable("company", "project");
                });
                
            // Projects live in project.project, the table Up alters. Nearly every column carries a
            // project prefix that the property name drops. Many show and notify flags are nullable
            // bools held NOT NULL with a database default of true.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Projects.Project", b =>
                {
                    // Same identity key setup as the other entities.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");
                
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));
                
                    // Nullable flag with no default, so a null property is stored as NULL.
                    b.Property<bool?>("AllowNotifyAnyone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectallownotifyanyone");
                
                    b.Property<string>("Announcement")
                        .HasColumnType("text")
                        .HasColumnName("projectannouncement");
                
                    // Non-nullable bool with no default, so EF always sends its value on insert
                    // and the column is NOT NULL.
                    b.Property<bool>("AnouncementIsOn")
                        .HasColumnType("boolean")
                        .HasColumnName("projectannouncementison");
                
                    b.Property<bool?>("AutoArchived")
                        .HasColumnType("boolean")
                        .HasColumnName("projectautoarchived");
                
                    b.Property<DateTime?>("AutoarchivedDatetime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectautoarchiveddatetime");
                
                    // numeric(10,2) allows ten digits, two of them after the point, so the largest
                    // budget is 99999999.99. PostgreSQL rounds extra decimals, for example 12.345
                    // becomes 12.35, and raises an overflow error when the integer part has more
                    // than eight digits.
                    b.Property<decimal?>("Budget")
                        .HasPrecision(10, 2)
                        .HasColumnType("numeric(10,2)")
                        .HasColumnName("projectbudget");
                
                    // Nullable, so a project may have no category. It is the foreign key of the
                    // optional Category relationship below.
                    b.Property<int?>("CategoryId")
                        .HasColumnType("integer")
                        .HasColumnName("projectcategoryid");
                
                    // Non-nullable foreign key of the required Company relationship. Every project
                    // must belong to an existing company.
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
                
                    // As a concurrency token, the stamp is added to the WHERE clause of every
                    // UPDATE and DELETE EF issues for a project. If another writer changed it
                    // meanwhile, no row matches and SaveChanges throws
                    // DbUpdateConcurrencyException.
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
                
                    // Non-nullable integer with no default, so its value is always sent on insert.
                    b.Property<int>("DefaultPrivacy")
                        .HasColumnType("integer")
                        .HasColumnName("projectdefaultprivacy");
                
                    b.Property<Guid?>("DeleterId")
                        .HasColumnType("uuid")
                        .HasColumnName("DeleterId");
                
                    b.Property<DateTime?>("DeletionTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("DeletionTime");
                
                    // The default SQL casts 0 to bigint and PostgreSQL converts it to the integer
                    // column. Because 0 is also int's CLR default, EF leaves the column out of the
                    // INSERT when DepartmentId is 0, and the database stores 0 either way.
                    b.Property<int>("DepartmentId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("departmentid")
                        .HasDefaultValueSql("'0'::bigint");
                
                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("projectdescription");
                
                    // The property is bool? but required, so the column is NOT NULL with default
                    // true. Null is the value that makes EF leave the column out. A null property
                    // therefore becomes true, while an explicit false is sent and kept. Every flag
                    // below built on this pattern behaves the same way.
                    b.Property<bool?>("DirectFileUploadEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectdirectfileuploadsenabled")
                        .HasDefaultValueSql("true");
                
                    // Limited to 50 characters and covered by a unique index below.
                    b.Property<string>("DropboxName")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("projectdropboxname");
                
                    // Same nullable-but-required pattern: null becomes true, false is kept.
                    b.Property<bool?>("EmailAttachmentEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectemailattachmentsenabled")
                        .HasDefaultValueSql("true");
                
                    // Same pattern as the two flags above.
                    b.Property<bool?>("EmailNotificationsEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectemailnotificationsenabled")
                        .HasDefaultValueSql("true");
                
                    // Start and end dates are independent nullable timestamps. No constraint
                    // relates them.
                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectenddate");
                
                    // Stored as unbounded text with no structure imposed by the database.
                    b.Property<string>("ExtraProperties")
                        .HasColumnType("text")
                        .HasColumnName("ExtraProperties");
                
                    b.Property<string>("HarvestEnabled")
                        .HasColumnType("text")
                        .HasColumnName("projectharvestenabled");
                
                    b.Property<bool?>("HasArchivedActivity")
                        .HasColumnType("boolean")
                        .HasColumnName("projecthasarchivedactivity");
                
                    // Same pattern: a null IsBillable stores true, and an explicit false stays
                    // false.
                    b.Property<bool?>("IsBillable")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectisbillable")
                        .HasDefaultValueSql("true");
                
                    // Same default-false pattern as the other entities' IsDeleted.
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
                
                    // Nullable timestamp. The index named idx_lastactivity below covers
                    // LastModificationTime, not this column.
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
                
                    // Not required, so the column allows NULL, with default webserver1. EF leaves
                    // a null value out of the INSERT, so new rows get webserver1 rather than NULL
                    // through EF.
                    b.Property<string>("LogoUploadedToServer")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("projectlogouploadedtoserver")
                        .HasDefaultValueSql("'webserver1'::character varying");
                
                    // Nullable project name, limited to 255 characters. It is unique together with
                    // CompanyId through idx_uniqueprojname.
                    b.Property<string>("Name")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("projectname");
                
                    // The four NotifyComment flags follow the nullable-but-required pattern with
                    // default true.
                    b.Property<bool?>("NotifyCommentIncludeAssigned")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifycommentincludeassigned")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifyCommentIncludeCommentators")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifycommentincludecommentators")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifyCommentIncludeCompleter")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifycommentincludecompleter")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifyCommentIncludeCreator")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifycommentincludecreator")
                        .HasDefaultValueSql("true");
                
                    // The Notify...Everyone and assignee flags from here on are plain nullable
                    // booleans with no default, so a null property is stored as NULL.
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
                
                    // The four NotifybyEmailComment flags again follow the nullable-but-required
                    // pattern with default true.
                    b.Property<bool?>("NotifybyEmailCommentIncludeAssigned")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailcommentincludeassigned")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifybyEmailCommentIncludeCommentators")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailcommentincludecommentators")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifybyEmailCommentIncludeCompleter")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailcommentincludecompleter")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifybyEmailCommentincludeCreator")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailcommentincludecreator")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("NotifybyEmailMessageEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailmessageeveryone");
                
                    // The property name is NotifybyEmailTaskvEveryone, but the column is
                    // projectnotifybyemailtaskeveryone, so raw SQL must use the column spelling.
                    b.Property<bool?>("NotifybyEmailTaskvEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailtaskeveryone");
                
                    // OverviewPage maps to projectoverviewstartpage, a non-nullable integer with
                    // no default.
                    b.Property<int>("OverviewPage")
                        .HasColumnType("integer")
                        .HasColumnName("projectoverviewstartpage");
                
                    b.Property<Guid?>("OwnerId")
                        .HasColumnType("uuid")
                        .HasColumnName("projectownerid");
                
                    b.Property<string>("Prefs")
                        .HasColumnType("text")
                        .HasColumnName("projectprefs");
                
                    // Nullable integer whose default is written as a smallint cast of 0. A null
                    // property is left out of the INSERT and stored as 0, so EF never writes NULL
                    // here on insert.
                    b.Property<int?>("PrivacyEnabled")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("projectprivacyenabled")
                        .HasDefaultValueSql("'0'::smallint");
                
                    // Same nullable-but-required pattern as the other enabled flags.
                    b.Property<bool?>("ReplyByEmailEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectreplybyemailenabled")
                        .HasDefaultValueSql("true");
                
                    // Maps to projectshowpagebilling. It is nullable with no default, unlike most
                    // ShowPage flags.
                    b.Property<bool?>("ShowPageBillingEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagebilling");
                
                    // From here the ShowPage flags are mostly NOT NULL with default true, so a new
                    // project shows each page unless the flag is explicitly false.
                    b.Property<bool?>("ShowPageBoard")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpageboard")
                        .HasDefaultValueSql("true");
                
                    // Nullable with no default, so a null value is stored as NULL.
                    b.Property<bool?>("ShowPageComments")
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagecomments");
                
                    b.Property<bool?>("ShowPageDashboard")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagedashboard")
                        .HasDefaultValueSql("true");

                    // This is the property whose column Up adds. Without HasColumnName it maps to
                    // the column ShowPageFianance, and without a default it stays NULL until set.
                    // It is separate from ShowPageFinance below, which maps to
                    // projectshowpagefinance, is NOT NULL and defaults to true. Setting one of the
                    // two never changes the other.
                    b.Property<bool?>("ShowPageFianance")
                        .HasColumnType("boolean");

                    b.Property<bool?>("ShowPageFiles")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagefiles")
                        .HasDefaultValueSql("true");
                
                    // Maps to projectshowpagefinance with default true. It is unrelated to the
                    // ShowPageFianance column added by Up.
                    b.Property<bool?>("ShowPageFinance")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagefinance")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageForms")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpageforms")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageGantt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagegantt")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageList")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagelist")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageMessages")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagemessages")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageMilestones")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagemilestones")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageNotebook")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagenotebook")
                        .HasDefaultValueSql("true");
                
                    // Same nullable-but-required pattern with default true.
                    b.Property<bool?>("ShowPageRiskRegister")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpageriskregister")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("ShowPageTable")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagetable")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageTasks")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagetasks")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageTime")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagetime")
                        .HasDefaultValueSql("true");
                
                    b.Property<bool?>("ShowPageWebLinks")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpageweblinks")
                        .HasDefaultValueSql("true");

                    // Plain nullable flag with no default.
                    b.Property<bool?>("SkipWeekends")
                        .HasColumnType("boolean")
                        .HasColumnName("projectskipweekends");
                
                    b.Property<DateTime?>("StartDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectstartdate");
                
                    // StartPage, Status, TaskStartPage and Type are non-nullable integers without
                    // defaults. Their values are always sent on insert, and 0 is stored when the
                    // entity leaves them unset.
                    b.Property<int>("StartPage")
                        .HasColumnType("integer")
                        .HasColumnName("projectstartpage");
                
                    b.Property<int>("Status")
                        .HasColumnType("integer")
                        .HasColumnName("projectstatus");
                
                    b.Property<int>("TaskStartPage")
                        .HasColumnType("integer")
                        .HasColumnName("projecttasksstartpage");
                
                    // Nullable tenant id. It is not part of any project index, so the unique
                    // indexes apply across tenants.
                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");
                
                    b.Property<int>("Type")
                        .HasColumnType("integer")
                        .HasColumnName("projecttype");
                
                    b.Property<bool?>("XeroEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("projectxeroenabled");
                
                    // Id is the primary key.
                    b.HasKey("Id");
                
                    // Despite its name, this index covers LastModificationTime.
                    b.HasIndex(new[] { "LastModificationTime" }, "idx_lastactivity");
                
                    // Supports fetching a company's projects and the foreign key lookups done when
                    // deleting a company.
                    b.HasIndex(new[] { "CompanyId" }, "idx_project_companyid");
                
                    // Supports lookups of projects by category.
                    b.HasIndex(new[] { "CategoryId" }, "idx_projectcategoryid");
                
                    // Unique on DropboxName. PostgreSQL treats NULLs as distinct in a unique
                    // index, so any number of projects may have no dropbox name while non-null
                    // names must differ.
                    b.HasIndex(new[] { "DropboxName" }, "idx_projectdropboxunique")
                        .IsUnique();
                
                    // Unique on the pair Name and CompanyId: two companies may each have a project
                    // named Alpha, but one company may not have two. Rows whose Name is NULL never
                    // conflict with each other.
                    b.HasIndex(new[] { "Name", "CompanyId" }, "idx_uniqueprojname")
                        .IsUnique();
                
                    // Maps to table project in schema project, the table Up and Down change.
                    b.ToTable("project", "project");
                });

            // Relationship configuration comes after the entities because it refers to properties
            // they declare.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Categories.Category", b =>
                {
                    // Self-reference: each category points to an optional parent, and the parent's
                    // SubCategories collection holds its children. Cascade delete means deleting a
                    // parent deletes its children, their children, and so on. A deletion in that
                    // chain fails if a deleted category still has projects, because the project
                    // relationship below does not cascade.
                    b.HasOne("Pelmenia.Dash.ProjectService.Categories.Category", "ParentCategory")
                        .WithMany("SubCategories")
                        .HasForeignKey("ParentCategoryId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("projectcategories_ibfk_1");
                
                    // Marks ParentCategory as a navigation property of Category.
                    b.Navigation("ParentCategory");
                });
                
            // Project's two relationships: an optional category and a required company.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Projects.Project", b =>
                {
                    // No delete behavior is given, so EF uses its default for an optional
                    // relationship. Tracked projects have CategoryId set to null when their
                    // category is deleted, and the database does not cascade the delete.
                    b.HasOne("Pelmenia.Dash.ProjectService.Categories.Category", "Category")
                        .WithMany("Projects")
                        .HasForeignKey("CategoryId");
                
                    // Required and cascading: deleting a company row also deletes all of its
                    // projects, both tracked ones in EF and rows in the database.
                    b.HasOne("Pelmenia.Dash.ProjectService.Companies.Company", "Company")
                        .WithMany("Projects")
                        .HasForeignKey("CompanyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                
                    // Category and Company below are the navigation properties that load the
                    // related rows for a project.
                    b.Navigation("Category");
                
                    b.Navigation("Company");
                });
                
            // Inverse side of the relationships: a category exposes its projects and subcategories
            // as collections.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Categories.Category", b =>
                {
                    b.Navigation("Projects");
                
                    b.Navigation("SubCategories");
                });
                
            // Inverse side of the company relationship: a company exposes its projects as a
            // collection.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Companies.Company", b =>
                {
                    b.Navigation("Projects");
                });
#pragma warning restore 612, 618
        }
    }
}
