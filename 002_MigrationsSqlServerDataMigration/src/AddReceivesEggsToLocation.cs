using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations;

public partial class AddReceivesEggsToLocation
{
    // The locations table is not named anywhere in this chain; Locations is taken.
    private const string Table = "Locations";

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing locations get false.
        migrationBuilder.AddColumn<bool>(
            name: "ReceivesEggs",
            table: Table,
            type: "bit",
            nullable: false,
            defaultValue: false
        );
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "ReceivesEggs",
            table: Table
        );
    }
}
