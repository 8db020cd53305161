/*
 * An Entity Framework Core migration for AppDbContext that adds a table of packaging material
 * allocations. Each row ties a quantity and a date range to one packaging material, document,
 * variance, warehouse and warehouse location. Up creates the table with its key and foreign keys
 * inline, then adds an index on each reference column and a unique index on UniqueCode. The
 * indexes can only be created once the table exists. Down reverses Up by dropping the table, and
 * the table's constraints and indexes go with it.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#pragma warning disable CA1814

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250429134305_AddPackagingMaterialAllocationTable")]
    public partial class AddPackagingMaterialAllocationTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The five reference columns are all non-null, so every row must point at an existing
            // row in each parent table. ToDate and the two audit user IDs are the only nullable
            // non-integration columns. UniqueCode is nvarchar(450) rather than nvarchar(max)
            // because SQL Server cannot index a max column. 450 two-byte characters stay within
            // the 900-byte index key limit.
            migrationBuilder.CreateTable(
                name: "T_PackagingMaterialAllocation",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackagingMaterialVarianceID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WarehouseLocationID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackagingMaterialDocumentID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Quantity = table.Column<int>(type: "int", nullable: false),
                    WarehouseID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackagingMaterialID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FromDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ToDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastUpdate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    LastUpdateUserID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreationUserID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UniqueCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    IntegrationTempID = table.Column<int>(type: "int", nullable: true),
                    IntegrationID = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // No default value is declared for ID, so each insert has to supply the Guid
                    // itself.
                    table.PrimaryKey("PK_T_PackagingMaterialAllocation", x => x.ID);
                    // Cascade means deleting a packaging material row also deletes every
                    // allocation that references it. The same holds for each of the other four
                    // parents below.
                    table.ForeignKey(
                        name: "FK_T_PackagingMaterialAllocation_T_PackagingMaterial_PackagingMaterialID",
                        column: x => x.PackagingMaterialID,
                        principalTable: "T_PackagingMaterial",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a packaging material document removes its allocations along with
                    // it.
                    table.ForeignKey(
                        name: "FK_T_PackagingMaterialAllocation_T_PackagingMaterialDocument_PackagingMaterialDocumentID",
                        column: x => x.PackagingMaterialDocumentID,
                        principalTable: "T_PackagingMaterialDocument",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a variance removes every allocation that uses it.
                    table.ForeignKey(
                        name: "FK_T_PackagingMaterialAllocation_T_PackagingMaterialVariance_PackagingMaterialVarianceID",
                        column: x => x.PackagingMaterialVarianceID,
                        principalTable: "T_PackagingMaterialVariance",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a warehouse removes its allocations through this key. That happens
                    // directly, even if the allocation's location row still exists.
                    table.ForeignKey(
                        name: "FK_T_PackagingMaterialAllocation_T_Warehouse_WarehouseID",
                        column: x => x.WarehouseID,
                        principalTable: "T_Warehouse",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a warehouse location removes its allocations.
                    table.ForeignKey(
                        name: "FK_T_PackagingMaterialAllocation_T_WarehouseLocation_WarehouseLocationID",
                        column: x => x.WarehouseLocationID,
                        principalTable: "T_WarehouseLocation",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns on its own. Each of these non-unique
            // indexes speeds up lookups by parent, including the scans a cascading delete runs.
            migrationBuilder.CreateIndex(
                name: "IX_T_PackagingMaterialAllocation_PackagingMaterialDocumentID",
                table: "T_PackagingMaterialAllocation",
                column: "PackagingMaterialDocumentID");

            // Supports finding allocations by packaging material and the cascade from
            // T_PackagingMaterial.
            migrationBuilder.CreateIndex(
                name: "IX_T_PackagingMaterialAllocation_PackagingMaterialID",
                table: "T_PackagingMaterialAllocation",
                column: "PackagingMaterialID");

            // Supports lookups by variance and the cascade from T_PackagingMaterialVariance.
            migrationBuilder.CreateIndex(
                name: "IX_T_PackagingMaterialAllocation_PackagingMaterialVarianceID",
                table: "T_PackagingMaterialAllocation",
                column: "PackagingMaterialVarianceID");

            // The unique index means two rows can never share a UniqueCode. Because the column is
            // non-null, every row needs a distinct value, and an insert or update that repeats an
            // existing code fails.
            migrationBuilder.CreateIndex(
                name: "IX_T_PackagingMaterialAllocation_UniqueCode",
                table: "T_PackagingMaterialAllocation",
                column: "UniqueCode",
                unique: true);

            // Supports lookups by warehouse and the cascade from T_Warehouse.
            migrationBuilder.CreateIndex(
                name: "IX_T_PackagingMaterialAllocation_WarehouseID",
                table: "T_PackagingMaterialAllocation",
                column: "WarehouseID");

            // Supports lookups by location and the cascade from T_WarehouseLocation.
            migrationBuilder.CreateIndex(
                name: "IX_T_PackagingMaterialAllocation_WarehouseLocationID",
                table: "T_PackagingMaterialAllocation",
                column: "WarehouseLocationID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its primary key, foreign keys and indexes, so no
            // separate drop calls are needed. The parent tables are left untouched, but all
            // allocation rows are lost.
            migrationBuilder.DropTable(
                name: "T_PackagingMaterialAllocation");
        }
    }
}
