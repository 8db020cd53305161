/*
 * Applies and reverts one Entity Framework Core schema change on SQL Server. Up adds five nullable
 * text columns to Config.Rss, then creates Homepage.DecompressedFile with a required link to
 * Homepage.ZipUrl and an index on that link. Down undoes these steps in reverse order, dropping
 * the new table before the columns. Homepage.ZipUrl must already exist when Up runs, because the
 * new table's foreign key points at it.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603141220_AddPackSpecLevel")]
    public partial class AddPackSpecLevel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each new column is nullable with no default, so the ALTER succeeds on a populated
            // table and existing Rss rows read NULL. A length of 450 characters is 900 bytes,
            // which fits SQL Server's index key size limit.
            migrationBuilder.AddColumn<string>(
                name: "Downloads",
                schema: "Config",
                table: "Rss",
                type: "nvarchar(450)",
                nullable: true
            );

            // Same shape as Downloads: nullable nvarchar(450), so existing rows get NULL.
            migrationBuilder.AddColumn<string>(
                name: "Pack",
                schema: "Config",
                table: "Rss",
                type: "nvarchar(450)",
                nullable: true
            );

            migrationBuilder.AddColumn<string>(
                name: "Reviews",
                schema: "Config",
                table: "Rss",
                type: "nvarchar(450)",
                nullable: true
            );

            migrationBuilder.AddColumn<string>(
                name: "Series",
                schema: "Config",
                table: "Rss",
                type: "nvarchar(450)",
                nullable: true
            );

            // Last of the five Rss columns; Down drops all five again.
            migrationBuilder.AddColumn<string>(
                name: "SpecLevel",
                schema: "Config",
                table: "Rss",
                type: "nvarchar(450)",
                nullable: true
            );

            // The Identity annotation "1, 1" means seed 1 and step 1, so rows get Ids 1, 2, 3 and
            // so on. ZipUrlId is not nullable, so every row must name a ZipUrl. Size is bigint
            // because int tops out at 2,147,483,647, about 2 GB.
            migrationBuilder.CreateTable(
                name: "DecompressedFile",
                schema: "Homepage",
                columns: table =>
                    new
                    {
                        Id = table
                            .Column<int>(type: "int", nullable: false)
                            .Annotation(
                                "SqlServer:Identity",
                                "1, 1"
                            ),
                        Name = table.Column<string>(
                            type: "nvarchar(450)",
                            nullable: true
                        ),
                        Title = table.Column<string>(
                            type: "nvarchar(450)",
                            nullable: true
                        ),
                        FileType = table.Column<string>(
                            type: "nvarchar(50)",
                            maxLength: 50,
                            nullable: true
                        ),
                        ZipUrlId = table.Column<int>(
                            type: "int",
                            nullable: false
                        ),
                        Size = table.Column<long>(
                            type: "bigint",
                            nullable: true
                        ),
                        TimeCode = table.Column<int>(
                            type: "int",
                            nullable: true
                        ),
                        Created = table.Column<DateTime>(
                            type: "datetime2",
                            nullable: true
                        ),
                    },
                constraints: table =>
                {
                    // Id alone is the clustered key, so duplicate Names or Titles are allowed.
                    table.PrimaryKey("PK_DecompressedFile", x => x.Id);
                    // With cascade delete, deleting a ZipUrl row also deletes every
                    // DecompressedFile row that points at it. An insert whose ZipUrlId matches no
                    // ZipUrl.Id is rejected.
                    table.ForeignKey(
                        name: "FK_DecompressedFile_ZipUrl_ZipUrlId",
                        column: x => x.ZipUrlId,
                        principalSchema: "Homepage",
                        principalTable: "ZipUrl",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade
                    );
                }
            );

            // SQL Server does not index foreign key columns by itself. This index serves lookups
            // by ZipUrlId and the row search done during cascade deletes.
            migrationBuilder.CreateIndex(
                name: "IX_DecompressedFile_ZipUrlId",
                schema: "Homepage",
                table: "DecompressedFile",
                column: "ZipUrlId"
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key and index, so they need no
            // separate steps. Any stored rows are lost.
            migrationBuilder.DropTable(name: "DecompressedFile", schema: "Homepage");

            // Dropping a column discards its values, so reverting loses any data written to it
            // since Up ran.
            migrationBuilder.DropColumn(
                name: "Downloads",
                schema: "Config",
                table: "Rss"
            );

            migrationBuilder.DropColumn(
                name: "Pack",
                schema: "Config",
                table: "Rss"
            );

            migrationBuilder.DropColumn(
                name: "Reviews",
                schema: "Config",
                table: "Rss"
            );

            migrationBuilder.DropColumn(
                name: "Series",
                schema: "Config",
                table: "Rss"
            );

            migrationBuilder.DropColumn(
                name: "SpecLevel",
                schema: "Config",
                table: "Rss"
            );
        }
    }
}
