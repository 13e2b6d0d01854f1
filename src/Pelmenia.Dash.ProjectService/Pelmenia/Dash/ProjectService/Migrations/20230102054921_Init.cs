using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "project",
                schema: "project");

            migrationBuilder.DropTable(
                name: "category",
                schema: "project");

            migrationBuilder.DropTable(
                name: "company",
                schema: "project");
        }
    }
}
