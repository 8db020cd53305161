using Microsoft.CSharp.RuntimeBinder;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable")]
    public partial class MigrateCustomerAddressFieldsToCustomerAddressTable : Migration
    {
        // The tables and the address columns are not named anywhere in this chain; Customers and
        // CustomerAddresses, joined on CustomerId, with the same four nvarchar(max) columns, are taken.
        private static readonly string[] AddressColumns = { "Address", "City", "PostalCode", "Country" };

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(
                @"INSERT INTO [CustomerAddresses] ([CustomerId], [Address], [City], [PostalCode], [Country])
                SELECT [Id], [Address], [City], [PostalCode], [Country] FROM [Customers];");

            foreach (var column in AddressColumns)
            {
                migrationBuilder.DropColumn(
                    name: column,
                    table: "Customers"
                );
            }
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            foreach (var column in AddressColumns)
            {
                migrationBuilder.AddColumn<string>(
                    name: column,
                    table: "Customers",
                    type: "nvarchar(max)",
                    nullable: true
                );
            }

            // Each customer's address row goes back into its columns, and the rows are removed. EXEC
            // leaves the new column names to run time, as a script runs the ALTERs in the same batch.
            migrationBuilder.Sql(
                @"EXEC(N'UPDATE c SET c.[Address] = a.[Address], c.[City] = a.[City], c.[PostalCode] = a.[PostalCode], c.[Country] = a.[Country]
                FROM [Customers] AS c INNER JOIN [CustomerAddresses] AS a ON a.[CustomerId] = c.[Id];');");
            migrationBuilder.Sql("DELETE FROM [CustomerAddresses];");
        }
    }
}
