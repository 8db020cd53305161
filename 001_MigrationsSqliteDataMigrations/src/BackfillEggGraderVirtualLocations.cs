/*
 * Ensures the barn with alias "main" has one simulated egg grader virtual location. GetBarnId
 * resolves the barn Id, which both Up and Down use. Up inserts the row only when that barn has no
 * row with the Egg Grader manufacturer. Down removes only a row that matches every fixed value Up
 * writes.
 */
namespace Migrations.Sqlite.Data.Migrations;

using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using SqlKata;
using SqlKata.Compilers;
using Shared.Data.DbContexts;

[DbContext(typeof(AppDbContext))]
[Migration("20251006154118_BackfillEggGraderVirtualLocations")]
public partial class BackfillEggGraderVirtualLocations : Migration
{
    /// <summary>
    /// Up and Down share these values, and Down's filter must match them exactly, so changing one
    /// after Up has run leaves that row behind on rollback.
    /// </summary>
    const string EggGraderManufacturer = "Egg Grader";
    const string EggGraderAlias = "dev-hiatus-2025-small-2";
    const string EggGraderName = "Small Egg Grader 2";
    const string EggGraderDescription = "E.G.G.S. development hiatus mystery egg.";
    const string EggGraderType = "simulated-egg-grader";

    /// <summary>
    /// One compiler is shared: each SqlKata query is compiled to SQLite command text plus bindings
    /// before it is run.
    /// </summary>
    private static readonly SqliteCompiler Compiler = new SqliteCompiler();

    private static Guid GetBarnId(MigrationBuilder migrationBuilder)
    {
        var query = new Query("Barns").Where("Alias", "main");
        var (command, bindings, _) = migrationBuilder.GetCommand(Compiler, query);
        return migrationBuilder.GetId(command, bindings);
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        var barnId = GetBarnId(migrationBuilder);
        var query = new Query("VirtualLocations")
            .Where("Manufacturer", EggGraderManufacturer)
            .Where("BarnId", barnId);
        var (command, bindings, _) = migrationBuilder.GetCommand(Compiler, query);
        // The check uses only Manufacturer and BarnId, so rerunning Up inserts nothing, and any
        // existing Egg Grader row for this barn also blocks the insert.
        if (!migrationBuilder.DoesRowExist(command, bindings))
        {
            // Id and CreatedAt are generated at run time, so Down cannot match on them.
            migrationBuilder.Insert("VirtualLocations", new Dictionary<string, object?>
            {
                { "Id", Guid.NewGuid() },
                { "CreatedAt", DateTime.UtcNow },
                { "Alias", EggGraderAlias },
                { "Name", EggGraderName },
                { "Description", EggGraderDescription },
                { "Type", EggGraderType },
                { "Manufacturer", EggGraderManufacturer },
                { "BarnId", barnId }
            });
        }
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        var barnId = GetBarnId(migrationBuilder);
        // The generated Id is unknown, so Down matches on the fixed values Up wrote: only the row
        // Up inserted is removed, and an Egg Grader row that stood before Up stays.
        var query = new Query("VirtualLocations")
            .Where("Manufacturer", EggGraderManufacturer)
            .Where("BarnId", barnId)
            .Where("Alias", EggGraderAlias)
            .Where("Name", EggGraderName)
            .Where("Description", EggGraderDescription)
            .Where("Type", EggGraderType);
        // SqlKata joins chained Where calls with AND, so a row that differs in any one column is
        // kept.
        migrationBuilder.Delete("VirtualLocations", query);
    }
}
