/*
 * Sets up the index web API in ASP.NET Core. ConfigureServices binds the indexing settings and
 * registers the hashing, indexing and data-preparation services, a pooled SQL Server context,
 * Swagger and bearer-token authentication. Swagger and authentication both take their authority
 * from the single "IdSrv:Endpoint" value. Configure then builds the request pipeline and reuses
 * the Swagger settings kept in a field, so it relies on the runtime calling ConfigureServices
 * first.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;
using Telbezo.Index.Configuration;
using Telbezo.Index.DataPreparation;
using Telbezo.Index.Service;
using Telbezo.Index.Store;
using Telbezo.Utils.Web.Authentication;
using Telbezo.Utils.Web.Swagger;

namespace Telbezo.Index.Web
{
    public class Startup
    {
        /// <summary>
        /// Assigned in ConfigureServices and read in Configure, so it stays null if Configure runs
        /// on an instance that skipped ConfigureServices.
        /// </summary>
        private SwaggerConfiguration _swaggerConfig;

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container
        public void ConfigureServices(IServiceCollection services)
        {
            services.Configure<IndexingConfiguration>(Configuration.GetSection("IndexService"));

            services.AddTransient<SsnHasher>();
            services.AddTransient<IndexService>();
            // The second argument, 1024, is the pool size: the most context instances kept for
            // reuse between requests.
            services.AddDbContextPool<IndexContext>(options =>
                    options.UseSqlServer(Configuration
                        .GetConnectionString("IndexDatabase")
                    ),
                1024);

            services.AddTransient<DataPreparator>();
            services.AddTransient<IndexGroupGenerator>();
            services.AddTransient<AttributeComparer>();

            var authoritySection = Configuration.GetSection("IdSrv");
            // One endpoint serves both as the authority Swagger gets tokens from and as the
            // authority that validates incoming tokens.
            var authority = authoritySection.GetValue<string>("Endpoint");

            _swaggerConfig = new SwaggerConfiguration
            {
                Title = "Telbezo.Index",
                Scopes = new Dictionary<string, string>
                {
                    { "indexapi", "api access" }
                },
                ClientId = "swagger.div",
                ClientSecret = Configuration
                    .GetSection("Clients:swagger.div").GetValue<string>("secret"),
                IdSrv = authority,
                VirtualPath = Configuration.GetSection("Hosting")
                    .GetValue<string>("VirtualPath")
            };

            services.AddTdSwagger(_swaggerConfig);

            // The audience matches the "indexapi" scope key that Swagger requests.
            AuthenticationConfigurationForApi authConfig = new AuthenticationConfigurationForApi
            {
                IdSrv = authority,
                Audience = "indexapi"
            };

            services.AddApiAuthentication(authConfig);

            services.AddControllers().AddNewtonsoftJson();
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                Log.Warning("IsDevelopment");
                app.UseDeveloperExceptionPage();
            }

            var virtualPath = Configuration.GetSection("Hosting").GetValue<string>("VirtualPath");
            // When the value is set, UsePathBase moves a matching prefix from Path to PathBase, so
            // it must run before UseRouting for routes to match without the prefix.
            if (!string.IsNullOrEmpty(virtualPath))
            {
                app.UsePathBase(new PathString(virtualPath));
            }

            app.UseRouting();

            app.UseTdSwagger(_swaggerConfig);

            // Authentication has to come before authorization so the user is known when policies
            // are checked. Both sit between UseRouting and UseEndpoints so endpoint metadata is
            // available.
            app.UseAuthentication();
            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                // Uses the "{controller=Home}/{action=Index}/{id?}" pattern.
                endpoints.MapDefaultControllerRoute();
            });
        }
    }
}
