/*
 * Entity Framework Core migration that adds a nullable uuid column, responsiblepersonid, to the
 * project.project table in Up and drops it again in Down.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class project_responsibleperson : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing project rows get null and need no default
            // value.
            migrationBuilder.AddColumn<Guid>(
                name: "responsiblepersonid",
                schema: "project",
                table: "project",
                type: "uuid",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any responsible person ids already stored in this column.
            migrationBuilder.DropColumn(
                name: "responsiblepersonid",
                schema: "project",
                table: "project");
        }
    }
}
