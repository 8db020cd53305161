/*
 * Applies and rolls back the SQLite migration chain against a real database file, then checks
 * schema and data after each move. Each test instance gets a fresh temp file through the
 * design-time factory, so migrations run through the same replaced migrations-assembly service the
 * tools use, and Dispose deletes the file. Helpers move the database to a named step, run
 * parameterised SQL and read one text column. The tests cover the whole chain up and down, the
 * egg-grader and pack-spec seeds, and data steps whose Down must give back the rows they changed.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;
using Shared.Data.DbContexts;

namespace Tests;

public sealed class SqliteMigrationTests : IDisposable
{
    private const string EggGrader = "Egg Grader";
    /// <summary>
    /// xUnit creates one instance per test, so each test gets its own database file under a new
    /// Guid name.
    /// </summary>
    private readonly string _file = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.db");
    private readonly AppDbContext _context;

    /// <summary>
    /// The connection string is passed as the first argument, which the factory prefers over its
    /// app.db default.
    /// </summary>
    public SqliteMigrationTests()
        => _context = new SqliteDesignTimeDbContextFactory().CreateDbContext([$"Data Source={_file}"]);

    public void Dispose()
    {
        _context.Dispose();
        // Pooled SQLite connections can keep the file open; clearing the pools first lets
        // File.Delete remove it.
        SqliteConnection.ClearAllPools();
        File.Delete(_file);
    }

    /// <summary>
    /// Migrate moves up or down to the named step and runs Up or Down for each step in between;
    /// InitialDatabase undoes every step.
    /// </summary>
    private void MigrateTo(string step) => _context.GetService<IMigrator>().Migrate(step);

    /// <summary>
    /// The {0}-style placeholders become DbParameters, so values are bound rather than spliced into
    /// the SQL.
    /// </summary>
    private void Execute(string sql, params object[] values) => _context.Database.ExecuteSqlRaw(sql, values);

    /// <summary>
    /// SqlQueryRaw of a scalar type reads the column named Value, which is why every read query
    /// aliases its column as Value.
    /// </summary>
    private List<string?> Values(string sql, params object[] values)
        => _context.Database.SqlQueryRaw<string?>(sql, values).ToList();

    /// <summary>
    /// The SELECT chooses the barn by alias; if no barn has that alias, no row is inserted and no
    /// error is raised.
    /// </summary>
    private void InsertEggGrader(string alias, string barn) => Execute(
        "INSERT INTO VirtualLocations (Id, CreatedAt, Alias, Manufacturer, BarnId) SELECT {0}, {1}, {2}, {3}, Id FROM Barns WHERE Alias = {4}",
        Guid.NewGuid(), DateTime.UtcNow, alias, EggGrader, barn);

    private List<string?> EggGradersInMainBarn() => Values(
        "SELECT v.Alias AS Value FROM VirtualLocations AS v JOIN Barns AS b ON b.Id = v.BarnId WHERE b.Alias = {0} AND v.Manufacturer = {1}",
        "main", EggGrader);

    [Fact]
    public void Chain_applies_rolls_back_to_nothing_and_applies_again()
    {
        _context.Database.Migrate();
        Assert.Equal(["dev-hiatus-2025-small-2"], EggGradersInMainBarn());

        MigrateTo(Migration.InitialDatabase);
        // Rolling back to nothing must leave only EF Core's history and lock tables;
        // sqlite_sequence is excluded because SQLite keeps it for AUTOINCREMENT keys.
        Assert.Equal(
            ["__EFMigrationsHistory", "__EFMigrationsLock"],
            Values("SELECT name AS Value FROM sqlite_master WHERE type = {0} AND name <> {1} ORDER BY name", "table", "sqlite_sequence"));

        _context.Database.Migrate();
        // Reapplying after a full rollback must record all 10 steps again.
        Assert.Equal(10, _context.Database.GetAppliedMigrations().Count());
    }

    [Fact]
    public void Egg_grader_backfill_inserts_once_skips_a_standing_row_and_down_removes_it()
    {
        // Stopping just before the backfill lets a grader in another barn exist when the backfill
        // runs.
        MigrateTo("BackfillDocumentStatusChanges");
        // A row of another barn does not count.
        Execute("INSERT INTO Barns (Id, Alias) VALUES ({0}, {1})", Guid.NewGuid(), "east");
        InsertEggGrader("east-grader", "east");

        MigrateTo("BackfillEggGraderVirtualLocations");
        Assert.Equal(["dev-hiatus-2025-small-2"], EggGradersInMainBarn());

        // Down removes only the seeded grader; east-grader remains as the single row.
        MigrateTo("BackfillDocumentStatusChanges");
        Assert.Empty(EggGradersInMainBarn());
        Assert.Single(Values("SELECT Alias AS Value FROM VirtualLocations"));

        // With a grader already standing in the main barn, the backfill inserts nothing.
        InsertEggGrader("standing", "main");
        MigrateTo("BackfillEggGraderVirtualLocations");
        Assert.Equal(["standing"], EggGradersInMainBarn());
    }

    [Fact]
    public void Pack_spec_seed_stands_under_its_unique_index()
    {
        MigrateTo("CreatePackSpecOperationType");

        // The seed holds two operation types for one bag size, in Id order, and the unique index
        // refuses a repeat of a seeded row.
        Assert.Equal(
            ["Trimming", "G/B Conveying"],
            Values("SELECT OperationType AS Value FROM PackSpecValueOperativeMappings WHERE PackSpecType = {0} AND PackSpecValue = {1} ORDER BY Id", "BagSize", "Size 22,580G"));
        var repeat = Assert.Throws<SqliteException>(() => Execute(
            "INSERT INTO PackSpecValueOperativeMappings (PackSpecType, PackSpecValue, OperationType, IsActive, CreatedAt) VALUES ({0}, {1}, {2}, {3}, {4})",
            "BagSize", "Size 22,580G", "Trimming", true, DateTime.UtcNow));
        Assert.Contains("UNIQUE", repeat.Message);
    }

    /// <summary>
    /// Each case seeds rows at the previous step, applies the data step and then rolls it back. In
    /// the document case, documents 1 and 2 get statuses 3 and 4, and document 2 already has a
    /// change with status 1. Up adds a change only for document 1, which gives 13,21, and Down
    /// removes that change, which gives 21.
    /// </summary>
    [Theory]
    [InlineData("InitialMigration", "UpdateProductsStockTrackingType",
        "SELECT CAST(StockTrackingType AS TEXT) AS Value FROM Products ORDER BY Id", "1,2", "null,2",
        "INSERT INTO Products (StockTrackingType) VALUES (NULL), ({0})", 2)]
    [InlineData("UpdateProductsStockTrackingType", "RenameEggTransportTerminalScreen",
        "SELECT Name AS Value FROM TerminalScreens ORDER BY Id", "Egg Transport,Packing", "EggTransport,Packing",
        "INSERT INTO TerminalScreens (Name) VALUES ({0}), ({1})", "EggTransport", "Packing")]
    [InlineData("RenameEggTransportTerminalScreen", "AddConfirmedDocumentStatus",
        "SELECT Name AS Value FROM DocumentStatuses ORDER BY Id", "Open,Confirmed", "Open",
        "INSERT INTO DocumentStatuses (Name) VALUES ({0})", "Open")]
    [InlineData("HandlingUnitProductTable", "BackfillDocumentStatusChanges",
        "SELECT DocumentId || DocumentStatusId AS Value FROM DocumentStatusChanges ORDER BY DocumentId", "13,21", "21",
        "INSERT INTO Documents (DocumentStatusId) VALUES ({0}), ({1}); INSERT INTO DocumentStatusChanges (DocumentId, DocumentStatusId, ChangedAt) VALUES ({2}, {3}, {4})",
        3, 4, 2, 1, "2025-01-01")]
    [InlineData("BackfillEggGraderVirtualLocations", "BackfillCodeInDriver",
        "SELECT Code AS Value FROM Drivers ORDER BY Id", "1,D-7", "null,D-7",
        "INSERT INTO Drivers (Code) VALUES (NULL), ({0})", "D-7")]
    public void Data_step_changes_the_rows_before_it_and_down_restores_them(
        string previous, string step, string read, string afterUp, string afterDown, string insert, params object[] values)
    {
        // Nulls are printed as null so that a NULL and an empty string stay distinct in the
        // expected strings.
        string Rows() => string.Join(",", Values(read).Select(v => v ?? "null"));

        MigrateTo(previous);
        Execute(insert, values);

        MigrateTo(step);
        Assert.Equal(afterUp, Rows());

        MigrateTo(previous);
        Assert.Equal(afterDown, Rows());
    }
}
