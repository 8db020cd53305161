#region

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.Enums;
using Shared.Data.DbContexts;

#endregion

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251124090000_AddReceivesEggsToLocation")]
public partial class AddReceivesEggsToLocation : Migration;
