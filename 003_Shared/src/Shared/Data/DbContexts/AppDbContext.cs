using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts;

/// <summary>
/// The context that both migration chains are written for; the steps build the schema, so the model
/// holds no entity.
/// </summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
}
