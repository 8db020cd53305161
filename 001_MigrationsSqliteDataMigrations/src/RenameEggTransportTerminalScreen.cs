using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;
using Shared.Data.Models;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250506153752_RenameEggTransportTerminalScreen")]
public partial class RenameEggTransportTerminalScreen : Migration
{
    /// <summary>
    /// EF Core creates migrations through reflection, so this public parameterless constructor must
    /// stay; the Migration attribute's timestamp id sets apply order.
    /// </summary>
    public RenameEggTransportTerminalScreen()
    {
    }
}
