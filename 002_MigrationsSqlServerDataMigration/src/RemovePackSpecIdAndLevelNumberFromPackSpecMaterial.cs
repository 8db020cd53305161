using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class RemovePackSpecIdAndLevelNumberFromPackSpecMaterial : Migration
    {
        // The pack-spec material table is not named anywhere in this chain; PackSpecMaterials is taken,
        // and both columns are taken to be nullable int.
        private const string Table = "PackSpecMaterials";

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PackSpecId",
                table: Table
            );

            migrationBuilder.DropColumn(
                name: "LevelNumber",
                table: Table
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns come back empty: the values that Up dropped are not restored.
            migrationBuilder.AddColumn<int>(
                name: "PackSpecId",
                table: Table,
                type: "int",
                nullable: true
            );

            migrationBuilder.AddColumn<int>(
                name: "LevelNumber",
                table: Table,
                type: "int",
                nullable: true
            );
        }
    }
}
