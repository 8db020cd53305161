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
    }
}
