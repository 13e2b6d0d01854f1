/*
 * Builds the initial PostgreSQL layout for projects inside a dedicated "project" schema: a
 * self-nesting category table, a company table and a project table that points at both. Up creates
 * the schema, then the two tables that have no outward links, then project, whose foreign keys
 * need those tables to exist already, and only then the indexes. Down drops the tables in reverse
 * dependency order and does not remove the schema. Several tables carry audit, tenant and
 * soft-delete columns (CreationTime, CreatorId, IsDeleted, TenantId), and IsDeleted defaults to
 * false on every table that has it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the schema only when it is absent, so Up still succeeds on a database where
            // "project" already exists; every later table and index names this schema explicitly.
            migrationBuilder.EnsureSchema(
                name: "project");

            // Categories form a tree through parentcategoryid, where a null parent marks a root;
            // Id is an identity column "by default", so PostgreSQL fills it when an insert omits
            // it but still accepts an explicit value. categorycolor holds at most 6 characters and
            // name at most 50.
            migrationBuilder.CreateTable(
                name: "category",
                schema: "project",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    parentcategoryid = table.Column<int>(type: "int", nullable: true),
                    categorycolor = table.Column<string>(type: "varchar", maxLength: 6, nullable: true),
                    name = table.Column<string>(type: "varchar", maxLength: 50, nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key on Id is also the target of the self-reference below and of
                    // the project table's category link.
                    table.PrimaryKey("PK_category", x => x.Id);
                    // Self-referencing key with cascade: deleting category A, whose child B has
                    // its own child C, also removes B and then C. Only a physical DELETE cascades;
                    // setting IsDeleted is an UPDATE and leaves children untouched. A cascade that
                    // reaches a category still used by a project fails the whole delete, because
                    // the project link has no delete action.
                    table.ForeignKey(
                        name: "projectcategories_ibfk_1",
                        column: x => x.parentcategoryid,
                        principalSchema: "project",
                        principalTable: "category",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Companies carry contact, address and branding text. Every string column except name
            // is nullable, and length limits range from 3 for countrycode to 255 for name, address
            // lines and website. language is char(2) with default "EN", and status is char(10)
            // with default "active", stored padded with spaces to 10 characters; PostgreSQL
            // ignores trailing blanks when comparing char values, so 'active' still matches.
            // logouploadedtoserver defaults to "webserver1" and cannot be null.
            migrationBuilder.CreateTable(
                name: "company",
                schema: "project",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    city = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    state = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    zip = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    addressline1 = table.Column<string>(type: "varchar", maxLength: 255, nullable: true),
                    addressline2 = table.Column<string>(type: "varchar", maxLength: 255, nullable: true),
                    cid = table.Column<string>(type: "varchar", maxLength: 20, nullable: true),
                    clientmanageruserid = table.Column<Guid>(type: "uuid", nullable: true),
                    countrycode = table.Column<string>(type: "varchar", maxLength: 3, nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    email1 = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    email2 = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    email3 = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    fax = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    hubid = table.Column<long>(type: "bigint", nullable: true),
                    industrycategoryid = table.Column<int>(type: "int", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    language = table.Column<string>(type: "char(2)", maxLength: 2, nullable: false, defaultValue: "EN"),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    loginbackgroundcolor = table.Column<string>(type: "varchar", nullable: true),
                    logoimage = table.Column<string>(type: "varchar", nullable: true),
                    logouploadedtoserver = table.Column<string>(type: "varchar", maxLength: 20, nullable: false, defaultValue: "webserver1"),
                    name = table.Column<string>(type: "varchar", maxLength: 255, nullable: false),
                    phone = table.Column<string>(type: "varchar", maxLength: 100, nullable: true),
                    privatenotes = table.Column<string>(type: "text", nullable: true),
                    profile = table.Column<string>(type: "text", nullable: true),
                    status = table.Column<string>(type: "char(10)", maxLength: 10, nullable: false, defaultValue: "active"),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    website = table.Column<string>(type: "varchar", maxLength: 255, nullable: true)
                },
                constraints: table =>
                {
                    // The identity Id is the key the project table's companyid refers to.
                    table.PrimaryKey("PK_company", x => x.Id);
                    // Alternate key on name: no two companies may share the exact name. The
                    // comparison is case-sensitive, and soft-deleted rows still take part, so a
                    // company marked IsDeleted keeps its name reserved.
                    table.UniqueConstraint("AK_company_name", x => x.name);
                });

            // Each project belongs to exactly one company, because companyid is non-null, and to
            // at most one category. The many flag columns fall into two kinds: nullable booleans
            // with three states (true, false, unset) and non-null booleans whose raw SQL default
            // is true. Non-null integers without a default, such as projectstatus, projecttype and
            // the two start-page columns, must be given on every insert. projectbudget is
            // numeric(10,2), so it holds at most 99,999,999.99 and 12.345 is stored as 12.35.
            // ConcurrencyStamp is limited to 40 characters.
            migrationBuilder.CreateTable(
                name: "project",
                schema: "project",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    projectcategoryid = table.Column<int>(type: "integer", nullable: true),
                    companyid = table.Column<int>(type: "integer", nullable: false),
                    projectallownotifyanyone = table.Column<bool>(type: "boolean", nullable: true),
                    projectannouncement = table.Column<string>(type: "text", nullable: true),
                    projectannouncementison = table.Column<bool>(type: "boolean", nullable: false),
                    projectautoarchived = table.Column<bool>(type: "boolean", nullable: true),
                    projectautoarchiveddatetime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    projectbudget = table.Column<decimal>(type: "numeric(10,2)", precision: 10, scale: 2, nullable: true),
                    projectcompleted = table.Column<bool>(type: "boolean", nullable: true),
                    projectcompletedbyuserid = table.Column<Guid>(type: "uuid", nullable: true),
                    projectcompleteddatetime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    projectdefaultprivacy = table.Column<int>(type: "integer", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    departmentid = table.Column<int>(type: "integer", nullable: false, defaultValueSql: "'0'::bigint"),
                    projectdescription = table.Column<string>(type: "text", nullable: true),
                    projectdirectfileuploadsenabled = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectdropboxname = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    projectemailattachmentsenabled = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectemailnotificationsenabled = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectenddate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    ExtraProperties = table.Column<string>(type: "text", nullable: true),
                    projectharvestenabled = table.Column<string>(type: "text", nullable: true),
                    projecthasarchivedactivity = table.Column<bool>(type: "boolean", nullable: true),
                    projectisbillable = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    projectisonboardingproject = table.Column<bool>(type: "boolean", nullable: true),
                    projectissampleproject = table.Column<bool>(type: "boolean", nullable: true),
                    projectlastactivitydate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    projectlogo = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    projectlogouploadedtoserver = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true, defaultValueSql: "'webserver1'::character varying"),
                    projectname = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                    projectnotifycommentincludeassigned = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifycommentincludecommentators = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifycommentincludecompleter = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifycommentincludecreator = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifyeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifyfileeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifylinkeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifymessageeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifymilestoneassignee = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifynotebookeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifyprivateitemeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifytaskassignee = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifybyemailcommentincludeassigned = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifybyemailcommentincludecommentators = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifybyemailcommentincludecompleter = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifybyemailcommentincludecreator = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectnotifybyemailmessageeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectnotifybyemailtaskeveryone = table.Column<bool>(type: "boolean", nullable: true),
                    projectoverviewstartpage = table.Column<int>(type: "integer", nullable: false),
                    projectownerid = table.Column<Guid>(type: "uuid", nullable: true),
                    projectprefs = table.Column<string>(type: "text", nullable: true),
                    projectprivacyenabled = table.Column<int>(type: "integer", nullable: true, defaultValueSql: "'0'::smallint"),
                    projectreplybyemailenabled = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagebilling = table.Column<bool>(type: "boolean", nullable: true),
                    projectshowpageboard = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagecomments = table.Column<bool>(type: "boolean", nullable: true),
                    projectshowpagedashboard = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagefinance = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagefiles = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpageforms = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagegantt = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagelist = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagemessages = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagemilestones = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagenotebook = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpageriskregister = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagetable = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagetasks = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpagetime = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectshowpageweblinks = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    projectskipweekends = table.Column<bool>(type: "boolean", nullable: true),
                    projectstartdate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    projecttasksstartpage = table.Column<int>(type: "integer", nullable: false),
                    projectstatus = table.Column<int>(type: "integer", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    projecttype = table.Column<int>(type: "integer", nullable: false),
                    projectxeroenabled = table.Column<bool>(type: "boolean", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the generated Id, so a project's name is unique only
                    // through the composite index created further down.
                    table.PrimaryKey("PK_project", x => x.Id);
                    // Category link without an onDelete argument, so the constraint takes EF
                    // Core's default of no action. A category that still has projects cannot be
                    // deleted until those projects are moved or their projectcategoryid is
                    // cleared, while a null projectcategoryid is always allowed.
                    table.ForeignKey(
                        name: "FK_project_category_projectcategoryid",
                        column: x => x.projectcategoryid,
                        principalSchema: "project",
                        principalTable: "category",
                        principalColumn: "Id");
                    // Company link with cascade: physically deleting a company deletes all of its
                    // projects in the same statement, whereas soft deletion through IsDeleted has
                    // no such effect.
                    table.ForeignKey(
                        name: "FK_project_company_companyid",
                        column: x => x.companyid,
                        principalSchema: "project",
                        principalTable: "company",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign-key columns by itself; this index serves lookups
            // of a category's children and the cascade search for children when a parent is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "idx_projectcategoryparentid",
                schema: "project",
                table: "category",
                column: "parentcategoryid");

            // Indexes the audit column LastModificationTime rather than projectlastactivitydate,
            // so only filters or sorts on LastModificationTime benefit from it.
            migrationBuilder.CreateIndex(
                name: "idx_lastactivity",
                schema: "project",
                table: "project",
                column: "LastModificationTime");

            // A separate index is needed on companyid: it is the second column of the composite
            // unique index below and cannot drive company-only lookups or the cascade from company
            // efficiently through that index.
            migrationBuilder.CreateIndex(
                name: "idx_project_companyid",
                schema: "project",
                table: "project",
                column: "companyid");

            // Supports finding a category's projects, including the check run when a category
            // delete is attempted against the no-action link.
            migrationBuilder.CreateIndex(
                name: "idx_projectcategoryid",
                schema: "project",
                table: "project",
                column: "projectcategoryid");

            // Unique, but projectdropboxname is nullable and PostgreSQL treats NULLs as distinct
            // in unique indexes, so any number of projects may leave it empty while two non-null
            // equal names are rejected across all companies.
            migrationBuilder.CreateIndex(
                name: "idx_projectdropboxunique",
                schema: "project",
                table: "project",
                column: "projectdropboxname",
                unique: true);

            // Makes project names unique per company, not globally: ("Alpha", 5) twice is
            // rejected, while ("Alpha", 5) together with ("Alpha", 6) is accepted. Because
            // projectname is nullable and NULLs count as distinct, a company may have several
            // unnamed projects.
            migrationBuilder.CreateIndex(
                name: "idx_uniqueprojname",
                schema: "project",
                table: "project",
                columns: new[] { "projectname", "companyid" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // project goes first because it holds foreign keys to both category and company;
            // dropping either of those while the links remain would fail. Its indexes and
            // constraints are removed together with the table.
            migrationBuilder.DropTable(
                name: "project",
                schema: "project");

            // category's self-referencing key and parent index are dropped along with the table
            // itself, so the order relative to company does not matter.
            migrationBuilder.DropTable(
                name: "category",
                schema: "project");

            // company is dropped last here. The schema created by EnsureSchema remains afterward,
            // which means the next run of Up finds it already present.
            migrationBuilder.DropTable(
                name: "company",
                schema: "project");
        }
    }
}
