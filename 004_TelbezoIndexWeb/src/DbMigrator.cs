/*
 * Applies pending Entity Framework Core migrations to the given context's database and logs the
 * pending count and names, the target database and data source, and completion. Every log call
 * uses ?., so a null logger is tolerated.
 */
namespace Telbezo.Index.Web;

using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;


public class DbMigrator
{
    private readonly DbContext _context;
    private readonly ILogger _logger;
    
    public DbMigrator(DbContext context, ILogger logger)
    {
        _context = context;
        _logger = logger;
    }

    public void ApplyMigrations()
    {
        var pendingMigrations = _context.Database.GetPendingMigrations();
        if (pendingMigrations.Any())
        {
            _logger?.LogInformation($"{pendingMigrations.Count()} migration(s) pending: {string.Join(", ", pendingMigrations)}");
            
            var conn = _context.Database.GetDbConnection();
            _logger?.LogInformation($"start migration: {conn.Database} ({conn.DataSource})");
            // Migrate applies the pending migrations in order and runs only when the list is
            // non-empty.
            _context.Database.Migrate();
            _logger?.LogInformation("migration completed");
            return;
        }
    
        _logger?.LogInformation("no migration pending");
    }
}
