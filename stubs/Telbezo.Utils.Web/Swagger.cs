// Replacement for the maker's Telbezo.Utils.Web.Swagger, which can't be had: Swashbuckle's document and UI,
// with an OAuth2 client-credentials scheme against the identity server.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi;

namespace Telbezo.Utils.Web.Swagger;

public class SwaggerConfiguration
{
    public string Title { get; set; }

    /// <summary>Scope name and description, as the identity server knows them.</summary>
    public Dictionary<string, string> Scopes { get; set; }

    public string ClientId { get; set; }

    public string ClientSecret { get; set; }

    public string IdSrv { get; set; }

    public string VirtualPath { get; set; }
}

public static class SwaggerExtensions
{
    public static IServiceCollection AddTdSwagger(this IServiceCollection services, SwaggerConfiguration config)
    {
        return services.AddSwaggerGen(c =>
        {
            c.SwaggerDoc("v1", new OpenApiInfo { Title = config.Title, Version = "v1" });
            c.AddSecurityDefinition("oauth2", new OpenApiSecurityScheme
            {
                Type = SecuritySchemeType.OAuth2,
                Flows = new OpenApiOAuthFlows
                {
                    ClientCredentials = new OpenApiOAuthFlow
                    {
                        TokenUrl = new Uri($"{config.IdSrv}/connect/token"),
                        Scopes = config.Scopes
                    }
                }
            });
            c.AddSecurityRequirement(document => new OpenApiSecurityRequirement
            {
                [new OpenApiSecuritySchemeReference("oauth2", document)] = config.Scopes.Keys.ToList()
            });
        });
    }

    public static IApplicationBuilder UseTdSwagger(this IApplicationBuilder app, SwaggerConfiguration config)
    {
        app.UseSwagger();
        return app.UseSwaggerUI(c =>
        {
            c.SwaggerEndpoint($"{config.VirtualPath}/swagger/v1/swagger.json", config.Title);
            c.OAuthClientId(config.ClientId);
            c.OAuthClientSecret(config.ClientSecret);
        });
    }
}
