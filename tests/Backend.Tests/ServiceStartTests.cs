/*
 * Runs against the shared service fixture. It checks authentication, the Swagger document and the
 * migrate command, and that the EF Core model has no changes missing from the migrations.
 */
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.EntityFrameworkCore;
using Telbezo.Index.Store;

namespace Backend.Tests;

[Collection("service")]
public class ServiceStartTests(ServiceFixture service)
{
    [Fact]
    public async Task TestAnswersWithATokenOnly()
    {
        // The action returns a string, which comes back JSON-encoded in quotes; without the token
        // the same route gives 401.
        Assert.Equal("\"test\"", await service.Client.GetStringAsync("api/Index/test"));
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Anonymous.GetAsync("api/Index/test")).StatusCode);
    }

    [Fact]
    public async Task SwaggerDocumentListsTheRoutesWithOAuth2()
    {
        var document = JsonNode.Parse(await service.Anonymous.GetStringAsync("swagger/v1/swagger.json"))!;
        Assert.Contains("/api/Index/Search", document["paths"]!.AsObject().Select(x => x.Key));
        var flow = document["components"]!["securitySchemes"]!["oauth2"]!["flows"]!["clientCredentials"]!;
        // The token URL and the required scope come from the identity server address and the
        // indexapi scope.
        Assert.Equal("http://localhost:5101/connect/token", (string)flow["tokenUrl"]);
        Assert.Equal("indexapi", (string)document["security"]![0]!["oauth2"]![0]);
    }

    [Fact]
    public async Task MigrateCreatesTheSchemaOnce()
    {
        Assert.Contains("migration completed", service.MigrateOutput);
        // A second migrate on the already migrated database finds nothing to apply and still
        // succeeds.
        var (exitCode, output) = await ServiceFixture.Migrate(service.ConnectionString);
        Assert.Equal(0, exitCode);
        Assert.Contains("no migration pending", output);
    }

    [Fact]
    public async Task MigrateFailsWithoutConnectionString()
    {
        var (exitCode, output) = await ServiceFixture.Migrate(null);
        Assert.NotEqual(0, exitCode);
        Assert.Contains("No ConnectionString provided.", output);
    }

    [Fact]
    public void MigrationMatchesTheSnapshotOnSqlServer()
    {
        using var context = IndexContext.Create("Server=localhost;Database=none");
        // Only the model is compared with the migration snapshot, so no server has to answer at
        // this address.
        Assert.False(context.Database.HasPendingModelChanges());
    }
}
