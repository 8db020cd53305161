/*
 * Renames one TerminalScreens row by changing its Name from one text value to another. Up and Down
 * both go through the shared Rename helper, passing the two constants in opposite order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250506153752_RenameEggTransportTerminalScreen")]
public partial class RenameEggTransportTerminalScreen : Migration
{
    public RenameEggTransportTerminalScreen()
    {
    }

    // The screen's names are not given anywhere in this chain; the plainest pair is taken.
    private const string OldName = "EggTransport";
    /// <summary>
    /// Because Down swaps these two values, running Up and then Down restores the original name.
    /// </summary>
    private const string NewName = "Egg Transport";

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder) => Rename(migrationBuilder, OldName, NewName);

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder) => Rename(migrationBuilder, NewName, OldName);

    /// <summary>
    /// UpdateData finds rows where Name equals the from value and sets Name to the to value. If no
    /// row matches, nothing changes. Both the key and the column are typed as TEXT.
    /// </summary>
    private static void Rename(MigrationBuilder migrationBuilder, string from, string to)
        => migrationBuilder.UpdateData(
            table: "TerminalScreens",
            keyColumns: new[] { "Name" },
            keyColumnTypes: new[] { "TEXT" },
            keyValues: new object[] { from },
            columns: new[] { "Name" },
            columnTypes: new[] { "TEXT" },
            values: new object[] { to });
}
