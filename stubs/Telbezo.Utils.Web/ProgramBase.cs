// Replacement for the maker's Telbezo.Utils.Web.ProgramBase, which can't be had: builds and runs the web host.
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Telbezo.Utils.Web;

public abstract class ProgramBase
{
    /// <summary>
    /// Builds the application from args (appsettings.json, environment variables, command line), lets the
    /// program register its services and its pipeline, then runs it.
    /// </summary>
    public void Run(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        ConfigureServices(builder.Services, builder.Configuration);
        var app = builder.Build();
        ConfigureApplication(app, app.Configuration, app.Services);
        app.Run();
    }

    public virtual void ConfigureServices(IServiceCollection services, IConfiguration configuration)
    {
    }

    /// <summary>
    /// What comes before routing: the developer exception page in Development, and the virtual path
    /// (Hosting:VirtualPath) stripped from the request path when it is set.
    /// </summary>
    public virtual void ConfigureApplication(WebApplication app, IConfiguration configuration, IServiceProvider services)
    {
        if (app.Environment.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
        }

        var virtualPath = configuration["Hosting:VirtualPath"];
        if (!string.IsNullOrEmpty(virtualPath))
        {
            app.UsePathBase(virtualPath);
        }
    }
}
