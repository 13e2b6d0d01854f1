/*
 * An Entity Framework Core migration that creates the project_user table in the project schema on
 * Up, holding one row of per-user flags and activity time for each project and user pair. It adds
 * a composite key, a foreign key to project and three indexes that all begin with userid. Down
 * drops the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Pelmenia.Dash.ProjectService.Migrations
{
    /// <inheritdoc />
    public partial class projectuser : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Of the flags, only receiveemailnotifications has a database default, so an insert
            // that omits it stores true, while isobserving and isstarred must be given because
            // they are non-nullable.
            migrationBuilder.CreateTable(
                name: "project_user",
                schema: "project",
                columns: table => new
                {
                    projectid = table.Column<int>(type: "integer", nullable: false),
                    userid = table.Column<Guid>(type: "uuid", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    isobserving = table.Column<bool>(type: "boolean", nullable: false),
                    isstarred = table.Column<bool>(type: "boolean", nullable: false),
                    receiveemailnotifications = table.Column<bool>(type: "boolean", nullable: false, defaultValueSql: "true"),
                    lastactivitydatetime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // The composite key allows one row per projectid and userid pair, so inserting
                    // the same pair twice fails.
                    table.PrimaryKey("idx_primary", x => new { x.projectid, x.userid });
                    // Only projectid has a foreign key; deleting a project row deletes all of its
                    // project_user rows through the cascade.
                    table.ForeignKey(
                        name: "FK_project_user_project_projectid",
                        column: x => x.projectid,
                        principalSchema: "project",
                        principalTable: "project",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Leading with userid lets one user's rows be found and ordered by
            // lastactivitydatetime from this index.
            migrationBuilder.CreateIndex(
                name: "idx_user_last_idx",
                schema: "project",
                table: "project_user",
                columns: new[] { "userid", "lastactivitydatetime" });

            migrationBuilder.CreateIndex(
                name: "idx_userid",
                schema: "project",
                table: "project_user",
                columns: new[] { "userid", "isstarred" });

            // The primary key leads with projectid, so this index, with the same columns reversed,
            // serves lookups by userid alone.
            migrationBuilder.CreateIndex(
                name: "idx_userproject",
                schema: "project",
                table: "project_user",
                columns: new[] { "userid", "projectid" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and keys, so Down needs no separate
            // DropIndex calls.
            migrationBuilder.DropTable(
                name: "project_user",
                schema: "project");
        }
    }
}
