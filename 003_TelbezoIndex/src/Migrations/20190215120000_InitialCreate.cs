/*
 * Creates the index store's tables in the idx schema and drops them again on rollback. Up builds
 * the lookup tables EntityTypes, IndexEntities and Origins first, then IndexEntries, which
 * references all three, and last the tables hanging off IndexEntries (attributes, groups and the
 * pairwise no-link records), so every foreign key points at a table that already exists. Identity
 * and CreateIndex are shared helpers that keep the provider annotations and the IX_ naming uniform
 * across tables. Down drops the tables in the opposite dependency order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Telbezo.Index.Store;

namespace Telbezo.Index.Migrations
{
    /// <summary>
    /// Creates the schema that IndexContextModelSnapshot records. Its columns name no store type, so SQL Server
    /// and PostgreSQL (which stands in for it) each map the CLR type and length.
    /// </summary>
    [DbContext(typeof(IndexContext))]
    [Migration("20190215120000_InitialCreate")]
    public class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every table and index below names this schema, so it has to exist before the first
            // CreateTable.
            migrationBuilder.EnsureSchema(name: "idx");

            migrationBuilder.CreateTable(
                name: "EntityTypes",
                schema: "idx",
                columns: table => new
                {
                    Id = Identity(table.Column<int>(nullable: false)),
                    Name = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_EntityTypes", x => x.Id));

            // Holds nothing but a generated key; several IndexEntries rows can point at the same
            // IndexEntities row through EntityId, as long as their entity type or origin differs
            // (see the filtered unique index further down).
            migrationBuilder.CreateTable(
                name: "IndexEntities",
                schema: "idx",
                columns: table => new
                {
                    Id = Identity(table.Column<int>(nullable: false))
                },
                constraints: table => table.PrimaryKey("PK_IndexEntities", x => x.Id));

            // When an insert leaves TrailingPoint out, it gets the server's current local time
            // from getdate(). The pair Provider, Tenant carries no unique index, so the schema
            // accepts duplicate pairs.
            migrationBuilder.CreateTable(
                name: "Origins",
                schema: "idx",
                columns: table => new
                {
                    Id = Identity(table.Column<int>(nullable: false)),
                    Provider = table.Column<string>(maxLength: 100, nullable: false),
                    Tenant = table.Column<string>(maxLength: 100, nullable: false),
                    TrailingPoint = table.Column<DateTime>(nullable: false, defaultValueSql: "getdate()")
                },
                constraints: table => table.PrimaryKey("PK_Origins", x => x.Id));

            // RefId is required, while EntityId is nullable, so an entry can exist before it is
            // linked to an IndexEntities row.
            migrationBuilder.CreateTable(
                name: "IndexEntries",
                schema: "idx",
                columns: table => new
                {
                    Id = Identity(table.Column<int>(nullable: false)),
                    RefId = table.Column<string>(maxLength: 100, nullable: false),
                    EntityTypeId = table.Column<int>(nullable: false),
                    OriginId = table.Column<int>(nullable: false),
                    EntityId = table.Column<int>(nullable: true),
                    UpdatedAt = table.Column<DateTimeOffset>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IndexEntries", x => x.Id);
                    // No onDelete is given, so this key takes the builder's default action instead
                    // of cascading: deleting an IndexEntities row that entries still reference is
                    // not propagated to them and is refused.
                    table.ForeignKey(
                        name: "FK_IndexEntries_IndexEntities_EntityId",
                        column: x => x.EntityId,
                        principalSchema: "idx",
                        principalTable: "IndexEntities",
                        principalColumn: "Id");
                    // Deleting an entity type, or through the next constraint an origin, deletes
                    // its entries, and the cascades on IndexAttributes, IndexGroups and
                    // IndexEntryNoLinks.LesserId then remove their dependent rows too.
                    table.ForeignKey(
                        name: "FK_IndexEntries_EntityTypes_EntityTypeId",
                        column: x => x.EntityTypeId,
                        principalSchema: "idx",
                        principalTable: "EntityTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_IndexEntries_Origins_OriginId",
                        column: x => x.OriginId,
                        principalSchema: "idx",
                        principalTable: "Origins",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CreatedAt defaults to the server's UTC time via getutcdate(), unlike the local-time
            // getdate() defaults on Origins and IndexEntryNoLinks.
            migrationBuilder.CreateTable(
                name: "IndexAttributes",
                schema: "idx",
                columns: table => new
                {
                    Id = Identity(table.Column<int>(nullable: false)),
                    IndexEntryId = table.Column<int>(nullable: false),
                    Type = table.Column<int>(nullable: false),
                    Value = table.Column<string>(maxLength: 100, nullable: true),
                    OriginalValue = table.Column<string>(maxLength: 100, nullable: true),
                    CreatedAt = table.Column<DateTimeOffset>(nullable: false, defaultValueSql: "getutcdate()")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IndexAttributes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_IndexAttributes_IndexEntries_IndexEntryId",
                        column: x => x.IndexEntryId,
                        principalSchema: "idx",
                        principalTable: "IndexEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row records one pair of IndexEntries by their two ids. The composite key admits
            // a given ordered pair only once, and the table has no Id column of its own.
            migrationBuilder.CreateTable(
                name: "IndexEntryNoLinks",
                schema: "idx",
                columns: table => new
                {
                    LesserId = table.Column<int>(nullable: false),
                    GreaterId = table.Column<int>(nullable: false),
                    Created = table.Column<DateTime>(nullable: false, defaultValueSql: "getdate()")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IndexEntryNoLinks", x => new { x.LesserId, x.GreaterId });
                    // GreaterId uses Restrict and LesserId uses Cascade. Deleting an entry removes
                    // the pairs in which it is LesserId, but any pair in which it is GreaterId
                    // blocks the delete until that pair is removed.
                    table.ForeignKey(
                        name: "FK_IndexEntryNoLinks_IndexEntries_GreaterId",
                        column: x => x.GreaterId,
                        principalSchema: "idx",
                        principalTable: "IndexEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_IndexEntryNoLinks_IndexEntries_LesserId",
                        column: x => x.LesserId,
                        principalSchema: "idx",
                        principalTable: "IndexEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "IndexGroups",
                schema: "idx",
                columns: table => new
                {
                    Id = Identity(table.Column<int>(nullable: false)),
                    IndexEntryId = table.Column<int>(nullable: false),
                    Type = table.Column<int>(nullable: false),
                    Value = table.Column<string>(maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IndexGroups", x => x.Id);
                    table.ForeignKey(
                        name: "FK_IndexGroups_IndexEntries_IndexEntryId",
                        column: x => x.IndexEntryId,
                        principalSchema: "idx",
                        principalTable: "IndexEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // These are single-column indexes named IX_<table>_<column>, for example
            // IX_IndexEntries_UpdatedAt, covering the foreign keys and the timestamp columns.
            CreateIndex(migrationBuilder, "IndexAttributes", "CreatedAt");
            CreateIndex(migrationBuilder, "IndexAttributes", "IndexEntryId");
            CreateIndex(migrationBuilder, "IndexEntries", "EntityTypeId");
            CreateIndex(migrationBuilder, "IndexEntries", "OriginId");
            CreateIndex(migrationBuilder, "IndexEntries", "UpdatedAt");
            // Unique only over rows whose EntityId is not null, so an entity may appear once per
            // entity type and origin. For example, inserting (7, 2, 3) twice is rejected, while
            // any number of unlinked entries with type 2 and origin 3 are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_IndexEntries_EntityId_EntityTypeId_OriginId",
                schema: "idx",
                table: "IndexEntries",
                columns: new[] { "EntityId", "EntityTypeId", "OriginId" },
                unique: true,
                filter: "\"EntityId\" IS NOT NULL");
            CreateIndex(migrationBuilder, "IndexEntryNoLinks", "Created");
            CreateIndex(migrationBuilder, "IndexEntryNoLinks", "GreaterId");
            CreateIndex(migrationBuilder, "IndexEntryNoLinks", "LesserId");
            CreateIndex(migrationBuilder, "IndexGroups", "IndexEntryId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dependents go first: the three tables referencing IndexEntries, then IndexEntries,
            // then its three principals. Dropping a principal while a foreign key still points at
            // it would fail.
            foreach (var table in new[] { "IndexAttributes", "IndexEntryNoLinks", "IndexGroups", "IndexEntries", "EntityTypes", "IndexEntities", "Origins" })
            {
                migrationBuilder.DropTable(name: table, schema: "idx");
            }
        }

        /// <summary>
        /// An identity column for both providers.
        /// </summary>
        private static OperationBuilder<AddColumnOperation> Identity(OperationBuilder<AddColumnOperation> column)
        {
            // Each provider reads only the annotations carrying its own prefix, so one column
            // definition yields IDENTITY(1,1) on SQL Server and an identity-by-default column on
            // PostgreSQL.
            return column
                .Annotation("SqlServer:Identity", "1, 1")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
        }

        private static void CreateIndex(MigrationBuilder migrationBuilder, string table, string column)
        {
            // The name is built from the table and column: table IndexGroups with column
            // IndexEntryId gives IX_IndexGroups_IndexEntryId, matching the naming of the explicit
            // composite index.
            migrationBuilder.CreateIndex(name: $"IX_{table}_{column}", schema: "idx", table: table, column: column);
        }
    }
}
