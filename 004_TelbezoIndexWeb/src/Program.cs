/*
 * Starts either a one-off database migration or the web host, depending on the command-line
 * arguments. ConfigureServices registers the index service, its data-preparation helpers, the
 * pooled IndexContext, Swagger, API authentication and MVC formatters. ConfigureApplication builds
 * the request pipeline. The Swagger settings built in ConfigureServices are kept in a field and
 * read again in ConfigureApplication, so both must run on the same instance, in that order.
 */
namespace Telbezo.Index.Web;

using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Service;
using Store;
using Utils.Web;
using Utils.Web.Authentication;
using Utils.Web.Swagger;
using DataPreparation;


public class Program : ProgramBase
{
    /// <summary>
    /// Stays null until ConfigureServices assigns it.
    /// </summary>
    private SwaggerConfiguration _swaggerConfig;
    
    public static void Main(string[] args)
    {
        // Any argument equal to "migrate", ignoring case, selects migration: "MIGRATE" counts,
        // "--migrate" does not, and null args start the host.
        var doMigrate = args != null && args.Where(x => x.Equals("migrate", StringComparison.CurrentCultureIgnoreCase)).Any();
        if (doMigrate)
        {
            Migrate();
        }
        else
        {
            new Program().Run(args);
        }
    }

    public override void ConfigureServices(IServiceCollection services, IConfiguration configuration)
    {
        base.ConfigureServices(services, configuration);
        
        // incoming data preprocessing
        services.Configure<Configuration.IndexingConfiguration>(configuration.GetSection("IndexService"));
        services.AddTransient<SsnHasher>();
        services.AddTransient<IndexService>();
        // The 1024 is the pool size, the maximum number of IndexContext instances the pool keeps
        // for reuse.
        services.AddDbContextPool<IndexContext>(options =>
        {
            IndexContext.UseDatabase(options, configuration.GetConnectionString("IndexDatabase"));
        }, 1024);

        services.AddTransient<DataPreparator>();
        services.AddTransient<IndexGroupGenerator>();
        services.AddTransient<AttributeComparer>();

        // The same identity server endpoint serves both Swagger login and bearer-token validation.
        var idsrv = configuration.GetSection("IdSrv").GetValue<string>("Endpoint");
        
        _swaggerConfig = new SwaggerConfiguration {
            Title = "Telbezo.Index",
            Scopes = new() { { "indexapi", "api access" } },
            ClientId = "swagger.div",
            ClientSecret = configuration
                .GetSection("Clients:swagger.div")
                .GetValue<string>("secret"),
            IdSrv = idsrv,
            VirtualPath = configuration.GetSection("Hosting").GetValue<string>("VirtualPath")
        };

        services.AddTdSwagger(_swaggerConfig);    
        
        // The audience "indexapi" matches the scope name that Swagger requests.
        var config = new AuthenticationConfigurationForApi()
        {
            IdSrv = idsrv,
            Audience = "indexapi"
        };
            
        services.AddApiAuthentication(config);
        
        // The protobuf formatter comes after the JSON one, which stays the default.
        services.AddControllers()
            .AddNewtonsoftJson()
            .AddMvcOptions(options => options.OutputFormatters.Add(new ProtobufOutputFormatter()));
    }

    public override void ConfigureApplication(WebApplication app, IConfiguration configuration, IServiceProvider services)
    {
        base.ConfigureApplication(app, configuration, services);
        
        // Routing is added before authentication and authorization so that those middlewares can
        // see the selected endpoint's Authorize metadata.
        app.UseRouting();

        app.UseTdSwagger(_swaggerConfig);
        
        app.UseAuthentication();
        app.UseAuthorization();

        app.MapDefaultControllerRoute();
    }
    
    
    private static void Migrate()
    {
        // Disposing the factory when Migrate ends also releases the console loggers created from
        // it.
        using var log = LoggerFactory.Create(builder => { builder.AddConsole().SetMinimumLevel(LogLevel.Information); });
        var logger = log.CreateLogger<Program>();
        logger.LogInformation("Migrating Database");
        // Environment variables are added after the JSON file, so they override it. For example,
        // ConnectionStrings__IndexDatabase replaces ConnectionStrings:IndexDatabase from
        // appsettings.json.
        var configBuilder = new ConfigurationBuilder()
            .SetBasePath(System.IO.Directory.GetCurrentDirectory())
            .AddJsonFile("appsettings.json",optional:true)
            .AddEnvironmentVariables();

        var config = configBuilder.Build();
        var cs = config.GetConnectionString("IndexDatabase");
        // A missing or empty connection string is logged and then thrown, which ends the process
        // without migrating.
        if (string.IsNullOrEmpty(cs))
        {
            logger.LogError("No ConnectionString provided.");
            throw new Exception("No ConnectionString provided.");
        }

        // The context is created directly from the connection string, outside dependency
        // injection, and is disposed after ApplyMigrations returns.
        using (var db = IndexContext.Create(cs))
        {
            var migrator = new DbMigrator(db, log.CreateLogger<DbMigrator>());
            migrator.ApplyMigrations();
        }
    }
}
