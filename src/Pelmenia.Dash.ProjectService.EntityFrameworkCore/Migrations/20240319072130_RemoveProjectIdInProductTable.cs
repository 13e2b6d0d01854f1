/*
 * Removes the projectid column from the product table in the project schema, and restores it on
 * rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class RemoveProjectIdInProductTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes its stored values, so a later rollback cannot bring them
            // back.
            migrationBuilder.DropColumn(
                name: "projectid",
                schema: "project",
                table: "product");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Existing rows need a value for the non-null column, so every row gets 0 on rollback.
            migrationBuilder.AddColumn<int>(
                name: "projectid",
                schema: "project",
                table: "product",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }
    }
}
