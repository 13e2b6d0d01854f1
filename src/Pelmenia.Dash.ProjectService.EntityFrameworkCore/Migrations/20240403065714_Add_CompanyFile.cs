/*
 * Adds a project.company_files table that pairs a company identifier with a file identifier, and
 * describes the whole entity model as it stands once that table exists. Up creates the table with
 * a composite primary key on company and file, and Down drops it again. Neither Up nor Down
 * touches any other table. BuildTargetModel describes every mapped entity in the project schema:
 * categories, companies, portfolios, products, projects, project goals, project members and the
 * company-file link. For each it gives column names, store types, database defaults, keys, indexes
 * and relationships, and it configures Category, Project, ProjectUser and Company in a second pass
 * that EF Core merges into the same entity types.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Pelmenia.Dash.ProjectService.EntityFrameworkCore;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ProjectServiceDbContext))]
    [Migration("20240403065714_Add_CompanyFile")]
    public class Add_CompanyFile : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the table in the project schema with three columns and no rows. No foreign
            // key is added in either direction, so the database does not check CompanyId against
            // the company table or FileId against any other table. A link row can therefore point
            // at an id that has no matching row elsewhere.
            migrationBuilder.CreateTable(
                name: "company_files",
                schema: "project",
                columns: table => new
                {
                    FileId = table.Column<long>(type: "bigint", nullable: false),
                    CompanyId = table.Column<int>(type: "integer", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // The key orders CompanyId before FileId, so each company can hold a given
                    // file only once. For example, inserting (7, 42) twice fails with a unique
                    // violation, while (7, 42) and (8, 42) can both exist. Because CompanyId
                    // leads, the key's index also serves "all files of one company" lookups. A
                    // search by FileId alone cannot use it efficiently. TenantId is not part of
                    // the key, so the same company/file pair cannot be stored once per tenant.
                    table.PrimaryKey("PK_company_files", x => new { x.CompanyId, x.FileId });
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting drops the table together with every link row in it. Nothing is copied
            // elsewhere first, so applying Up again recreates an empty table.
            migrationBuilder.DropTable(
                name: "company_files",
                schema: "project");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records the ABP database provider, the tooling product version string and
            // PostgreSQL's 63-character identifier limit. With that limit in the model, EF Core
            // shortens generated key and index names that would be longer, instead of letting
            // PostgreSQL truncate them silently.
            modelBuilder
                .HasAnnotation("_Abp_DatabaseProvider", Volo.Abp.EntityFrameworkCore.EfCoreDatabaseProvider.PostgreSql)
                .HasAnnotation("ProductVersion", "8.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Makes identity-by-default the value generation strategy for integer keys across the
            // model. PostgreSQL fills the key from its identity sequence when an insert leaves it
            // out, but still accepts an explicitly supplied value.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Category maps to project.category. Its parent link and the inverse navigations to
            // subcategories and projects are configured in later Entity blocks for the same name,
            // and EF Core merges them into this one entity type.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Category", b =>
                {
                    // Id is generated on insert. While it holds the CLR default 0, EF Core leaves
                    // it out of the INSERT and reads the database-generated value back into the
                    // entity.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // Sets the identity-by-default strategy on this key property itself, so the
                    // column is an identity column whatever the model-wide default is.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // CategoryColor is optional, with a maximum length of 6 in the model and an
                    // explicit varchar store type. Domain columns such as this one are given
                    // lowercase database names that differ from the property names.
                    b.Property<string>("CategoryColor")
                        .HasMaxLength(6)
                        .HasColumnType("varchar")
                        .HasColumnName("categorycolor");

                    // CategoryName is required and stored in the column "name", so the column is
                    // NOT NULL. An insert with a null name fails, and the maximum length declared
                    // for it is 50.
                    b.Property<string>("CategoryName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("varchar")
                        .HasColumnName("name");

                    // Audit columns keep PascalCase names, while domain columns use lowercase
                    // names. PostgreSQL folds unquoted identifiers to lowercase, so hand-written
                    // SQL must quote "CreationTime" but can write categorycolor bare.
                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");

                    // CreatorId is a nullable uuid with no foreign key in this model, so the
                    // database does not check it against any user table.
                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");

                    // IsDeleted has database default false and is generated on add. Because false
                    // is also the CLR default, EF Core omits the column from an INSERT while it is
                    // false and the database writes false, so a new row is marked deleted only
                    // when the property is set to true before saving.
                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    // ParentCategoryId is nullable. Null marks a top-level category, and a value
                    // refers to another category row through the self-referencing foreign key
                    // configured near the end of the model.
                    b.Property<int?>("ParentCategoryId")
                        .HasColumnType("int")
                        .HasColumnName("parentcategoryid");

                    // TenantId is a nullable uuid and is not part of the key or of any index on
                    // this table.
                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("Id");

                    // The index idx_projectcategoryparentid covers ParentCategoryId. It speeds up
                    // finding the children of a category, a lookup the cascading delete on the
                    // parent foreign key also performs.
                    b.HasIndex("ParentCategoryId")
                        .HasDatabaseName("idx_projectcategoryparentid");

                    b.ToTable("category", "project");
                });

            // CompanyFile is the entity behind the table that Up creates, and its columns and key
            // match that table. It declares no navigation or relationship, so in the model the
            // link to a company is only a plain integer. None of its properties sets a column
            // name, so the columns are named exactly like the properties and need quoting in raw
            // SQL.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Companies.CompanyFile", b =>
                {
                    // CompanyId has no value generation, so code must supply both key parts before
                    // saving a new link.
                    b.Property<int>("CompanyId")
                        .HasColumnType("integer");

                    // FileId is a bigint, wider than the integer CompanyId, so file identifiers
                    // above 2,147,483,647 still fit.
                    b.Property<long>("FileId")
                        .HasColumnType("bigint");

                    // TenantId is nullable and outside the key, and a null value is stored as
                    // given.
                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid");

                    // Declares the same two-column key as PK_company_files in Up, in the same
                    // order: CompanyId first, then FileId.
                    b.HasKey("CompanyId", "FileId");

                    b.ToTable("company_files", "project");
                });

            // Company maps to project.company. Its Projects collection navigation is registered in
            // the last Entity block, after the Project-to-Company relationship is defined.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Company", b =>
                {
                    // Id is an identity-by-default integer. It is generated on insert when left at
                    // 0, and is the target of Project.CompanyId.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // The address parts are optional varchar columns with lowercase names and no
                    // database defaults, so fields left unset are stored as null.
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

                    // Cid is an optional string of at most 20 characters in column cid. No unique
                    // index covers it, so the database accepts the same value on several
                    // companies.
                    b.Property<string>("Cid")
                        .HasMaxLength(20)
                        .HasColumnType("varchar")
                        .HasColumnName("cid");

                    // ClientManagerUserId is a nullable uuid with no foreign key in this model, so
                    // nothing in the schema ties it to a user row.
                    b.Property<Guid?>("ClientManagerUserId")
                        .HasColumnType("uuid")
                        .HasColumnName("clientmanageruserid");

                    // CountryCode is optional with a maximum length of 3 in the model. No check
                    // constraint limits its contents.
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

                    // The two deletion audit columns are nullable and have no defaults, so they
                    // stay null unless code writes them.
                    b.Property<Guid?>("DeleterId")
                        .HasColumnType("uuid")
                        .HasColumnName("DeleterId");

                    b.Property<DateTime?>("DeletionTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("DeletionTime");

                    // The three email columns, like phone and fax, are independent optional
                    // varchar columns of up to 100 characters. No index or uniqueness rule covers
                    // any of them.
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

                    // Hubid is a nullable bigint with no default and no index.
                    b.Property<long?>("Hubid")
                        .HasColumnType("bigint")
                        .HasColumnName("hubid");

                    // IndustryCategoryid is a nullable int with no foreign key in this model, so
                    // it is not checked against the category table.
                    b.Property<int?>("IndustryCategoryid")
                        .HasColumnType("int")
                        .HasColumnName("industrycategoryid");

                    // IsDeleted works as on Category: it is left out of an insert while false, and
                    // the database default false fills it.
                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    // Language is required, with database default "EN" and a maximum length of 2
                    // in the model. As a generated-on-add string, it is omitted from the INSERT
                    // while the property is null, so the database writes "EN". Any non-null value
                    // is sent as given.
                    b.Property<string>("Language")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(2)
                        .HasColumnType("char")
                        .HasDefaultValue("EN")
                        .HasColumnName("language");

                    b.Property<DateTime?>("LastModificationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("LastModificationTime");

                    b.Property<Guid?>("LastModifierId")
                        .HasColumnType("uuid")
                        .HasColumnName("LastModifierId");

                    // LoginBackgroundColor and LogoImage declare no maximum length, so the model
                    // places no limit on their size.
                    b.Property<string>("LoginBackgroundColor")
                        .HasColumnType("varchar")
                        .HasColumnName("loginbackgroundcolor");

                    b.Property<string>("LogoImage")
                        .HasColumnType("varchar")
                        .HasColumnName("logoimage");

                    // LogoUploadedtoServer is required with database default "webserver1". Leaving
                    // the property null on insert lets the database write that default, and the
                    // NOT NULL column never reads back as null.
                    b.Property<string>("LogoUploadedtoServer")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("varchar")
                        .HasDefaultValue("webserver1")
                        .HasColumnName("logouploadedtoserver");

                    // Name is required, up to 255 characters, and has no unique index, so two
                    // companies may share a name.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("name");

                    b.Property<string>("Phone")
                        .HasMaxLength(100)
                        .HasColumnType("varchar")
                        .HasColumnName("phone");

                    // PrivateNotes and Profile use the text type, so their length is unbounded.
                    b.Property<string>("PrivateNotes")
                        .HasColumnType("text")
                        .HasColumnName("privatenotes");

                    b.Property<string>("Profile")
                        .HasColumnType("text")
                        .HasColumnName("profile");

                    // Status is required with database default "active", applied when the property
                    // is null on insert. The model declares a maximum length of 10.
                    b.Property<string>("Status")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("char")
                        .HasDefaultValue("active")
                        .HasColumnName("status");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.Property<string>("Website")
                        .HasMaxLength(255)
                        .HasColumnType("varchar")
                        .HasColumnName("website");

                    // The key is Id alone. TenantId is not part of it, so company ids are unique
                    // across all tenants.
                    b.HasKey("Id");

                    b.ToTable("company", "project");
                });

            // Portfolio maps to project.portfolio and carries the audit, soft-delete, concurrency
            // and extra-properties columns. Its Name, LastVisit and Status properties set no
            // column name, so those columns keep the property names.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Portfolios.Portfolio", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // ConcurrencyStamp is a concurrency token. EF Core adds its original value to
                    // the WHERE clause of each UPDATE and DELETE it issues for the row. If another
                    // writer has changed the stamp, no row matches and SaveChanges throws
                    // DbUpdateConcurrencyException instead of overwriting. The stamp is required
                    // and limited to 40 characters.
                    b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .IsRequired()
                        .HasMaxLength(40)
                        .HasColumnType("character varying(40)")
                        .HasColumnName("ConcurrencyStamp");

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

                    // ExtraProperties is a required text column with no database default, so an
                    // insert that leaves it null fails at the database.
                    b.Property<string>("ExtraProperties")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("ExtraProperties");

                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    b.Property<DateTime?>("LastModificationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("LastModificationTime");

                    b.Property<Guid?>("LastModifierId")
                        .HasColumnType("uuid")
                        .HasColumnName("LastModifierId");

                    // LastVisit is a non-nullable timestamp with time zone with no default. If
                    // code never sets it, EF Core writes DateTime's default value.
                    b.Property<DateTime>("LastVisit")
                        .HasColumnType("timestamp with time zone");

                    b.Property<string>("Name")
                        .HasColumnType("text");

                    // Status is stored as a plain integer with no check constraint, so the
                    // database accepts any int value.
                    b.Property<int>("Status")
                        .HasColumnType("integer");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("Id");

                    b.ToTable("portfolio", "project");
                });

            // PortfolioProject maps to project.portfolio_project. Its composite key (PortfolioId,
            // ProjectId) lets each project appear at most once per portfolio. No relationship is
            // declared, so neither id is checked by a foreign key. With PortfolioId first, listing
            // a portfolio's projects can use the key's index.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Portfolios.PortfolioProject", b =>
                {
                    b.Property<int>("PortfolioId")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectId")
                        .HasColumnType("integer");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("PortfolioId", "ProjectId");

                    b.ToTable("portfolio_project", "project");
                });

            // Product maps to project.product with the same set of columns, types and concurrency
            // handling as Portfolio, including the unnamed Name, LastVisit and Status columns.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Products.Product", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // As on Portfolio, a stale ConcurrencyStamp on update or delete makes
                    // SaveChanges throw rather than overwrite.
                    b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .IsRequired()
                        .HasMaxLength(40)
                        .HasColumnType("character varying(40)")
                        .HasColumnName("ConcurrencyStamp");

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

                    b.Property<string>("ExtraProperties")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("ExtraProperties");

                    b.Property<bool>("IsDeleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false)
                        .HasColumnName("IsDeleted");

                    b.Property<DateTime?>("LastModificationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("LastModificationTime");

                    b.Property<Guid?>("LastModifierId")
                        .HasColumnType("uuid")
                        .HasColumnName("LastModifierId");

                    b.Property<DateTime>("LastVisit")
                        .HasColumnType("timestamp with time zone");

                    b.Property<string>("Name")
                        .HasColumnType("text");

                    b.Property<int>("Status")
                        .HasColumnType("integer");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("Id");

                    b.ToTable("product", "project");
                });

            // ProductProject maps to project.product_project with key (ProductId, ProjectId). Each
            // project can be linked to a product only once, and no foreign key checks either id.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Products.ProductProject", b =>
                {
                    b.Property<int>("ProductId")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectId")
                        .HasColumnType("integer");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("ProductId", "ProjectId");

                    b.ToTable("product_project", "project");
                });

            // Project maps to project.project. Most of its columns carry a "project" prefix that
            // the property names drop. For example, Budget is stored in projectbudget and
            // Description in projectdescription, so hand-written SQL must use the prefixed names.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Project", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // Many notification flags are nullable booleans with no database default. Null
                    // is then a third stored state, separate from false, and code reading them has
                    // to handle it.
                    b.Property<bool?>("AllowNotifyAnyone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectallownotifyanyone");

                    b.Property<string>("Announcement")
                        .HasColumnType("text")
                        .HasColumnName("projectannouncement");

                    // AnouncementIsOn is a non-nullable boolean with no default. EF Core sends
                    // false when code never sets it.
                    b.Property<bool>("AnouncementIsOn")
                        .HasColumnType("boolean")
                        .HasColumnName("projectannouncementison");

                    b.Property<bool?>("AutoArchived")
                        .HasColumnType("boolean")
                        .HasColumnName("projectautoarchived");

                    b.Property<DateTime?>("AutoarchivedDatetime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectautoarchiveddatetime");

                    // Budget is numeric(10,2), with up to 8 digits before the point and 2 after.
                    // For example, 1234.567 is stored as 1234.57. A value of 100000000 or more
                    // exceeds the precision and the insert or update fails.
                    b.Property<decimal?>("Budget")
                        .HasPrecision(10, 2)
                        .HasColumnType("numeric(10,2)")
                        .HasColumnName("projectbudget");

                    // CategoryId is nullable, which makes the Category relationship configured
                    // later optional. A project may have no category.
                    b.Property<int?>("CategoryId")
                        .HasColumnType("integer")
                        .HasColumnName("projectcategoryid");

                    // CompanyId is a required int. The relationship configured later cascades
                    // deletes from the company row to its projects.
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

                    b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .IsRequired()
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

                    // DepartmentId is generated on add with a SQL default. Because the property is
                    // a non-nullable int, EF Core omits it from the INSERT while it is 0 and the
                    // database default fills the column. Any non-zero value is sent as given.
                    b.Property<int>("DepartmentId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("departmentid")
                        .HasDefaultValueSql("'0'::bigint");

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("projectdescription");

                    // DirectFileUploadEnabled is a nullable bool mapped to a NOT NULL column with
                    // SQL default true. A null property value on insert is omitted, so the
                    // database writes true, while an explicit false is sent and stored. This
                    // pattern repeats for the other required flags below that default to true.
                    b.Property<bool?>("DirectFileUploadEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectdirectfileuploadsenabled")
                        .HasDefaultValueSql("true");

                    // DropboxName is optional, up to 50 characters, and covered by the unique
                    // index idx_projectdropboxunique further down.
                    b.Property<string>("DropboxName")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("projectdropboxname");

                    b.Property<bool?>("EmailAttachmentEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectemailattachmentsenabled")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("EmailNotificationsEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectemailnotificationsenabled")
                        .HasDefaultValueSql("true");

                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectenddate");

                    b.Property<string>("ExtraProperties")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("ExtraProperties");

                    // HarvestEnabled is stored as free text, not as a boolean, so any string value
                    // is accepted.
                    b.Property<string>("HarvestEnabled")
                        .HasColumnType("text")
                        .HasColumnName("projectharvestenabled");

                    b.Property<bool?>("HasArchivedActivity")
                        .HasColumnType("boolean")
                        .HasColumnName("projecthasarchivedactivity");

                    // IsBillable follows the same required-with-default-true pattern: null on
                    // insert becomes true, and false is stored as false.
                    b.Property<bool?>("IsBillable")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectisbillable")
                        .HasDefaultValueSql("true");

                    // IsDeleted again uses database default false when left at false on insert.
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

                    // LastActivityDate is a nullable timestamp in projectlastactivitydate with no
                    // index of its own.
                    b.Property<DateTime?>("LastActivityDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectlastactivitydate");

                    b.Property<DateTime?>("LastModificationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("LastModificationTime");

                    b.Property<Guid?>("LastModifierId")
                        .HasColumnType("uuid")
                        .HasColumnName("LastModifierId");

                    // Logo is an optional path or name of up to 255 characters in projectlogo.
                    b.Property<string>("Logo")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("projectlogo");

                    // LogoUploadedToServer is optional but has a SQL default. When the property is
                    // null on insert, EF Core omits it and the database writes the default string,
                    // so only a later update can store null there.
                    b.Property<string>("LogoUploadedToServer")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("projectlogouploadedtoserver")
                        .HasDefaultValueSql("'webserver1'::character varying");

                    // Name is optional with up to 255 characters, and together with CompanyId it
                    // forms the unique index idx_uniqueprojname declared below.
                    b.Property<string>("Name")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("projectname");

                    // The four comment-notification include flags are each required with default
                    // true. A project inserted with these properties left null notifies all four
                    // groups by default.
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

                    // These "notify everyone" and "notify assignee" flags have no default, so they
                    // stay null unless written.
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

                    // The email variants of the comment-notification flags mirror the in-app ones:
                    // required, with null on insert becoming true.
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

                    // Unlike the comment flags above, the email message and task flags are
                    // nullable with no default.
                    b.Property<bool?>("NotifybyEmailMessageEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailmessageeveryone");

                    // The property name NotifybyEmailTaskvEveryone differs from its column, which
                    // is projectnotifybyemailtaskeveryone, so SQL and LINQ refer to it by
                    // different names.
                    b.Property<bool?>("NotifybyEmailTaskvEveryone")
                        .HasColumnType("boolean")
                        .HasColumnName("projectnotifybyemailtaskeveryone");

                    // OverviewPage is stored in projectoverviewstartpage as a non-null int with no
                    // default, so an unset property is saved as 0.
                    b.Property<int>("OverviewPage")
                        .HasColumnType("integer")
                        .HasColumnName("projectoverviewstartpage");

                    // OwnerId is a nullable uuid in projectownerid with no foreign key in this
                    // model.
                    b.Property<Guid?>("OwnerId")
                        .HasColumnType("uuid")
                        .HasColumnName("projectownerid");

                    b.Property<string>("Prefs")
                        .HasColumnType("text")
                        .HasColumnName("projectprefs");

                    // PrivacyEnabled is a nullable int with a SQL default. Leaving it null on
                    // insert makes the database fill it, and an explicit value, including 0, is
                    // sent as given.
                    b.Property<int?>("PrivacyEnabled")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("projectprivacyenabled")
                        .HasDefaultValueSql("'0'::smallint");

                    b.Property<bool?>("ReplyByEmailEnabled")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectreplybyemailenabled")
                        .HasDefaultValueSql("true");

                    // ResponsiblePersonId is a nullable uuid with no foreign key or index here.
                    b.Property<Guid?>("ResponsiblePersonId")
                        .HasColumnType("uuid")
                        .HasColumnName("responsiblepersonid");

                    b.Property<bool?>("ShowPageBillingEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagebilling");

                    // The ShowPage flags control which project pages are enabled. Most are
                    // required with default true, so every page is on unless code stores false.
                    b.Property<bool?>("ShowPageBoard")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpageboard")
                        .HasDefaultValueSql("true");

                    // ShowPageComments is one of the few page flags with no default, so a new
                    // project stores null for it unless set.
                    b.Property<bool?>("ShowPageComments")
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagecomments");

                    b.Property<bool?>("ShowPageDashboard")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagedashboard")
                        .HasDefaultValueSql("true");

                    // This flag sets no column name and no default, so its column carries the
                    // property's own mixed-case name and stays null unless written. It is a
                    // separate column from projectshowpagefinance below.
                    b.Property<bool?>("ShowPageFianance")
                        .HasColumnType("boolean");

                    b.Property<bool?>("ShowPageFiles")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("projectshowpagefiles")
                        .HasDefaultValueSql("true");

                    // ShowPageFinance maps to projectshowpagefinance and, like the other required
                    // page flags, becomes true when left null on insert.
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

                    // SkipWeekends is nullable with no default.
                    b.Property<bool?>("SkipWeekends")
                        .HasColumnType("boolean")
                        .HasColumnName("projectskipweekends");

                    b.Property<DateTime?>("StartDate")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("projectstartdate");

                    // StartPage, Status, TaskStartPage and Type are non-nullable ints with no
                    // database default, so EF Core writes 0 for any of them code leaves unset.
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

                    // The key is Id alone, the target of the ProjectUser foreign key.
                    b.HasKey("Id");

                    // The index named idx_lastactivity is built on the LastModificationTime
                    // column.
                    b.HasIndex(new[] { "LastModificationTime" }, "idx_lastactivity");

                    // idx_project_companyid covers CompanyId. It supports listing a company's
                    // projects and the row lookup that the cascade from company performs.
                    b.HasIndex(new[] { "CompanyId" }, "idx_project_companyid");

                    b.HasIndex(new[] { "CategoryId" }, "idx_projectcategoryid");

                    // DropboxName is unique across all projects and tenants. PostgreSQL treats
                    // nulls as distinct in unique indexes, so any number of projects may have no
                    // dropbox name, while two projects named "abc" conflict.
                    b.HasIndex(new[] { "DropboxName" }, "idx_projectdropboxunique")
                        .IsUnique();

                    // Name plus CompanyId is unique. For example, "Website" may exist once under
                    // company 3 and once under company 4, but a second "Website" under company 3
                    // fails. Rows with a null Name are not constrained by this index.
                    b.HasIndex(new[] { "Name", "CompanyId" }, "idx_uniqueprojname")
                        .IsUnique();

                    b.ToTable("project", "project");
                });

            // ProjectGoal maps to project.project_goal and uses a bigint identity key, unlike the
            // integer keys elsewhere.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.ProjectGoal", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("Id"));

                    // Description is required, up to 255 characters, and stored in the column
                    // projectgoal.
                    b.Property<string>("Description")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("projectgoal");

                    // ProjectId is indexed by idx_projectgoal, but no relationship is declared.
                    // Goals are therefore not removed by the cascade when their project is
                    // deleted.
                    b.Property<int>("ProjectId")
                        .HasColumnType("integer")
                        .HasColumnName("projectid");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    b.HasKey("Id");

                    b.HasIndex(new[] { "ProjectId" }, "idx_projectgoal");

                    b.ToTable("project_goal", "project");
                });

            // ProjectUser maps to project.project_user and holds one row per project member with
            // per-project permissions and flags. Its key is the pair (ProjectId, UserId).
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.ProjectUser", b =>
                {
                    b.Property<int>("ProjectId")
                        .HasColumnType("integer")
                        .HasColumnName("projectid");

                    b.Property<Guid>("UserId")
                        .HasColumnType("uuid")
                        .HasColumnName("userid");

                    // Most permission flags are nullable with SQL default true. When null on
                    // insert, the database grants the permission, and an explicit false is stored
                    // as false.
                    b.Property<bool?>("CanAccessInvoiceTracking")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaccessinvoicetracking")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanAddFiles")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddfiles")
                        .HasDefaultValueSql("true");

                    // A few permissions, such as CanAddForms, are also marked required, so the
                    // column is NOT NULL and reading it never yields null.
                    b.Property<bool?>("CanAddForms")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddforms")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanAddLinks")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddlinks")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanAddMessages")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddmessages")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanAddMilestones")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddmilestones")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanAddNotebooks")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddnotebooks")
                        .HasDefaultValueSql("true");

                    // CanAddProjectUpdates defaults to false instead of true, so a new member
                    // lacks this permission unless it is set explicitly.
                    b.Property<bool?>("CanAddProjectUpdates")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddprojectupdate")
                        .HasDefaultValueSql("false");

                    // These management and rate flags have no default and stay null unless
                    // written.
                    b.Property<bool?>("CanAddRisks")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddrisks");

                    b.Property<bool?>("CanAddTasklists")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddtasklists")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanAddTasks")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canaddtasks")
                        .HasDefaultValueSql("true");

                    // CanEditAllTasks is a non-nullable bool with no default, so EF Core writes
                    // false when code never sets it.
                    b.Property<bool>("CanEditAllTasks")
                        .HasColumnType("boolean")
                        .HasColumnName("p_caneditalltasks");

                    b.Property<bool?>("CanLogTime")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canlogtime")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanManageCustomFields")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canmanagecustomfields");

                    b.Property<bool?>("CanManageProjectBudget")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canmanageprojectbudget");

                    b.Property<bool?>("CanManageRates")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canmanagerates");

                    b.Property<bool?>("CanManageSchedule")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canmanageschedule");

                    // This column drops the p_ prefix that the other permission columns use and is
                    // named receiveemailnotifications.
                    b.Property<bool?>("CanReceiveEmailNotifications")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("receiveemailnotifications")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanSetPrivacy")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_cansetprivacy")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewAllTimelogs")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewalltimelogs")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewEstimatedTime")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewestimatedtime")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewForms")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canviewforms")
                        .HasDefaultValueSql("true");

                    // CanViewLastActivityDate sets no column name or default, so its column keeps
                    // the property name and stays null unless written.
                    b.Property<bool?>("CanViewLastActivityDate")
                        .HasColumnType("boolean");

                    b.Property<bool?>("CanViewLinks")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewlinks")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewMessageAndFiles")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewmessagesandfiles")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewNotebooks")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewnotebook")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewProjectBudget")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canviewprojectbudget");

                    // Viewing members and project updates defaults to false, the opposite of most
                    // view permissions here.
                    b.Property<bool?>("CanViewProjectMembers")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canviewprojectmembers")
                        .HasDefaultValueSql("false");

                    b.Property<bool?>("CanViewProjectUpdates")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_canviewprojectupdate")
                        .HasDefaultValueSql("false");

                    b.Property<bool?>("CanViewRates")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canviewrates");

                    b.Property<bool?>("CanViewRiskRegister")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewriskregister")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewSchedule")
                        .HasColumnType("boolean")
                        .HasColumnName("p_canviewschedule");

                    b.Property<bool?>("CanViewTaskAndMilestones")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewtasksandmilestones")
                        .HasDefaultValueSql("true");

                    b.Property<bool?>("CanViewTimelogs")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_viewtimelog")
                        .HasDefaultValueSql("true");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("CreationTime");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid")
                        .HasColumnName("CreatorId");

                    // IsObserving and IsStarred are non-nullable with no default, so a new member
                    // row stores false for each unless set.
                    b.Property<bool>("IsObserving")
                        .HasColumnType("boolean")
                        .HasColumnName("isobserving");

                    // IsProjectAdminstrator defaults to false through SQL when null on insert, so
                    // a member is not an administrator unless code sets true.
                    b.Property<bool?>("IsProjectAdminstrator")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasColumnName("p_projectadministrator")
                        .HasDefaultValueSql("false");

                    b.Property<bool>("IsStarred")
                        .HasColumnType("boolean")
                        .HasColumnName("isstarred");

                    // LastActivityDatetime is nullable. Members with no recorded activity hold
                    // null and sort according to PostgreSQL's null ordering in idx_user_last_idx.
                    b.Property<DateTime?>("LastActivityDatetime")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("lastactivitydatetime");

                    b.Property<Guid?>("TenantId")
                        .HasColumnType("uuid")
                        .HasColumnName("TenantId");

                    // The composite primary key is named idx_primary. With ProjectId first, its
                    // index answers "members of a project" lookups.
                    b.HasKey("ProjectId", "UserId")
                        .HasName("idx_primary");

                    // (UserId, LastActivityDatetime) supports listing one user's projects ordered
                    // by recent activity without a separate sort.
                    b.HasIndex(new[] { "UserId", "LastActivityDatetime" }, "idx_user_last_idx");

                    // (UserId, IsStarred) supports fetching a user's starred projects.
                    b.HasIndex(new[] { "UserId", "IsStarred" }, "idx_userid");

                    // (UserId, ProjectId) holds the key columns in reverse order, so lookups by
                    // user alone can use an index that the primary key cannot provide.
                    b.HasIndex(new[] { "UserId", "ProjectId" }, "idx_userproject");

                    b.ToTable("project_user", "project");
                });

            // The second Category block adds the self-referencing relationship to the entity
            // declared at the start of the model.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Category", b =>
                {
                    // The parent link cascades. Deleting a category row removes its subcategories,
                    // and theirs in turn. For example, with A as parent of B and B as parent of C,
                    // deleting A also deletes B and C. The constraint is named
                    // projectcategories_ibfk_1.
                    b.HasOne("Pelmenia.Dash.ProjectService.Category", "ParentCategory")
                        .WithMany("SubCategories")
                        .HasForeignKey("ParentCategoryId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("projectcategories_ibfk_1");

                    // Registers ParentCategory as the reference navigation of the relationship
                    // just configured, so EF Core can load a category's parent through it.
                    b.Navigation("ParentCategory");
                });

            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Project", b =>
                {
                    // The Category relationship is optional and sets no delete behavior. EF Core
                    // then uses its default for optional links and sets CategoryId to null on
                    // tracked projects when their category is deleted, rather than deleting the
                    // projects.
                    b.HasOne("Pelmenia.Dash.ProjectService.Category", "Category")
                        .WithMany("Projects")
                        .HasForeignKey("CategoryId");

                    // The Company relationship is required and cascades. Deleting a company row
                    // deletes its projects, which in turn deletes their project_user rows. Goals,
                    // portfolio links and product links have no declared relationship and are not
                    // reached by this cascade.
                    b.HasOne("Pelmenia.Dash.ProjectService.Company", "Company")
                        .WithMany("Projects")
                        .HasForeignKey("CompanyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Registers the Category and Company references on Project so both can be
                    // loaded from a project.
                    b.Navigation("Category");

                    b.Navigation("Company");
                });

            modelBuilder.Entity("Pelmenia.Dash.ProjectService.ProjectUser", b =>
                {
                    // ProjectUser references Project with no inverse collection, so a project has
                    // no members navigation in this model. Deleting a project cascades to its
                    // member rows.
                    b.HasOne("Pelmenia.Dash.ProjectService.Project", "Project")
                        .WithMany()
                        .HasForeignKey("ProjectId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Registers the Project reference on ProjectUser.
                    b.Navigation("Project");
                });

            // Registers the inverse collections on Category: the projects pointing at it and its
            // direct subcategories.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Category", b =>
                {
                    b.Navigation("Projects");

                    b.Navigation("SubCategories");
                });

            // Registers the inverse Projects collection on Company for the cascading relationship
            // defined on Project.
            modelBuilder.Entity("Pelmenia.Dash.ProjectService.Company", b =>
                {
                    b.Navigation("Projects");
                });
#pragma warning restore 612, 618
        }
    }
}
