// Replacement for the maker's Telbezo.Utils.Web.Authentication, which can't be had: JWT bearer tokens of
// the identity server, checked against its discovery document and signing keys.
using System;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.Extensions.DependencyInjection;

namespace Telbezo.Utils.Web.Authentication;

public class AuthenticationConfigurationForApi
{
    public string IdSrv { get; set; }

    public string Audience { get; set; }
}

public static class AuthenticationExtensions
{
    public static IServiceCollection AddApiAuthentication(this IServiceCollection services, AuthenticationConfigurationForApi config)
    {
        services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
            .AddJwtBearer(options =>
            {
                options.Authority = config.IdSrv;
                options.Audience = config.Audience;
                // Metadata over plain http only where the identity server is an http address.
                options.RequireHttpsMetadata = config.IdSrv?.StartsWith("http://", StringComparison.OrdinalIgnoreCase) != true;
            });
        return services.AddAuthorization();
    }
}
