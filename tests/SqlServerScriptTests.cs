/*
 * Generates SQL Server scripts for the whole migration chain without a database and checks where
 * each step's statements land. One script is idempotent and runs from an empty database to the
 * newest step; the other rolls back from the newest step to nothing. A step is found by the
 * history-table statement EF Core writes after its operations, and the text between the previous
 * step's history statement and its own must contain the expected statements. So the tests fix both
 * what each step emits and the order in which steps are applied or undone.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.SqlServer.Data;

namespace Tests;

public class SqlServerScriptTests
{
    /// <summary>
    /// With no arguments the factory uses its default connection string; GenerateScript only builds
    /// text, so no server has to be reachable.
    /// </summary>
    private static string Script(string? from, string? to, MigrationsSqlGenerationOptions options)
    {
        using var context = new SqlServerDesignTimeDbContextFactory().CreateDbContext([]);
        return context.GetService<IMigrator>().GenerateScript(from, to, options);
    }

    // Each step's statements stand between the end of the step before and its own history row.
    private static void AssertSteps(string script, Func<string, string> historyRow, params (string Id, string[] Work)[] steps)
    {
        // start is where the previous step's history statement begins, so the current step's
        // operations follow it.
        var start = 0;
        foreach (var (id, work) in steps)
        {
            // The search begins at start, so each history statement must come after the previous
            // one; ordinal comparison keeps the match exact.
            var end = script.IndexOf(historyRow(id), start, StringComparison.Ordinal);
            // A missing statement gives -1 and fails here, as does a step whose history statement
            // comes before the previous step's.
            Assert.True(end > start, $"{id} is missing or out of order");
            foreach (var statement in work)
            {
                // Each expected statement must fall inside this step's window, so the same text
                // emitted by another step does not count.
                Assert.Contains(statement, script[start..end]);
            }

            start = end;
        }
    }

    [Fact]
    public void Idempotent_script_applies_every_step_in_id_order()
    {
        // Idempotent wraps each step in a check against the history table, so the script can run
        // on a database at any step; null to null spans the whole chain.
        var script = Script(null, null, MigrationsSqlGenerationOptions.Idempotent);

        // Here the history statement is the INSERT of the step's id into the history table, which
        // EF Core writes after the step's operations.
        AssertSteps(
            script,
            id => $"VALUES (N'{id}'",
            ("20250429134305_AddPackagingMaterialAllocationTable",
            [
                "CREATE TABLE [T_PackagingMaterialAllocation]",
                "CREATE INDEX [IX_T_PackagingMaterialAllocation_PackagingMaterialDocumentID]",
                "CREATE INDEX [IX_T_PackagingMaterialAllocation_PackagingMaterialID]",
                "CREATE INDEX [IX_T_PackagingMaterialAllocation_PackagingMaterialVarianceID]",
                "CREATE UNIQUE INDEX [IX_T_PackagingMaterialAllocation_UniqueCode]",
                "CREATE INDEX [IX_T_PackagingMaterialAllocation_WarehouseID]",
                "CREATE INDEX [IX_T_PackagingMaterialAllocation_WarehouseLocationID]",
            ]),
            ("20250603141220_AddPackSpecLevel",
            [
                "ALTER TABLE [Config].[Rss] ADD [Downloads] nvarchar(450) NULL",
                "ALTER TABLE [Config].[Rss] ADD [Pack] nvarchar(450) NULL",
                "ALTER TABLE [Config].[Rss] ADD [Reviews] nvarchar(450) NULL",
                "ALTER TABLE [Config].[Rss] ADD [Series] nvarchar(450) NULL",
                "ALTER TABLE [Config].[Rss] ADD [SpecLevel] nvarchar(450) NULL",
                "CREATE TABLE [Homepage].[DecompressedFile]",
                "REFERENCES [Homepage].[ZipUrl] ([Id]) ON DELETE CASCADE",
                "CREATE INDEX [IX_DecompressedFile_ZipUrlId]",
            ]),
            ("20250612104113_RemovePackSpecIdAndLevelNumberFromPackSpecMaterial",
            [
                "ALTER TABLE [PackSpecMaterials] DROP COLUMN [PackSpecId]",
                "ALTER TABLE [PackSpecMaterials] DROP COLUMN [LevelNumber]",
            ]),
            ("20250801110920_BackfillDocumentStatusChanges", ["INSERT INTO [DocumentStatusChanges] ([DocumentId], [DocumentStatusId])"]),
            ("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable",
            [
                "INSERT INTO [CustomerAddresses] ([CustomerId], [Address], [City], [PostalCode], [Country])",
                "ALTER TABLE [Customers] DROP COLUMN [Address]",
                "ALTER TABLE [Customers] DROP COLUMN [Country]",
            ]),
            ("20251107112453_BackfillCodeInDriver", ["UPDATE [Drivers] SET [Code] = CAST([Id] AS nvarchar(450)) WHERE [Code] IS NULL"]),
            ("20251124090000_AddReceivesEggsToLocation", ["ALTER TABLE [Locations] ADD [ReceivesEggs] bit NOT NULL DEFAULT CAST(0 AS bit)"]));
    }

    [Fact]
    public void Rollback_script_undoes_every_step_newest_first()
    {
        // From the newest step, named by its short name, down to InitialDatabase, EF Core emits
        // each step's Down, newest first, and after each one a DELETE of its history row.
        var script = Script("AddReceivesEggsToLocation", Migration.InitialDatabase, MigrationsSqlGenerationOptions.Default);

        // The Drivers Down clears only codes equal to the cast Id, so codes set any other way
        // survive; only document status changes without ChangedAt are deleted; the
        // PackSpecMaterials columns come back as nullable int.
        AssertSteps(
            script,
            id => $"WHERE [MigrationId] = N'{id}';",
            ("20251124090000_AddReceivesEggsToLocation", ["ALTER TABLE [Locations] DROP COLUMN [ReceivesEggs]"]),
            ("20251107112453_BackfillCodeInDriver", ["UPDATE [Drivers] SET [Code] = NULL WHERE [Code] = CAST([Id] AS nvarchar(450))"]),
            ("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable",
            [
                "ALTER TABLE [Customers] ADD [Address] nvarchar(max) NULL",
                "UPDATE c SET c.[Address] = a.[Address]",
                "DELETE FROM [CustomerAddresses]",
            ]),
            ("20250801110920_BackfillDocumentStatusChanges", ["DELETE FROM [DocumentStatusChanges] WHERE [ChangedAt] IS NULL"]),
            ("20250612104113_RemovePackSpecIdAndLevelNumberFromPackSpecMaterial",
            [
                "ALTER TABLE [PackSpecMaterials] ADD [PackSpecId] int NULL",
                "ALTER TABLE [PackSpecMaterials] ADD [LevelNumber] int NULL",
            ]),
            ("20250603141220_AddPackSpecLevel",
            [
                "DROP TABLE [Homepage].[DecompressedFile]",
                "ALTER TABLE [Config].[Rss] DROP COLUMN [Downloads]",
                "ALTER TABLE [Config].[Rss] DROP COLUMN [SpecLevel]",
            ]),
            ("20250429134305_AddPackagingMaterialAllocationTable", ["DROP TABLE [T_PackagingMaterialAllocation]"]));
    }
}
