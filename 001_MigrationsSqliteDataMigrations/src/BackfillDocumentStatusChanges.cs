using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The time each document reached its status is not known, so ChangedAt stays NULL.
            migrationBuilder.Sql(
                @"INSERT INTO ""DocumentStatusChanges"" (""DocumentId"", ""DocumentStatusId"")
                SELECT d.""Id"", d.""DocumentStatusId"" FROM ""Documents"" AS d
                WHERE NOT EXISTS (SELECT 1 FROM ""DocumentStatusChanges"" AS c WHERE c.""DocumentId"" = d.""Id"");");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"DELETE FROM ""DocumentStatusChanges"" WHERE ""ChangedAt"" IS NULL;");
        }
    }
}
