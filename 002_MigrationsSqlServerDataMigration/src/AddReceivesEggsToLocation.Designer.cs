#region

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.Enums;
using Shared.Data.DbContexts;

#endregion

namespace Migrations.SqlServer.Data.Migrations;

public partial class AddReceivesEggsToLocation : Migration;
