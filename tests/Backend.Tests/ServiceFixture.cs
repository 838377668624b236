/*
 * Provides one running service to every test in the "service" collection. InitializeAsync creates
 * a uniquely named database and runs migrate against it as a child process. Only then does it
 * point the in-process host at that database and fetch a token, so a failed migrate stops setup
 * before the host starts. DisposeAsync shuts the host down before dropping the database.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;

namespace Backend.Tests;

/// <summary>
/// The service as Program joins it, on a fresh database of the PostgreSQL stand-in migrated through the
/// service's own `migrate`, with a bearer token of the identity stand-in (stubs/start.sh starts both).
/// </summary>
public sealed class ServiceFixture : IAsyncLifetime
{
    private const string Server = "Host=localhost;Port=5432;Username=telbezo;Password=telbezo";
    /// <summary>
    /// Format N gives hex digits without hyphens, so each fixture gets its own database name.
    /// </summary>
    private readonly string _database = $"telbezo_test_{Guid.NewGuid():N}";
    private WebApplicationFactory<Telbezo.Index.Web.Program> _factory;

    public string ConnectionString => $"{Server};Database={_database}";

    public string MigrateOutput { get; private set; }

    public HttpClient Client { get; private set; }

    public HttpClient Anonymous { get; private set; }

    public async Task InitializeAsync()
    {
        await Admin($"CREATE DATABASE \"{_database}\"");
        (var exitCode, MigrateOutput) = await Migrate(ConnectionString);
        Assert.True(exitCode == 0, MigrateOutput);
        // The double underscore maps to ConnectionStrings:IndexDatabase. The variable is set
        // before the factory builds the host.
        Environment.SetEnvironmentVariable("ConnectionStrings__IndexDatabase", ConnectionString);
        _factory = new WebApplicationFactory<Telbezo.Index.Web.Program>();
        Anonymous = _factory.CreateClient();
        Client = _factory.CreateClient();
        // Only Client carries the token; Anonymous shows what unauthenticated callers get.
        Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", await Token());
    }

    public async Task DisposeAsync()
    {
        await _factory.DisposeAsync();
        // Closing pooled connections and FORCE both keep open sessions from blocking the DROP.
        NpgsqlConnection.ClearAllPools();
        await Admin($"DROP DATABASE IF EXISTS \"{_database}\" WITH (FORCE)");
    }

    /// <summary>Runs the service's `migrate` as a user would, in an empty folder; null sets no connection string.</summary>
    public static async Task<(int ExitCode, string Output)> Migrate(string connectionString)
    {
        var start = new ProcessStartInfo("dotnet", [typeof(Telbezo.Index.Web.Program).Assembly.Location, "migrate"])
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = Directory.CreateTempSubdirectory().FullName
        };
        // Removed first because the child inherits this process's environment, where
        // InitializeAsync has set it; this way null really means no connection string.
        start.Environment.Remove("ConnectionStrings__IndexDatabase");
        if (connectionString != null)
        {
            start.Environment["ConnectionStrings__IndexDatabase"] = connectionString;
        }

        using var process = Process.Start(start)!;
        // Standard output is read while standard error is awaited, so neither pipe fills up and
        // stalls the child.
        var output = process.StandardOutput.ReadToEndAsync();
        var error = await process.StandardError.ReadToEndAsync();
        await process.WaitForExitAsync();
        return (process.ExitCode, await output + error);
    }

    /// <summary>Posts a JSON body to an api/Index action and returns the JSON answer (null when empty).</summary>
    public async Task<JsonNode> Post(string action, object body)
    {
        var response = await Client.PostAsJsonAsync($"api/Index/{action}", body);
        var text = await response.Content.ReadAsStringAsync();
        // On failure, the response body becomes the assertion message.
        Assert.True(response.IsSuccessStatusCode, text);
        return text.Length == 0 ? null : JsonNode.Parse(text);
    }

    private static async Task<string> Token()
    {
        using var http = new HttpClient();
        // Asks the identity server on port 5101 for a client-credentials token with the indexapi
        // scope.
        var response = await http.PostAsync("http://localhost:5101/connect/token", new FormUrlEncodedContent(
            new Dictionary<string, string> { ["grant_type"] = "client_credentials", ["scope"] = "indexapi" }));
        response.EnsureSuccessStatusCode();
        return (string)(await response.Content.ReadFromJsonAsync<JsonObject>())!["access_token"];
    }

    private static async Task Admin(string sql)
    {
        // Connects to the postgres database, since the test database doesn't exist yet when it is
        // created and can't be dropped over its own connection.
        await using var connection = new NpgsqlConnection($"{Server};Database=postgres");
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand(sql, connection);
        await command.ExecuteNonQueryAsync();
    }
}

/// <summary>
/// Test classes marked [Collection("service")] share one ServiceFixture, built before their first
/// test and disposed after their last, and they don't run in parallel with each other.
/// </summary>
[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture>;
