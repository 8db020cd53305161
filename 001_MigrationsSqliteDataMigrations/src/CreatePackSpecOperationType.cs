#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250617105758_CreatePackSpecOperationType")]
    public partial class CreatePackSpecOperationType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable and has no default value, so every existing
            // WorkstationInventory row holds NULL here until code writes a value, and readers of
            // PackSpecType must handle NULL. SQLite takes only TEXT affinity from the
            // nvarchar(256) name and does not enforce the 256 length, so a longer string is stored
            // unchanged rather than rejected or cut.
            migrationBuilder.AddColumn<string>(
                name: "PackSpecType",
                table: "WorkstationInventory",
                type: "nvarchar(256)",
                nullable: true);

            // As with the column above, existing CellTimingLearningLog rows get NULL for
            // OperationType. The column is plain text with no foreign key to the mapping table
            // created next. Nothing in the schema ties a log row's OperationType to one of the
            // seeded OperationType strings, so a mismatch in spelling or spacing is stored without
            // error.
            migrationBuilder.AddColumn<string>(
                name: "OperationType",
                table: "CellTimingLearningLog",
                type: "nvarchar(256)",
                nullable: true);

            // The column types use SQL Server names, and SQLite maps them by affinity. The
            // nvarchar columns get TEXT affinity, while bit and datetime2 fall back to NUMERIC
            // affinity, so the stored form of IsActive and the timestamps is whatever the EF Core
            // SQLite provider writes for bool and DateTime. The three text columns that make up
            // the unique key are NOT NULL, so every mapping needs all three parts. CreatedBy and
            // the LastModified pair are optional and stay NULL in the seed.
            migrationBuilder.CreateTable(
                name: "PackSpecValueOperativeMappings",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PackSpecType = table.Column<string>(type: "nvarchar(256)", nullable: false),
                    PackSpecValue = table.Column<string>(type: "nvarchar(256)", nullable: false),
                    OperationType = table.Column<string>(type: "nvarchar(256)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatedBy = table.Column<string>(type: "nvarchar", nullable: true),
                    LastModifiedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastModifiedBy = table.Column<string>(type: "nvarchar", nullable: true)
                },
                constraints: table =>
                {
                    // Id is declared as INTEGER and is the only primary key column, which makes it
                    // SQLite's rowid alias. SQLite allows AUTOINCREMENT only on that shape, so the
                    // Sqlite:Autoincrement annotation above depends on this key. With
                    // AUTOINCREMENT, ids of deleted rows are not handed out again.
                    table.PrimaryKey("PK_PackSpecValueOperativeMappings", x => x.Id);
                });

            // Seed rows carry explicit Ids 1 to 68, with gaps where rows that repeated an earlier
            // triple were left out. With AUTOINCREMENT, SQLite moves its sequence past the highest
            // explicit id, so rows inserted later start at 69. CreatedAt is a
            // fixed literal with DateTimeKind.Unspecified so the seed stays the same on every run,
            // and CreatedBy is "System" to mark rows that did not come from a user. Rows 1 to 25
            // (Trimming) and 26 to 50 (G/B Conveying) use the same 25 BagSize values, so one pack
            // specification value maps to more than one operation. A lookup by PackSpecType and
            // PackSpecValue alone can therefore return two rows, for example "Size 22,580G" gives
            // Ids 1 and 26. Matching is on the exact stored text, including the "Size " prefix,
            // the comma and the trailing inch mark, so callers must supply values in exactly this
            // form. Rows 51 to 68 use PackSpecType "ConveyingType", and several operations there
            // have more than one conveying value.
            migrationBuilder.InsertData(
                table: "PackSpecValueOperativeMappings",
                columns: new[] { "Id", "CreatedAt", "CreatedBy", "IsActive", "LastModifiedAt", "LastModifiedBy", "OperationType", "PackSpecType", "PackSpecValue" },
                values: new object[,]
                {
                    { 1L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 22,580G" },
                    { 2L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 33,560G" },
                    { 3L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 43,485G" },
                    { 4L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 53,465G" },
                    { 5L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 63,510G" },
                    { 6L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 7.57x12.48\"" },
                    { 7L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 8.5x12.44\"" },
                    { 8L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 9.57x12.48\"" },
                    { 9L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 14.96x12.64\"" },
                    { 10L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 11.36x12.56\"" },
                    { 11L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 12.36x12.5\"" },
                    { 12L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 14.35x12.48\"" },
                    { 13L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 15.95x12.52\"" },
                    { 14L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 19.87x12.44\"" },
                    { 15L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 24.83x12.52\"" },
                    { 16L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 15.76x16.15\"" },
                    { 17L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 19.96x16.11\"" },
                    { 18L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 22.835x16.02\"" },
                    { 19L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 24.875x16.2\"" },
                    { 20L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 31.85x16.1\"" },
                    { 21L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 21.87x19.95\"" },
                    { 22L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 23.89x19.91\"" },
                    { 23L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 26.92x19.89\"" },
                    { 24L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 31.84x19.96\"" },
                    { 25L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Trimming", "BagSize", "Size 41.98x19.9\"" },
                    { 26L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 22,580G" },
                    { 27L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 33,560G" },
                    { 28L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 43,485G" },
                    { 29L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 53,465G" },
                    { 30L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 63,510G" },
                    { 31L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 7.57x12.48\"" },
                    { 32L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 8.5x12.44\"" },
                    { 33L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 9.57x12.48\"" },
                    { 34L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 14.96x12.64\"" },
                    { 35L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 11.36x12.56\"" },
                    { 36L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 12.36x12.5\"" },
                    { 37L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 14.35x12.48\"" },
                    { 38L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 15.95x12.52\"" },
                    { 39L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 19.87x12.44\"" },
                    { 40L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 24.83x12.52\"" },
                    { 41L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 15.76x16.15\"" },
                    { 42L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 19.96x16.11\"" },
                    { 43L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 22.835x16.02\"" },
                    { 44L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 24.875x16.2\"" },
                    { 45L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 31.85x16.1\"" },
                    { 46L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 21.87x19.95\"" },
                    { 47L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 23.89x19.91\"" },
                    { 48L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 26.92x19.89\"" },
                    { 49L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 31.84x19.96\"" },
                    { 50L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "G/B Conveying", "BagSize", "Size 41.98x19.9\"" },
                    { 51L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Stapling", "ConveyingType", "外袋出口輸送" },
                    { 52L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "點數", "ConveyingType", "內層出口輸送" },
                    { 54L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "一次機械袋邊折摺 Initial: B-Gusset Folding", "ConveyingType", "外袋出口輸送" },
                    { 56L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "計數機取料輸送", "ConveyingType", "針劑線" },
                    { 57L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Boat + Perfusion Pump → V-Turn → Conveyor 1", "ConveyingType", "Curve Conveyor" },
                    { 58L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Boat + Perfusion Pump → V-Turn → Conveyor 1", "ConveyingType", "Inloader to peff. pumps" },
                    { 59L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Boat + Perfusion Pump → V-Turn → Conveyor 1", "ConveyingType", "Rejector to peff. pumps" },
                    { 60L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "Boat + Perfusion Pump → V-Turn → Conveyor 1", "ConveyingType", "VTurn conveyor to peff" },
                    { 62L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "計數瓶視覺檢查機", "ConveyingType", "計數瓶視覺檢查機" },
                    { 63L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "計數瓶視覺檢查機", "ConveyingType", "多徑噴水式整瓶機" },
                    { 66L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "計數器", "ConveyingType", "膠帶輸送(計數機送瓶槽input)" },
                    { 67L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "PETG Tray Stacker", "ConveyingType", "膠帶輸送(計數機送瓶槽input)" },
                    { 68L, new DateTime(2025, 6, 17, 18, 0, 0, 0, DateTimeKind.Unspecified), "System", true, null, null, "PETG Tray Stacker", "ConveyingType", "八珠載盤機" }
                });

            // The index is built after the seed insert, so the seed rows must already be unique on
            // the triple, or this step fails with a constraint error. Because OperationType is
            // part of the key, one PackSpecValue can map to several operations, as rows 1 and 26
            // do, but the same triple cannot be stored twice. IsActive is not in the key, so an
            // inactive row still blocks a new row with the same three values. The leading columns
            // also let lookups by PackSpecType, or by PackSpecType plus PackSpecValue, use this
            // index, but a lookup by OperationType alone cannot.
            migrationBuilder.CreateIndex(
                name: "IX_PackSpecValueOperativeMapping",
                table: "PackSpecValueOperativeMappings",
                columns: new[] { "PackSpecType", "PackSpecValue", "OperationType" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its unique index, the seed rows and any rows added
            // later. Nothing here copies them elsewhere, so running Up again recreates the table
            // with only the fixed seed set, and any user-added mappings are gone.
            migrationBuilder.DropTable(
                name: "PackSpecValueOperativeMappings");

            // Removes the column added at the start of Up and discards any PackSpecType values
            // stored in WorkstationInventory since then. After a rollback, queries that still
            // select this column fail because SQLite no longer has it.
            migrationBuilder.DropColumn(
                name: "PackSpecType",
                table: "WorkstationInventory");

            // Removes CellTimingLearningLog.OperationType in the same way and loses its stored
            // values. Neither added column is referenced by the mapping table, and the two columns
            // don't depend on each other, so the order of the three Down steps does not change the
            // final schema.
            migrationBuilder.DropColumn(
                name: "OperationType",
                table: "CellTimingLearningLog");
        }
    }
}
