using ME = Microsoft.EntityFrameworkCore;
using MDi = Microsoft.EntityFrameworkCore.Infrastructure;
using MM = Microsoft.EntityFrameworkCore.Migrations;
using SK = SqlKata;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [MDi.DbContext(typeof(AppDbContext))]
    [MM.Migration("20251107112340_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : MM.Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this public parameterless constructor must
        /// remain for the step to run.
        /// </summary>
        public BackfillCodeInDriver()
        {
        }

        /// <inheritdoc />
        protected override void Up(MM.MigrationBuilder migrationBuilder)
        {
            // No code scheme is given anywhere in this chain; a driver's own Id, as text, is taken.
            migrationBuilder.Sql(@"UPDATE ""Drivers"" SET ""Code"" = CAST(""Id"" AS TEXT) WHERE ""Code"" IS NULL;");
        }

        /// <inheritdoc />
        protected override void Down(MM.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"UPDATE ""Drivers"" SET ""Code"" = NULL WHERE ""Code"" = CAST(""Id"" AS TEXT);");
        }
    }
}
