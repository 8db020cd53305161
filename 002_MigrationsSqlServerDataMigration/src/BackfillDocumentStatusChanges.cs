using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250801110920_BackfillDocumentStatusChanges")]
    public partial class BackfillDocumentStatusChanges : Migration
    {
    }
}
