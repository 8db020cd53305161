using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506111005_UpdateProductsStockTrackingType")]
    public partial class UpdateProductsStockTrackingType : Migration
    {
        // The type is not named anywhere in this chain; 1, the first type, is taken.
        private const int StockTrackingType = 1;

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every existing product that has no stock-tracking type gets one.
            migrationBuilder.UpdateData(
                table: "Products",
                keyColumns: new[] { "StockTrackingType" },
                keyColumnTypes: new[] { "INTEGER" },
                keyValues: new object[] { null },
                columns: new[] { "StockTrackingType" },
                columnTypes: new[] { "INTEGER" },
                values: new object[] { StockTrackingType });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.UpdateData(
                table: "Products",
                keyColumns: new[] { "StockTrackingType" },
                keyColumnTypes: new[] { "INTEGER" },
                keyValues: new object[] { StockTrackingType },
                columns: new[] { "StockTrackingType" },
                columnTypes: new[] { "INTEGER" },
                values: new object[] { null });
        }
    }
}
