using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251107112340_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this public parameterless constructor must
        /// remain for the step to run.
        /// </summary>
        public BackfillCodeInDriver()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No code scheme is given anywhere in this chain; a driver's own Id, as text, is taken.
            migrationBuilder.Sql(@"UPDATE ""Drivers"" SET ""Code"" = CAST(""Id"" AS TEXT) WHERE ""Code"" IS NULL;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"UPDATE ""Drivers"" SET ""Code"" = NULL WHERE ""Code"" = CAST(""Id"" AS TEXT);");
        }
    }
}
