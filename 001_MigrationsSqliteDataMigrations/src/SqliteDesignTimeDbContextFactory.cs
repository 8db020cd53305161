using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data;

/// <summary>
/// Makes the AppDbContext that the EF Core tools apply this chain with: SQLite, on the connection
/// string given after "--", else on app.db in the working folder.
/// </summary>
public class SqliteDesignTimeDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite(
                args.FirstOrDefault() ?? "Data Source=app.db",
                sqlite => sqlite.MigrationsAssembly(typeof(SqliteDesignTimeDbContextFactory).Assembly.GetName().Name))
            .ReplaceService<IMigrationsAssembly, ApplyingContextMigrationsAssembly>()
            .Options;
        return new AppDbContext(options);
    }
}
