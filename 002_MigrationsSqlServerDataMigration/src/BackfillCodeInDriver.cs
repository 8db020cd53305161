using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata;
using SqlKata.Execution;
using System.Runtime.CompilerServices;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251107112453_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No code scheme is given anywhere in this chain; a driver's own Id, as text, is taken.
            migrationBuilder.Sql("UPDATE [Drivers] SET [Code] = CAST([Id] AS nvarchar(450)) WHERE [Code] IS NULL;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("UPDATE [Drivers] SET [Code] = NULL WHERE [Code] = CAST([Id] AS nvarchar(450));");
        }
    }
}
