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

    }
}
