using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Internal;

#pragma warning disable EF1001 // MigrationsAssembly is EF Core's own implementation, extended here.

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// Hands the context that creates the migration steps to the data helpers in
/// <see cref="MigrationBuilderExtensions"/>, which query through it while a step's operations are built.
/// </summary>
public class ApplyingContextMigrationsAssembly(
    ICurrentDbContext currentContext,
    IDbContextOptions options,
    IMigrationsIdGenerator idGenerator,
    IDiagnosticsLogger<DbLoggerCategory.Migrations> logger)
    : MigrationsAssembly(currentContext, options, idGenerator, logger)
{
    private readonly ICurrentDbContext _currentContext = currentContext;

    public override Migration CreateMigration(TypeInfo migrationClass, string activeProvider)
    {
        MigrationBuilderExtensions.ApplyingContext.Value = _currentContext.Context;
        return base.CreateMigration(migrationClass, activeProvider);
    }
}
