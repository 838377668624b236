/*
 * Defines the Entity Framework Core context for the index store. Its connection string selects SQL
 * Server or PostgreSQL. It exposes one set per stored table under the idx schema and configures
 * the keys, indexes, delete rules and column defaults that the model attributes do not express.
 * Create returns a ready context; UseDatabase is public and applies the same provider choice to
 * any options builder.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Telbezo.Index.Store.Model;
using IndexAttribute = Telbezo.Index.Store.Model.IndexAttribute;

namespace Telbezo.Index.Store;

public class IndexContext : DbContext {

    public static IndexContext Create(string cs) {
        var dbContextOptions = new DbContextOptionsBuilder<IndexContext>()
            .ConfigureWarnings(x => x.Throw(RelationalEventId.MultipleCollectionIncludeWarning));
        UseDatabase(dbContextOptions, cs);
        var context = new IndexContext(dbContextOptions.Options);
        return context;
    }

    /// <summary>
    /// Applies the provider for a connection string: Npgsql where it is in Npgsql's form (PostgreSQL stands
    /// in for SQL Server where none runs), SQL Server otherwise.
    /// </summary>
    public static DbContextOptionsBuilder UseDatabase(DbContextOptionsBuilder options, string cs) {
        // A null string, or one not starting with "Host=" in any case, takes the SQL Server
        // branch; "Server=.;Database=x" picks SQL Server, "host=db;Database=x" picks Npgsql.
        if (cs?.StartsWith("Host=", StringComparison.OrdinalIgnoreCase) != true) {
            return options.UseSqlServer(cs);
        }

        // The code writes DateTime.Now and DateTimeOffset.Now; the snapshot holds SQL Server's annotations.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        // The pending-model-changes warning is ignored on the PostgreSQL path only.
        return options.UseNpgsql(cs)
            .ConfigureWarnings(x => x.Ignore(RelationalEventId.PendingModelChangesWarning));
    }

    public IndexContext(DbContextOptions<IndexContext> options) :  base(options) {}
    
    public DbSet<IndexAttribute> IndexAttributes { get; set; }
    
    public DbSet<IndexGroup> IndexGroups { get; set; }
    
    public DbSet<IndexEntry> IndexEntries { get; set; }

    public DbSet<IndexEntryNoLink> IndexEntryNoLinks { get; set; }
    
    public DbSet<IndexEntity> IndexEntities { get; set; }
    
    public DbSet<Origin> Origins { get; set; }
    
    public DbSet<EntityType> EntityTypes { get; set; }
    
    protected override void OnModelCreating(ModelBuilder modelBuilder) {

        // Tables go into the idx schema unless an entity names its own.
        modelBuilder.HasDefaultSchema("idx");
        
        // getutcdate() and getdate() are SQL Server functions; EF leaves a column with such a
        // default out of an insert while the property still holds its CLR default, so the database
        // fills it.
        modelBuilder.Entity<IndexAttribute>()
            .Property(p => p.CreatedAt)
            .HasDefaultValueSql("getutcdate()");
        
        // Both ids form the key, so a pair is stored once; Create orders the ids, so (5, 3) and
        // (3, 5) give the same key.
        modelBuilder.Entity<IndexEntryNoLink>()
            .HasKey(x => new { x.LesserId, x.GreaterId});
        
        modelBuilder.Entity<IndexEntryNoLink>()
            .HasIndex(x => x.LesserId);

        modelBuilder.Entity<IndexEntryNoLink>()
            .HasIndex(x => x.GreaterId);
        
        // NoLinkId_Greater holds the pairs in which this entry is the lesser id; this required key
        // keeps EF's default delete rule, which cascades.
        modelBuilder.Entity<IndexEntry>()
            .HasMany(x => x.NoLinkId_Greater)
            .WithOne(x => x.Lesser)
            .HasForeignKey(x => x.LesserId);
        
        // NoLinkId_Less holds the pairs in which this entry is the greater id; deleting such an
        // entry is refused while a pair still points to it.
        modelBuilder.Entity<IndexEntry>()
            .HasMany(x => x.NoLinkId_Less)
            .WithOne(x => x.Greater)
            .HasForeignKey(x => x.GreaterId)
            .OnDelete(DeleteBehavior.Restrict);

        // At most one entry per entity, entity type and origin; on SQL Server EF filters a unique
        // index over the nullable EntityId to non-null rows, so unlinked entries do not collide.
        modelBuilder.Entity<IndexEntry>()
            .HasIndex(x => new {x.EntityId, x.EntityTypeId, x.OriginId})
            .IsUnique();
        
        // Local server time, unlike the UTC default on IndexAttribute.CreatedAt.
        modelBuilder.Entity<Origin>()
            .Property(b => b.TrailingPoint)
            .HasDefaultValueSql("getdate()");

        modelBuilder.Entity<IndexEntryNoLink>()
            .Property(b => b.Created)
            .HasDefaultValueSql("getdate()");
        
        modelBuilder.Entity<IndexEntryNoLink>()
            .HasIndex(b => b.Created);
        
        modelBuilder.Entity<IndexAttribute>()
            .HasIndex(b => b.CreatedAt);
        
        modelBuilder.Entity<IndexEntry>()
            .HasIndex(b => b.UpdatedAt);
        
        base.OnModelCreating(modelBuilder);
    }
}
