using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250801110920_BackfillDocumentStatusChanges")]
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One change for each document that has none, from its current status. The time each
            // document reached that status is not known, so ChangedAt stays NULL.
            migrationBuilder.Sql(
                @"INSERT INTO [DocumentStatusChanges] ([DocumentId], [DocumentStatusId])
                SELECT d.[Id], d.[DocumentStatusId] FROM [Documents] AS d
                WHERE NOT EXISTS (SELECT 1 FROM [DocumentStatusChanges] AS c WHERE c.[DocumentId] = d.[Id]);");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("DELETE FROM [DocumentStatusChanges] WHERE [ChangedAt] IS NULL;");
        }
    }
}
