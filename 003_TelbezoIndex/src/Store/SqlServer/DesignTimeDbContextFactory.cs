/*
 * Gives the EF Core design tools an IndexContext on a local SQL Server LocalDB database with
 * Windows authentication, so migrations are built for SQL Server whichever provider Create picks
 * at run time; the args are ignored.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Telbezo.Index.Store.SqlServer;

public class DesignTimeDbContextFactory : IDesignTimeDbContextFactory<IndexContext> {
    public IndexContext CreateDbContext(string[] args) {
        var dbContextOptions = new DbContextOptionsBuilder<IndexContext>()
            .UseSqlServer(
                "Server=(localdb)\\MSSQLLocalDB;Database=telbezo.index;Trusted_Connection=True;MultipleActiveResultSets=true;TrustServerCertificate=True")
            .Options;
        return new IndexContext(dbContextOptions);
    }
}
