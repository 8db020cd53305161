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
        // Existing products with no stock-tracking type get this one. The type is not named anywhere
        // in this chain; 1, the first type, is taken.
        private const int StockTrackingType = 1;

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
            => SetType(migrationBuilder, null, StockTrackingType);

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
            => SetType(migrationBuilder, StockTrackingType, null);

        private static void SetType(MigrationBuilder migrationBuilder, int? from, int? to)
            => migrationBuilder.UpdateData(
                table: "Products",
                keyColumns: new[] { "StockTrackingType" },
                keyColumnTypes: new[] { "INTEGER" },
                keyValues: new object[] { from },
                columns: new[] { "StockTrackingType" },
                columnTypes: new[] { "INTEGER" },
                values: new object[] { to });
    }
}
