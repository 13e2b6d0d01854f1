/*
 * Adds portfolios and tags to the PostgreSQL schema "project". Up creates four tables and then
 * drops the column defaults still left on project and project_user, and Down undoes both steps.
 * The portfolio and tags tables carry ABP's audit, soft-delete, extra-property and concurrency
 * columns, while portfolio_project and product_tag are link tables keyed by pairs of integer ids.
 * No foreign keys are created, so link rows are not checked against the rows they name. The schema
 * is written as a literal, so this migration keeps using "project" even if
 * ProjectServiceDbProperties.DbSchema is set to something else.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class Add_PortfolioAndTags : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column generated by default: PostgreSQL takes the next sequence
            // value unless the insert supplies one, and a supplied value does not advance the
            // sequence. IsDeleted defaults to false, so a row inserted without it counts as not
            // deleted. ExtraProperties and ConcurrencyStamp have no default and must be given on
            // every insert, the stamp in at most 40 characters.
            migrationBuilder.CreateTable(
                name: "portfolio",
                schema: "project",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    Name = table.Column<string>(type: "text", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    LastVisit = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    ExtraProperties = table.Column<string>(type: "text", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: false)
                },
                constraints: table =>
                {
                    // The key covers Id alone; Name may be null and is not unique, so two
                    // portfolios can share a name.
                    table.PrimaryKey("PK_portfolio", x => x.Id);
                });

            // Link rows hold only the two ids and a nullable TenantId, with no audit, soft-delete
            // or concurrency columns.
            migrationBuilder.CreateTable(
                name: "portfolio_project",
                schema: "project",
                columns: table => new
                {
                    PortfolioId = table.Column<int>(type: "integer", nullable: false),
                    ProjectId = table.Column<int>(type: "integer", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // The composite key admits each pair once: a second row for portfolio 3 and
                    // project 7 fails, while portfolio 3 with project 8 is accepted. Ids that
                    // match no portfolio or project are accepted too, since nothing references the
                    // other tables.
                    table.PrimaryKey("PK_portfolio_project", x => new { x.PortfolioId, x.ProjectId });
                });

            // This table has the same audit, soft-delete, extra-property and concurrency columns
            // as portfolio but no Status or LastVisit, and the same identity and default rules
            // apply.
            migrationBuilder.CreateTable(
                name: "tags",
                schema: "project",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    Name = table.Column<string>(type: "text", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    ExtraProperties = table.Column<string>(type: "text", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: false)
                },
                constraints: table =>
                {
                    // The key covers Id alone; tag names may be null and may repeat.
                    table.PrimaryKey("PK_tags", x => x.Id);
                });

            // Its columns are TagId and ProjectId, so each row ties one tag to one project, keyed
            // like portfolio_project.
            migrationBuilder.CreateTable(
                name: "product_tag",
                schema: "project",
                columns: table => new
                {
                    TagId = table.Column<int>(type: "integer", nullable: false),
                    ProjectId = table.Column<int>(type: "integer", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // TagId leads the key, so its index serves lookups by tag, or by tag and
                    // project together.
                    table.PrimaryKey("PK_product_tag", x => new { x.TagId, x.ProjectId });
                });


            // The columns that earlier migrations left with a default the model does not have.
            migrationBuilder.AlterColumn<string>(
                name: "ExtraProperties",
                schema: "project",
                table: "project",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text",
                oldDefaultValue: "");

            // Only the default goes; the type, the 40-character limit and NOT NULL stay, so stored
            // values are kept.
            migrationBuilder.AlterColumn<string>(
                name: "ConcurrencyStamp",
                schema: "project",
                table: "project",
                type: "character varying(40)",
                maxLength: 40,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(40)",
                oldMaxLength: 40,
                oldDefaultValue: "");

            // With the old default 0 gone, an insert that leaves out projectstartpage fails the
            // NOT NULL check instead of storing 0.
            migrationBuilder.AlterColumn<int>(
                name: "projectstartpage",
                schema: "project",
                table: "project",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldDefaultValue: 0);

            // The same change on project_user: an insert that omits p_caneditalltasks is rejected
            // rather than stored as false.
            migrationBuilder.AlterColumn<bool>(
                name: "p_caneditalltasks",
                schema: "project",
                table: "project_user",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldDefaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the four new tables and loses all their rows; with no foreign keys among
            // them, the drop order does not matter.
            migrationBuilder.DropTable(
                name: "portfolio",
                schema: "project");

            migrationBuilder.DropTable(
                name: "portfolio_project",
                schema: "project");

            migrationBuilder.DropTable(
                name: "tags",
                schema: "project");

            migrationBuilder.DropTable(
                name: "product_tag",
                schema: "project");

            // Then it puts back each default that Up removed, so a rolled-back database again
            // fills these four columns when an insert omits them.
            migrationBuilder.AlterColumn<string>(
                name: "ExtraProperties",
                schema: "project",
                table: "project",
                type: "text",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "text");

            migrationBuilder.AlterColumn<string>(
                name: "ConcurrencyStamp",
                schema: "project",
                table: "project",
                type: "character varying(40)",
                maxLength: 40,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "character varying(40)",
                oldMaxLength: 40);

            // After this step, an insert that omits projectstartpage again stores 0.
            migrationBuilder.AlterColumn<int>(
                name: "projectstartpage",
                schema: "project",
                table: "project",
                type: "integer",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "integer");

            migrationBuilder.AlterColumn<bool>(
                name: "p_caneditalltasks",
                schema: "project",
                table: "project_user",
                type: "boolean",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "boolean");
        }
    }
}
