using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using SqlKata;
using SqlKata.Compilers;

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// Data helpers for migration steps. Queries run while a step's operations are built, on the connection
/// of the context that applies the migrations, with their bindings as parameters; row changes become
/// EF Core data operations given their column types. Values of every kind go through EF Core's type
/// mappings, so a Guid is written, bound and compared in the same form.
/// </summary>
public static class MigrationBuilderExtensions
{
    internal static readonly AsyncLocal<DbContext?> ApplyingContext = new();

    private static DbContext Context => ApplyingContext.Value
        ?? throw new InvalidOperationException("No context is applying migrations.");

    public static (string Command, Dictionary<string, object> Bindings, SqlResult Result) GetCommand(
        this MigrationBuilder migrationBuilder, Compiler compiler, Query query)
    {
        var result = compiler.Compile(query);
        return (result.Sql, result.NamedBindings, result);
    }

    /// <summary>
    /// The Id of the first row the command selects.
    /// </summary>
    public static Guid GetId(this MigrationBuilder migrationBuilder, string command, Dictionary<string, object> bindings)
        => Read(command, bindings, reader => reader.Read()
            ? reader.GetGuid(reader.GetOrdinal("Id"))
            : throw new InvalidOperationException($"No row found for: {command}"));

    public static bool DoesRowExist(this MigrationBuilder migrationBuilder, string command, Dictionary<string, object> bindings)
        => Read(command, bindings, reader => reader.Read());

    public static void Insert(this MigrationBuilder migrationBuilder, string table, Dictionary<string, object?> values)
        => migrationBuilder.InsertData(table, values.Keys.ToArray(), values.Values.Select(StoreType).ToArray(), values.Values.ToArray());

    /// <summary>
    /// Deletes the rows that match every where-condition of the query on the named columns.
    /// </summary>
    public static void Delete(this MigrationBuilder migrationBuilder, string table, Query query)
    {
        var conditions = query.GetComponents<BasicCondition>("where");
        migrationBuilder.DeleteData(
            table,
            conditions.Select(condition => condition.Column).ToArray(),
            conditions.Select(condition => StoreType(condition.Value)).ToArray(),
            conditions.Select(condition => condition.Value).ToArray());
    }

    private static RelationalTypeMapping Mapping(object value)
        => Context.GetService<IRelationalTypeMappingSource>().FindMapping(value.GetType())!;

    private static string StoreType(object? value) => Mapping(value!).StoreType;

    private static T Read<T>(string command, Dictionary<string, object> bindings, Func<DbDataReader, T> read)
    {
        var database = Context.Database;
        using var dbCommand = database.GetDbConnection().CreateCommand();
        dbCommand.CommandText = command;
        dbCommand.Transaction = database.CurrentTransaction?.GetDbTransaction();
        foreach (var (name, value) in bindings)
        {
            dbCommand.Parameters.Add(Mapping(value).CreateParameter(dbCommand, name, value));
        }

        using var reader = dbCommand.ExecuteReader();
        return read(reader);
    }
}
