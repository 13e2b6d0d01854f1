/*
 * Moves the project schema forward and back by one step. Up makes two existing project columns
 * required with an empty-string default, then creates a project_goal table and an index on its
 * projectid column. Down drops that table first, then lets both columns accept null again.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class project_goal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ExtraProperties becomes NOT NULL and its type stays text; the empty-string default
            // supplies a value for inserts that omit the column.
            _ = migrationBuilder.AlterColumn<string>(
                name: "ExtraProperties",
                table: "project",
                type: "text",
                schema: "project",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // Same change for ConcurrencyStamp; the 40-character limit is restated because the
            // column definition is rebuilt in full.
            _ = migrationBuilder.AlterColumn<string>(
                name: "ConcurrencyStamp",
                table: "project",
                type: "character varying(40)",
                maxLength: 40,
                schema: "project",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "character varying(40)",
                oldMaxLength: 40,
                oldNullable: true);

            // Goals live in their own table, one row per goal, with a nullable TenantId; projectid
            // has no foreign-key constraint in this migration.
            _ = migrationBuilder.CreateTable(
                name: "project_goal",
                schema: "project",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    projectid = table.Column<int>(type: "integer", nullable: false),
                    projectgoal = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_project_goal", x => x.Id);
                });

            // The index is not unique, so a project can have several goal rows; it serves lookups
            // by projectid.
            _ = migrationBuilder.CreateIndex(
                name: "idx_projectgoal",
                schema: "project",
                table: "project_goal",
                column: "projectid");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes the steps in reverse order, so the new table goes before the column
            // changes.
            _ = migrationBuilder.DropTable(
                name: "project_goal",
                schema: "project");

            // No default is given on the way back, so the column returns to nullable with no
            // default.
            _ = migrationBuilder.AlterColumn<string>(
                name: "ExtraProperties",
                table: "project",
                type: "text",
                schema: "project",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text");

            _ = migrationBuilder.AlterColumn<string>(
                name: "ConcurrencyStamp",
                table: "project",
                type: "character varying(40)",
                maxLength: 40,
                schema: "project",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "character varying(40)",
                oldMaxLength: 40);
        }
    }
}
